/*
 * Menu command registered as "Purchase" with a fixed label and no icon. IsSupported is false,
 * while CanRun accepts every node, null included.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class PurchaseMenuItem : MenuCommand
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
			return "现在购买!";
		}
	}

	public PurchaseMenuItem()
		: base("Purchase")
	{
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
