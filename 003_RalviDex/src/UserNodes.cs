/*
 * Defines menu commands for deleting, editing and creating users, following the same pattern as
 * the role commands: a multi-item delete with a count-based status, an edit that requires a name,
 * and a create offered for every node.
 */
using System;
using System.Drawing;

internal class DeleteUsersCommand : MultiItemCommand<IFilterHandle>
{
	internal DeleteUsersCommand(string name) : base("deleteuser")
	{
		// Initial status for a single user; it is replaced once WriteItems supplies the selection.
		SetStatus(string.Format("删除 '{0}' User", name));
	}

	public override void WriteItems(ITreeNode[] nodeGs)
	{
		base.WriteItems(nodeGs);
		
		SetStatus(string.Format("删除 {0} 选择的Users", GetItemArray().Length));
	}

    public override Image Icon
    {
        get { return IconResources.GetUserDeleteIcon(); }
    }

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Delete; }
    }
}

internal class EditUserCommand : MenuCommand
{
	readonly string name;

	internal EditUserCommand(string name) : base("edituser")
	{
		if (name == null)
		{
			// A null name throws ArgumentNullException before it can reach the label.
			throw new ArgumentNullException("name");
		}
		this.name = name;
	}

    public override Image Icon
    {
        get { return IconResources.GetUserEditIcon(); }
    }

    public override string Label
	{
		get { return string.Format("编辑 '{0}' 用户", name); }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Edit; }
    }
}

internal class NewUserCommand : MenuCommand
{
	internal NewUserCommand() : base("newuser")
	{
	}

	/// <summary>
	/// Returns true unconditionally, so creating a user is available from any node.
	/// </summary>
	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}

    public override Image Icon
    {
        get { return IconResources.GetUserAddIcon(); }
    }

	public override string Label
	{
		get { return "创建新的用户..."; }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Create; }
    }
}
