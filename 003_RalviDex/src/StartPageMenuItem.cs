/*
 * Menu command registered as "StartPage" with the start-page icon and a fixed label, whose CanRun
 * returns true for every node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class StartPageMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetStartPageIcon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "开始页";
		}
	}

	public StartPageMenuItem()
		: base("StartPage")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
