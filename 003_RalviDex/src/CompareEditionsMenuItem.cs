/*
 * Menu command registered as "CompareEditions" with a fixed label and no icon. IsSupported is
 * always false, while CanRun returns true for every node, null included.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class CompareEditionsMenuItem : MenuCommand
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
			return "Reasons to use Professional Version";
		}
	}

	public CompareEditionsMenuItem()
		: base("CompareEditions")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
