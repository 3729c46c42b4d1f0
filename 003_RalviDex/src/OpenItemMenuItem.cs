/*
 * Item command registered as "open" with no icon and a Kind of Edit, labelled from the item name
 * and kind kept by ItemActionBase.
 */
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
			// The localized label is used only when name and kind are both non-empty; otherwise
			// the English fallback "Open Item..." is returned.
			if (!(GetItemName() == string.Empty) && !(GetItemKind() == string.Empty))
			{
				return $"打开 '{GetItemName()}' {GetItemKind()}...";
			}
			return "Open Item...";
		}
	}

	/// <summary>
	/// This is fixed at Edit for every instance.
	/// </summary>
	public override CommandKind2 Kind
	{
		[CompilerGenerated]
		get
		{
			return CommandKind2.Edit;
		}
	}

	public OpenItemMenuItem(string itemName, string itemKind)
		: base("open", itemName, itemKind)
	{
	}
}
