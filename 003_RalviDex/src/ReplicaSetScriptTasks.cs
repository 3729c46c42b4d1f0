/*
 * Defines two Create-kind menu commands, one that adds a member to a replica set and one that adds
 * a shard to a sharded cluster, each with its own icon and a fixed English label.
 */
using System.Drawing;

internal class AddReplicaSetMemberCommand : MenuCommand
{
	internal AddReplicaSetMemberCommand() : base("addreplicaset")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetReplicaSetAddIcon(); }
    }

    public override string Label
	{
		get { return "Add Member to Replica Set..."; }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Create; }
    }
}

internal class AddShardCommand : MenuCommand
{
	internal AddShardCommand() : base("addshard")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetShardAddIcon(); }
    }

    public override string Label
	{
		get { return "Add Shard to Sharded Cluster..."; }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Create; }
    }
}
