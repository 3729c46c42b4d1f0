/*
 * Folder node under a server whose hover text summarises the replica set from the server's cluster
 * info and its member entries. Its icon is cached in a static field shared by all instances.
 */
using System;
using System.Drawing;

internal class ReplicaSetNode : TreeItem, IKeyedItem
{

	private static Bitmap icon;

	private readonly IServer server;

	#region Constructor

	internal ReplicaSetNode(IServer server)
		: base("replicaset")
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		this.server = server;
	}

	#endregion Constructor

	#region Fields

	public override string Title
	{
		get
		{
			return "Replica Set";
		}
	}

	public override Image Icon
	{
		get
		{
			if (ReplicaSetNode.icon == null)
			{
				ReplicaSetNode.icon = IconResources.GetReplicaSetFolderIcon();
			}
			return ReplicaSetNode.icon;
		}
	}

	#endregion Fields

	#region Methods

	protected override InitWindowsMenu BuildMenu()
	{
		return new InitWindowsMenu(new MenuCommand[]
		{
			new AddReplicaSetMemberCommand(),
			new DisconnectMenuItem() { IsVisible = true},
			new RefreshMenuItem(),
			new ShellTool2() { IsVisible = true},
			new NewConnectionCommand() { IsVisible = true}
		});
	}

	protected override string ComputeDisplayName()
	{
		// An empty replica set name falls back to the base class text instead of the summary.
		if (this.server.ClusterInfo.GetReplicaSetName() == string.Empty)
		{
			return base.ComputeDisplayName();
		}
		string result = string.Format("Replica set name: {0}\r\nMembers: {1}", this.server.ClusterInfo.GetReplicaSetName(), this.server.Collections.GetCount());
		foreach (IMappingEntry current in this.server.Collections)
		{
			// Adds a Primary line for each member in state const_1, so the text may show no such
			// line or several.
			if (current.Mapping().GetState() == ReplicaSetState.const_1)
			{
				result += string.Format("\r\nPrimary: {0}", current.Mapping().GetName());
			}
		}
		return result;
	}

	#endregion Methods

	#region Properties

	public IServer Container()
	{
		return this.server;
	}

	#endregion Properties
}
