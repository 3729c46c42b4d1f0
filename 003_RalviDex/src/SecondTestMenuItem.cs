/*
 * Menu command registered as "Test2" with no icon and a fixed label. IsSupported is false, while
 * CanRun accepts any node, null included.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class SecondTestMenuItem : MenuCommand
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
			return "Test2";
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

	public SecondTestMenuItem()
		: base("Test2")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
