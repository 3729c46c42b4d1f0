/*
 * Menu command registered as "refresh" with the refresh-arrow icon and a fixed label; nothing else
 * is overridden.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class RefreshMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetArrowRefreshIcon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "刷新";
		}
	}

	public RefreshMenuItem()
		: base("refresh")
	{
	}
}
