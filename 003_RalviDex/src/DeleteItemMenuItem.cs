/*
 * Obsolete item command registered as "deleteitem" that builds its label from the item name and
 * kind kept by ItemActionBase.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

[Obsolete]
public class DeleteItemMenuItem : ItemActionBase
{
	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetDeleteIcon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			// Both parts must be non-empty for the specific label, for example "Delete 'orders'
			// Collection"; otherwise the generic label is shown.
			if (!(GetItemName() == string.Empty) && !(GetItemKind() == string.Empty))
			{
				return $"Delete '{GetItemName()}' {GetItemKind()}";
			}
			return "Delete Item...";
		}
	}

	public DeleteItemMenuItem(string itemName, string itemKind)
		: base("deleteitem", itemName, itemKind)
	{
	}
}
