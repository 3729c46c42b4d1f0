/*
 * Menu command registered as "disconnect" with the disconnect icon and a fixed label; nothing else
 * is overridden.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class DisconnectMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetDisconnectIcon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "断开";
		}
	}

	public DisconnectMenuItem()
		: base("disconnect")
	{
	}
}
