/*
 * Menu command registered as "Test" with no icon and a fixed label. IsSupported is false, while
 * CanRun accepts any node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class TestMenuItem : MenuCommand
{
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
			return "Test";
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

	public TestMenuItem()
		: base("Test")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
