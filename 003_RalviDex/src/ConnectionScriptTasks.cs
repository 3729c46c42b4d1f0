/*
 * Defines a test-connection menu command with a fixed label and no icon, and a new-connection
 * command that only passes its label text to its base.
 */
using System.Drawing;

internal class TestConnectionCommand : MenuCommand
{
	public TestConnectionCommand() : base("TestConnection")
	{
	}

	public override string Label
	{
		get { return "测试连接..."; }
	}

    public override Image Icon
    {
        get { return null; }
    }
}

internal class NewConnectionCommand : RegisterServerCommand
{
	public NewConnectionCommand() : base("创建新的MongoDB连接...")
	{
	}
}
