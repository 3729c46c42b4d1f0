using System.Drawing;

// The shard nodes' menu commands (UsersContainer, UserNode2), each the ActionContext form of the
// MenuCommand the other naming's shard nodes add at the same place: same command name, text and icon.

/// <summary>
/// Adds a shard to the sharded cluster.
/// </summary>
internal class AddShardAction : ActionContext
{
	public AddShardAction() : base("addshard")
	{
	}

	public override Image Icon
	{
		get { return IconResources.GetShardAddIcon(); }
	}

	public override string Caption
	{
		get { return "Add Shard to Sharded Cluster..."; }
	}
}

/// <summary>
/// Removes one shard; its name is shown in the caption.
/// </summary>
internal class RemoveShardAction : ActionContext
{
	private readonly string shardName;

	public RemoveShardAction(string shardName) : base("deleteshard")
	{
		this.shardName = shardName;
	}

	public override Image Icon
	{
		get { return IconResources.GetShardRemoveIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("Remove '{0}' Shard from Sharded Cluster", this.shardName); }
	}
}
