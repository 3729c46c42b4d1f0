/*
 * Exception whose message quotes the item's Title; the item must be non-null.
 */
using System;

public class ItemNotFoundException2 : Exception
{
	public ItemNotFoundException2(ITreeNode item)
		: base($"Item '{item.Title}' doesn't exist in the collection.")
	{
	}
}
