/*
 * Pairs a required tree node with an ItemKind. The setters are private, so neither value changes
 * after construction.
 */
using System;

public class ItemKindPair
{
	private ITreeNode item;

	private ItemKind kind;

	public ItemKindPair(ITreeNode item, ItemKind kind)
	{
		// Only the item is checked for null; any kind value is accepted.
		if (item == null)
		{
			throw new ArgumentNullException("item");
		}
		this.SetItem(item);
		this.SetKind(kind);
	}

	public ITreeNode GetItem()
	{
		return this.item;
	}

	private void SetItem(ITreeNode value)
	{
		this.item = value;
	}

	public ItemKind GetKind()
	{
		return this.kind;
	}

	private void SetKind(ItemKind value)
	{
		this.kind = value;
	}
}
