/*
 * Immutable record of one change event: the affected item, the change kind, the menu to offer, and
 * an optional previous item that defaults to null. ItemCollection fills previousItem with the
 * neighbour that precedes a newly inserted top-level item.
 */
using System.Runtime.CompilerServices;

public class ItemChangeArgs
{
	private readonly ITreeNode item;

	private readonly ItemChangeType changeType;

	private readonly ITreeNode previousItem;

	/// <summary>
	/// Either the current selection's menu or an empty menu when nothing is selected, as
	/// RaiseItemChanged builds it.
	/// </summary>
	private readonly InitWindowsMenu menu;

	public ItemChangeArgs(ITreeNode item, ItemChangeType changeType, InitWindowsMenu menu, ITreeNode previousItem = null)
	{
		this.item = item;
		this.changeType = changeType;
		this.previousItem = previousItem;
		this.menu = menu;
	}

	[CompilerGenerated]
	public ITreeNode GetItem()
	{
		return item;
	}

	[CompilerGenerated]
	public ItemChangeType GetChangeType()
	{
		return changeType;
	}

	[CompilerGenerated]
	public ITreeNode GetPreviousItem()
	{
		return previousItem;
	}

	[CompilerGenerated]
	public InitWindowsMenu GetMenu()
	{
		return menu;
	}
}
