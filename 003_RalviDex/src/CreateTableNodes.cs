/*
 * Defines menu commands for creating and deleting collections and views. Create commands report
 * CommandKind2.Create and delete commands report CommandKind2.Delete. The delete commands derive
 * from MultiItemCommand and set their status text twice: first from a single name in the
 * constructor, then from a count once WriteItems has received the selected nodes. Only the
 * view-creation command checks the node: it needs a database node that is enabled and whose server
 * version supports views.
 */
using System.Drawing;

internal class NewCollectionCommand : MenuCommand
{
	internal NewCollectionCommand() : base("newtable")
	{
	}

	/// <summary>
	/// Returns true for any node, so the command is offered wherever it is checked.
	/// </summary>
	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}

    public override Image Icon
    {
        get { return IconResources.GetTableAddIcon(); }
    }

    public override string Label
	{
		get { return "创建新的集合..."; }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Create; }
    }
}

internal class DeleteCollectionsCommand : MultiItemCommand<IMongoStore>
{
	internal DeleteCollectionsCommand(string name) : base("deletetable")
	{
		// The status names one collection; WriteItems replaces it with a count when several nodes
		// are written.
		SetStatus(string.Format("删除 '{0}' 集合", name));
	}

	public override void WriteItems(ITreeNode[] nodeGs)
	{
		base.WriteItems(nodeGs);

		SetStatus(string.Format("删除 {0} 选择的集合", GetItemArray().Length));
	}

    public override Image Icon
    {
        get { return IconResources.GetTableDeleteIcon(); }
    }

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Delete; }
    }
}

internal class NewViewCommand : MenuCommand
{
	internal NewViewCommand() : base("newview")
	{
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		// Offered only when the node resolves to a database node that is enabled and whose server
		// version supports views. A null result from AsDatabaseNode stops the check before
		// IsEnabled is read.
		IMongoRepository session = NodeHelper.AsDatabaseNode(node);
		return session != null && session.IsEnabled && session.Server.ServerVersion.SupportsViews();
	}

	public override bool CanRun(ITreeNode node)
	{
		IMongoRepository session = NodeHelper.AsDatabaseNode(node);
		return session != null && session.IsEnabled && 
            session.Server.ServerVersion.SupportsViews();
	}

    public override Image Icon
    {
        get { return IconResources.GetViewAddIcon(); }
    }

    public override string Label
	{
		get { return "创建新的视图..."; }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Create; }
    }
}

internal class DeleteViewsCommand : MultiItemCommand<ICollectionHandle>
{
	internal DeleteViewsCommand(string name) : base("deleteview")
	{
		SetStatus(string.Format("删除 '{0}' View", name));
	}

	public override void WriteItems(ITreeNode[] nodeGs)
	{
		base.WriteItems(nodeGs);

		SetStatus(string.Format("删除 {0} 选择的Views", GetItemArray().Length));
	}

    public override Image Icon
    {
        get { return IconResources.GetViewDeleteIcon(); }
    }

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Delete; }
    }
}
