/*
 * An explorer folder titled "Shards" for one server, with menu items for adding shards and
 * refreshing. When the server reports that it is sharded, its computed title lists every shard.
 */
using System;
using System.Drawing;

internal class UsersContainer : ExplorerNode, IParentRef
{
	internal UsersContainer(IServer server) : base("shards")
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		this.server = server;
	}

	public override EntityBase GetScriptObject()
	{
		return null;
	}

	protected override ItemCollection3 GetItems()
	{
		return new ItemCollection3(new ActionContext[]
		{
			new AddShardAction(),
			new DisconnectCommand
			{
				BeginGroup = true
			},
			new RefreshCommand()
		})
		{
			new ListCommand
			{
				BeginGroup = true
			},
			new ExpandFeature
			{
				BeginGroup = true
			}
		};
	}

	protected override string ComputeTitle()
	{
		// If the server is not sharded, the base title is used. Otherwise each entry is name, host
		// and port on three lines, entries are separated by CRLF with none at the end, and no
		// shards gives an empty string.
		if (!server.ClusterInfo.GetIsSharded())
		{
			return base.ComputeTitle();
		}
		string text = string.Empty;
		foreach (IListNode node in server.Users)
		{
			if (text != string.Empty)
			{
				text += "\r\n";
			}
			text += string.Format("Shard name: {0}\r\nHost: {1}\r\nPort: {2}", new object[]
			{
				node.Title,
				node.GetShardInfo().GetHost(),
				node.GetShardInfo().GetPort()
			});
		}
		return text;
	}

	public override string Title
	{
		get
		{
			return "Shards";
		}
	}

	public override Image Icon
	{
		get
		{
			if (UsersContainer.cachedIcon == null)
			{
				UsersContainer.cachedIcon = ResourceImages.GetShardFolderIcon();
			}
			return UsersContainer.cachedIcon;
		}
	}

	public IServer GetServer()
	{
		return server;
	}

	private static Bitmap cachedIcon;

	private readonly IServer server;
}
