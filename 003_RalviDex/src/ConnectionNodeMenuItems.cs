using System;
using System.Drawing;

// The role node's menu commands (FunctionNode2 in connecticon_save.cs), each the ActionContext form
// of the MenuCommand the other naming's node adds at the same place: same command name, text and
// icon. The replica set member commands are in NodeMenuItems.cs.

/// <summary>
/// Opens one role in the role editor (the role node's default command).
/// </summary>
internal class EditRoleItem : ActionContext
{
	private readonly string name;

	public EditRoleItem(string name) : base("editrole")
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

	public override string Caption
	{
		get { return string.Format("编辑 '{0}' 角色", this.name); }
	}
}

/// <summary>
/// Drops one role.
/// </summary>
internal class DropRoleCommand : ActionContext
{
	private readonly string name;

	public DropRoleCommand(string name) : base("deleterole")
	{
		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetRoleRemoveIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("删除 '{0}' 角色", this.name); }
	}
}
