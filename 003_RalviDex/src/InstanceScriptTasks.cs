/*
 * Defines a map-reduce editor menu command with a fixed label, and an edit command for a replica
 * set member whose label quotes the member's name.
 */
using System;
using System.Drawing;

internal class MapReduceEditorTool : MenuCommand
{
	internal MapReduceEditorTool() : base("MapReduceEditor")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetMapReduceIcon(); }
    }

    public override string Label
	{
		get { return "Map-Reduce Editor"; }
	}
}

internal class EditReplicaSetMemberCommand : MenuCommand
{
	readonly string name;

	internal EditReplicaSetMemberCommand(string name) : base("editreplicaset")
	{
		// Null is rejected, so the label always has a name to show.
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

    public override string Label
	{
		get { return string.Format("Edit '{0}' Replica Set Member", name); }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Edit; }
    }
}
