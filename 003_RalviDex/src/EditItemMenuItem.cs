/*
 * Item command registered as "edititem" that labels itself from the item name and kind kept by
 * ItemActionBase.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class EditItemMenuItem : ItemActionBase
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetPencilIcon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			// Only when name and kind are both non-empty does the label read like "Open 'orders'
			// Collection"; otherwise it falls back to "Open Item...".
			if (!(GetItemName() == string.Empty) && !(GetItemKind() == string.Empty))
			{
				return $"Open '{GetItemName()}' {GetItemKind()}";
			}
			return "Open Item...";
		}
	}

	public EditItemMenuItem(string itemName, string itemKind)
		: base("edititem", itemName, itemKind)
	{
	}
}
