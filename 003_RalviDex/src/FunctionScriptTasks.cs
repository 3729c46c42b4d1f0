/*
 * Defines menu commands for deleting and editing functions. The delete command holds several
 * selected items through MultiItemCommand and rewrites its status text with their count. The edit
 * command requires a non-null name, which its label shows.
 */
using System;
using System.Drawing;

internal class DeleteFunctionsCommand : MultiItemCommand<IDocumentRef>
{
	internal DeleteFunctionsCommand(string name) : base("deletefunction")
	{
		SetStatus(string.Format("删除 '{0}' Function", name));
	}

	/// <summary>
	/// The status is set after base.WriteItems returns, so the count comes from the item array as
	/// that call left it.
	/// </summary>
	public override void WriteItems(ITreeNode[] nodeGs)
	{
		base.WriteItems(nodeGs);

		SetStatus(string.Format("删除 {0} 选择的 Functions", GetItemArray().Length));
	}

    public override Image Icon
    {
        get { return IconResources.GetFunctionRemoveIcon(); }
    }

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Delete; }
    }
}

internal class EditFunctionCommand : MenuCommand
{
	readonly string name;

	internal EditFunctionCommand(string name)
		: base("editfunction")
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}

		this.name = name;
	}

    public override Image Icon
    {
        get { return IconResources.GetFunctionEditIcon(); }
    }

    public override string Label
	{
		get { return string.Format("编辑 '{0}' Function", name); }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Edit; }
    }
}
