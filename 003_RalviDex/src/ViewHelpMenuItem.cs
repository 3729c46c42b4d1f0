/*
 * Menu command registered as "Help" with the help icon and a fixed label. It reports IsSupported
 * as true, and its CanRun accepts every node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class ViewHelpMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetHelpIcon();
		}
	}

	public override bool IsSupported
	{
		[CompilerGenerated]
		get
		{
			return true;
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "查看帮助";
		}
	}

	public ViewHelpMenuItem()
		: base("Help")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
