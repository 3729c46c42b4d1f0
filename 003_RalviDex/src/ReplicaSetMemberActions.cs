using System;
using System.Drawing;

/// <summary>
/// Add a member to the replica set.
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
/// Edit a replica set member.
/// </summary>
internal class EditMemberCommand : ActionContext
{
	private readonly string member;

	public EditMemberCommand(string member) : base("editreplicaset")
	{
		if (member == null)
		{
			throw new ArgumentNullException("member");
		}
		this.member = member;
	}

	public override Image Icon
	{
		get { return IconResources.GetReplicaSetEditIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("Edit '{0}' Replica Set Member", this.member); }
	}
}

/// <summary>
/// Remove a member from the replica set.
/// </summary>
internal class RemoveMemberCommand : ActionContext
{
	private readonly string member;

	public RemoveMemberCommand(string member) : base("deletereplicaset")
	{
		this.member = member;
	}

	public override Image Icon
	{
		get { return IconResources.GetReplicaSetDeleteIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("Remove '{0}' Member from Replica Set", this.member); }
	}
}

/// <summary>
/// Force a secondary member to become primary.
/// </summary>
internal class SecondaryMemberCommand : ActionContext
{
	private readonly string member;

	public SecondaryMemberCommand(string member) : base("setprimaryreplicaset")
	{
		if (member == null)
		{
			throw new ArgumentNullException("member");
		}
		this.member = member;
	}

	public override string Caption
	{
		get { return string.Format("Force '{0}' to become Primary", this.member); }
	}
}
