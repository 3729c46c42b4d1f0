/*
 * Menu command registered as "EnterLicenseKey" with a fixed label and no icon. It reports
 * IsSupported as false, yet CanRun returns true for any node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class EnterLicenseKeyMenuItem : MenuCommand
{
	public override bool IsSupported
	{
		[CompilerGenerated]
		get
		{
			return false;
		}
	}

	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return null;
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "输入授权码...";
		}
	}

	public EnterLicenseKeyMenuItem()
		: base("EnterLicenseKey")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
