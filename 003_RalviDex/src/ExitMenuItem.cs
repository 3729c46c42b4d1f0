/*
 * Menu command registered as "exit" with the door icon and a fixed label. IsSupported is false,
 * while CanRun accepts every node, null included.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class ExitMenuItem : MenuCommand
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetDoorIcon();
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
			return "退出";
		}
	}

	public ExitMenuItem()
		: base("exit")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
