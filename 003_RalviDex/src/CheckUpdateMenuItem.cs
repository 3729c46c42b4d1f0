/*
 * Menu command registered as "CheckUpdate" with a fixed label and no icon. It reports IsSupported
 * as false, while CanRun still returns true for any node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class CheckUpdateMenuItem : MenuCommand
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
			return "检测更新(汉化版就别更新了)...";
		}
	}

	public CheckUpdateMenuItem()
		: base("CheckUpdate")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
