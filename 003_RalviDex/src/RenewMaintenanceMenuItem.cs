/*
 * Menu command registered as "RenewMaintenance" with a fixed label and no icon. It reports
 * IsSupported as false, yet CanRun returns true for every node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class RenewMaintenanceMenuItem : MenuCommand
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
			return "更新维护";
		}
	}

	public RenewMaintenanceMenuItem()
		: base("RenewMaintenance")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
