/*
 * Exception whose message quotes the item's Title; the item must be non-null.
 */
using System;

public class ItemAlreadyExistsException2 : Exception
{
	public ItemAlreadyExistsException2(ITreeNode item)
		: base($"Item '{item.Title}' already exists in the collection.")
	{
	}
}
