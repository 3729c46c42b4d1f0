/*
 * Menu command registered as "TechnicalSupport" with the email icon and a fixed label. It reports
 * IsSupported as false, while CanRun still accepts every node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class TechnicalSupportMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetEmailGoIcon();
		}
	}

	public override bool IsSupported
	{
		[CompilerGenerated]
		get
		{
			return false;
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "技术支持";
		}
	}

	public TechnicalSupportMenuItem()
		: base("TechnicalSupport")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
