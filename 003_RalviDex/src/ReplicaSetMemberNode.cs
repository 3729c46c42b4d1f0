/*
 * Tree node for one member of a replica set, holding that member's record and the server it was
 * read from. Its title, icon, menu, hover text and key are all derived on each request from the
 * member record, so they reflect the record's state at that moment. The two icons are cached in
 * static fields shared by every member node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal class ReplicaSetMemberNode : TreeItem, ITreeNode, IKeyedItem, IMappingEntry
{
	private ReplicaSetMember member;

	private readonly IServer server;

	private static Bitmap activeIcon;

	private static Bitmap inactiveIcon;

	#region Constructor

	internal ReplicaSetMemberNode(IServer server, ReplicaSetMember member)
		: base("replicaset")
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		if (member == null)
		{
			throw new ArgumentNullException("properties");
		}

		this.SetMapping(member);
		this.server = server;
	}

	#endregion Constructor

	#region Fields

	public override string Title
	{
		get
		{
			return this.Mapping().GetName();
		}
	}

	public override Image Icon
	{
		get
		{
			// States const_5, const_7 and const_9 get the inactive server icon, and the other
			// seven named states get the active one. Any other value throws.
			switch (this.Mapping().GetState())
			{
				case ReplicaSetState.const_5:
				case ReplicaSetState.const_7:
				case ReplicaSetState.const_9:
					// Loaded only the first time an inactive member is drawn, then reused by all
					// instances.
					if (ReplicaSetMemberNode.inactiveIcon == null)
					{
						ReplicaSetMemberNode.inactiveIcon = IconResources.GetServerIcon();
					}
					return ReplicaSetMemberNode.inactiveIcon;
				case ReplicaSetState.const_0:
				case ReplicaSetState.const_1:
				case ReplicaSetState.const_2:
				case ReplicaSetState.const_3:
				case ReplicaSetState.const_4:
				case ReplicaSetState.const_6:
				case ReplicaSetState.const_8:
					if (ReplicaSetMemberNode.activeIcon == null)
					{
						ReplicaSetMemberNode.activeIcon = IconResources.GetServerActiveIcon();
					}
					return ReplicaSetMemberNode.activeIcon;
			}
			throw new ArgumentOutOfRangeException();
		}
	}

	#endregion Fields

	#region Methods

	public override NamedItem GetSettings()
	{
        return this.Mapping();
	}

	protected override InitWindowsMenu BuildMenu()
	{
		var menu = new InitWindowsMenu();
		menu.Add(new AddReplicaSetMemberCommand());
		menu.Add(new EditReplicaSetMemberCommand(Title) { IsEnabled = true });
		menu.Add(new DeleteReplicaSetMemberCommand(Title));
		// The set-primary command is offered only for a member that is not arbiter-only and whose
		// state is const_2.
		if ((!this.Mapping().IsArbiterOnly()) &&
		    this.Mapping().GetState() == ReplicaSetState.const_2)
		{
			menu.Add(new SetPrimaryReplicaSetCommand(Title));
		}
		menu.Add(new DisconnectMenuItem() { IsVisible = true});
		menu.Add(new RefreshMenuItem());
		menu.Add(new NewConnectionCommand() { IsVisible = true});
		menu.Add(new ShellTool2() { IsVisible = true});
		return menu;
	}

	protected override string ComputeDisplayName()
	{
        // Builds one line per field, separated by CRLF. The replica set name comes from the
        // server's cluster info, not from the member record.
        string str = string.Format("Replica set name: {0}\r\nid: {1}\r\nHost: {2}\r\nPort: {3}\r\nPriority: {4}\r\nState: {5}\r\nHealth: {6}", new object[]
        {
            this.server.ClusterInfo.GetReplicaSetName(),
            this.Mapping().GetMemberId(),
            this.Mapping().GetAddress(),
            this.Mapping().GetPort(),
            this.Mapping().GetPriority(),
            ReplicaStateNames.ToText(this.Mapping().GetState()),
            ReplicaHealthNames.ToText(this.Mapping().GetHealth())
        });
		// Only arbiters get this extra line, so ordinary members show seven lines.
		if (this.Mapping().IsArbiterOnly())
		{
			str += "\r\narbiterOnly: true";
		}
		return str;
	}

	public override string GetKey()
	{
		// Combines the title and the state text, so a title "node1" with state text "Up" gives
		// "node1 (Up)". The key therefore changes whenever the state does.
		return string.Format("{0} ({1})", this.Title, ReplicaStateNames.ToText(this.Mapping().GetState()));
	}

	#endregion Methods

	#region Properties

	public ReplicaSetMember Mapping()
	{
		return this.member;
	}

    private void SetMapping(ReplicaSetMember member)
    {
        this.member = member;
    }

	public IServer Container()
	{
		return this.server;
	}

	#endregion Properties
}
