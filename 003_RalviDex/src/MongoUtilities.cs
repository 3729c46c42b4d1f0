/*
 * Defines a server-status menu command and a shell command. Only the shell command overrides Kind,
 * reporting CommandKind2.Shell; both supply a fixed icon and label.
 */
using System.Drawing;

internal class ServerStatusTool : MenuCommand
{
    internal ServerStatusTool()
        : base("ServerStatus")
    {
    }

    public override Image Icon
    {
        get { return IconResources.GetServerPropertiesIcon(); }
    }

    public override string Label
    {
        get { return "服务器状态"; }
    }
}

internal class ShellTool2 : MenuCommand
{
    internal ShellTool2() : base("Shell")
    {
    }

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Shell; }
    }

    public override Image Icon
    {
        get { return IconResources.GetShellIcon(); }
    }

    public override string Label
    {
        get { return "Shell"; }
    }
}
