using System;
using System.Drawing;

// The replica set and role nodes' menu commands (CollectionsContainer, CollectionTreeNode and
// FunctionNode2 in connecticon_save.cs), each the ActionContext form of the MenuCommand the other
// naming's nodes add at the same place: same command name, text and icon.

/// <summary>
/// Adds a member to the replica set.
/// </summary>
internal class AddMemberCommand : ActionContext
{
	public AddMemberCommand() : base("addreplicaset")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetReplicaSetAddIcon(); }
	}

	public override string Caption
	{
		get { return "Add Member to Replica Set..."; }
	}
}

/// <summary>
/// Edits one member; the member name is shown in the caption, so null is rejected.
/// </summary>
internal class EditMemberCommand : ActionContext
{
	private readonly string name;

	public EditMemberCommand(string name) : base("editreplicaset")
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}

		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetReplicaSetEditIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("Edit '{0}' Replica Set Member", this.name); }
	}
}

/// <summary>
/// Removes one member from the replica set.
/// </summary>
internal class RemoveMemberCommand : ActionContext
{
	private readonly string memberName;

	public RemoveMemberCommand(string member) : base("deletereplicaset")
	{
		this.memberName = member;
	}

	public override Image Icon
	{
		get { return IconResources.GetReplicaSetDeleteIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("Remove '{0}' Member from Replica Set", this.memberName); }
	}
}

/// <summary>
/// Makes a secondary member the primary.
/// </summary>
internal class SecondaryMemberCommand : ActionContext
{
	private readonly string memberName;

	public SecondaryMemberCommand(string member) : base("setprimaryreplicaset")
	{
		if (member == null)
		{
			throw new ArgumentNullException("name");
		}

		this.memberName = member;
	}

	public override string Caption
	{
		get { return string.Format("Force '{0}' to become Primary", this.memberName); }
	}
}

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
