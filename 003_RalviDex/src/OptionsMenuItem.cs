/*
 * Menu command registered as "Options" with an options icon and a fixed label, whose CanRun
 * returns true for any node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class OptionsMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetOptions2Icon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "选项...";
		}
	}

	public OptionsMenuItem()
		: base("Options")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
