/*
 * Defines menu commands for the mongodump, mongorestore and mongotop utilities, a
 * running-operations monitor and an HTTP console. Dump and restore are offered for every node.
 * Mongotop and the monitor run only on a connection node whose server is connected.
 * HttpConsoleTool exposes a static test over a server's connection state and cluster type.
 */
using System;
using System.Drawing;

internal class MongoDumpTool : MenuCommand
{
	internal MongoDumpTool() : base("mongodump")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetMongoDumpIcon(); }
    }

    public override string Label
	{
		get { return "mongodump 实用程序"; }
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}
}

internal class MongoRestoreTool : MenuCommand
{
	internal MongoRestoreTool() : base("mongorestore")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetMongoRestoreIcon(); }
    }

	public override string Label
	{
		get { return "mongorestore 实用程序"; }
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}
}

internal class MongoTopTool : MenuCommand
{
	internal MongoTopTool() : base("mongotop")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetMongoTopIcon(); }
    }

    public override string Label
	{
		get { return "mongotop 实用程序"; }
	}

	public override bool CanRun(ITreeNode node)
	{
		// If AsConnectionNode returns null, the command cannot run; otherwise the server must
		// currently report IsConnected.
		IServer serverNode = NodeHelper.AsConnectionNode(node);
        return serverNode != null &&
            (serverNode.IsConnected);
	}
}

internal class RunningOperationsMonitor : MenuCommand
{
	internal RunningOperationsMonitor() : base("OperationMonitor")
	{
	}

    public override Image Icon
    {
        get { return IconResources.GetOperationMonitorIcon(); }
    }

    public override string Label
	{
		get { return "运行监控"; }
	}

	public override bool CanRun(ITreeNode node)
	{
		IServer serverNode = NodeHelper.AsConnectionNode(node);
		return serverNode != null && 
            (serverNode.IsConnected);
	}
}

internal class HttpConsoleTool : MenuCommand
{
	internal HttpConsoleTool() : base("HttpConsole")
	{
	}

    public static bool IsConsoleAllowed(IServer serverNode)
	{
        // True if the server is connected, or if its configured cluster type is Standalone or
        // Sharded even when disconnected; any other cluster type needs a live connection. A null
        // serverNode throws NullReferenceException on the first member access.
        return 
            serverNode.IsConnected
            || serverNode.Properties.Settings.ClusterType == ConnectionKind.Standalone
            || serverNode.Properties.Settings.ClusterType == ConnectionKind.Sharded;
	}

    public override Image Icon
    {
        get { return IconResources.GetHttpIcon(); }
    }

    public override string Label
	{
		get { return "HTTP Console"; }
	}
}
