/*
 * An explorer node for one shard, built from an IndexInfo and its owning server; both are
 * required. The title is the shard name, the computed title lists name, host and port on separate
 * lines, and the default title reads like "s1 (db1:27018)". The shard info also serves as the
 * node's script object. The icon is cached in a static field shared by all instances.
 */
using System;
using System.Drawing;

internal class UserNode2 : ExplorerNode, IItem, IParentRef, IListNode
{
	internal UserNode2(IServer server, IndexInfo properties) : base("shard")
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		SetShardInfo(properties);
		this.server = server;
	}

	public override EntityBase GetScriptObject()
	{
		return GetShardInfo();
	}

	/// <summary>
	/// Items appear in this order, and each item with BeginGroup set starts a new group in the
	/// menu.
	/// </summary>
	protected override ItemCollection3 GetItems()
	{
		return new ItemCollection3
		{
			new AddShardAction(),
			new RemoveShardAction(this.Title),
			new DisconnectCommand
			{
				BeginGroup = true
			},
			new RefreshCommand(),
			new ExpandFeature
			{
				BeginGroup = true
			},
			new ListCommand
			{
				BeginGroup = true
			}
		};
	}

	protected override string ComputeTitle()
	{
		return string.Format("Shard name: {0}\r\nHost: {1}\r\nPort: {2}\r\n", this.Title, this.GetShardInfo().GetHost(), this.GetShardInfo().GetPort());
	}

	public override string GetDefaultTitle()
	{
		return string.Format("{0} ({1}:{2})", this.Title, this.GetShardInfo().GetHost(), this.GetShardInfo().GetPort());
	}

	public override string Title
	{
		get
		{
			return GetShardInfo().GetName();
		}
	}

	public override Image Icon
	{
		get
		{
			if (UserNode2.cachedIcon == null)
			{
				UserNode2.cachedIcon = ResourceImages.GetShardIcon();
			}
			return UserNode2.cachedIcon;
		}
	}

	public IndexInfo GetShardInfo()
	{
		return shardInfo;
	}

	private void SetShardInfo(IndexInfo value)
	{
		shardInfo = value;
	}

	public IServer GetServer()
	{
		return server;
	}

	private IndexInfo shardInfo;

	private readonly IServer server;

	private static Bitmap cachedIcon;
}
