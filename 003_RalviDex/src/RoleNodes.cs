/*
 * Defines menu commands for deleting, editing and creating roles. Deletion goes through
 * MultiItemCommand: the constructor sets a status that names one role, and WriteItems replaces it
 * with the count of selected items. Editing needs a non-null role name for its label, and creation
 * is offered for every node.
 */
using System;
using System.Drawing;

internal class DeleteRolesCommand : MultiItemCommand<IEntityCriteria>
{
	internal DeleteRolesCommand(string name) : base("deleterole")
	{
		SetStatus(string.Format("删除 '{0}' 角色", name));
	}

	public override void WriteItems(ITreeNode[] nodeGs)
	{
		base.WriteItems(nodeGs);
		// The array is read only after base.WriteItems runs, so an array of three items leaves the
		// status reading 删除 3 选择的角色.
		this.SetStatus(string.Format("删除 {0} 选择的角色", this.GetItemArray().Length));
	}

    public override Image Icon
    {
        get { return IconResources.GetRoleRemoveIcon(); }
    }

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Delete; }
    }
}

internal class EditRoleCommand : MenuCommand
{
	readonly string name;

	internal EditRoleCommand(string name) : base("editrole")
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		this.name = name;
	}

    public override Image Icon
    {
        get { return IconResources.GetRoleEditIcon(); }
    }

	public override string Label
	{
		get { return string.Format("编辑 '{0}' 角色", name); }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Edit; }
    }
}

internal class NewRoleCommand : MenuCommand
{
	internal NewRoleCommand() : base("newrole")
	{
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}

    public override Image Icon
    {
        get { return IconResources.GetRoleAddIcon(); }
    }

    public override string Label
	{
		get { return "创建新的角色..."; }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Create; }
    }
}
