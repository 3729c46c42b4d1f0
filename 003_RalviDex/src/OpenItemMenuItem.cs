using System.Drawing;
using System.Runtime.CompilerServices;

public class OpenItemMenuItem : ItemActionBase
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
			// The specific label needs both name and kind non-empty. Otherwise the generic text is
			// used.
			if (!(GetItemName() == string.Empty) && !(GetItemKind() == string.Empty))
			{
				return $"打开 '{GetItemName()}' {GetItemKind()}...";
			}
			return "Open Item...";
		}
	}

	/// <summary>
	/// This is fixed at const_2 for every instance.
	/// </summary>
	public override CommandKind2 GEnum34_0
	{
		[CompilerGenerated]
		get
		{
			return CommandKind2.const_2;
		}
	}

	public OpenItemMenuItem(string itemName, string itemKind)
		: base("open", itemName, itemKind)
	{
	}
}
