/*
 * Menu command registered as "About" that shows the about icon and a fixed label, and whose CanRun
 * accepts every node, null included.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class AboutMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetAbout16Icon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "关于...";
		}
	}

	public AboutMenuItem()
		: base("About")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
