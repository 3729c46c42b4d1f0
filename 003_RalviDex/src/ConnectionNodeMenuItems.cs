using System;
using System.Drawing;

// The role node's menu command (FunctionNode2 in connecticon_save.cs), the ActionContext form of
// the MenuCommand the other naming's node adds at the same place: same command name, text and icon.
// The role node's drop command is DatabaseSourceSelection (NodeMenuItems.cs); the replica set member
// commands are in ReplicaSetMemberActions.cs.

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
