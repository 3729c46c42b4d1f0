/*
 * Menu command registered as "connect" with the connect icon and a fixed label; CanRun and
 * IsSupported are not overridden here.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class ConnectMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetConnectIcon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "连接";
		}
	}

	public ConnectMenuItem()
		: base("connect")
	{
	}
}
