/*
 * Keeps the ordered list of top-level tree nodes, the current selection and a set of copied nodes,
 * and turns model changes into ItemChangeArgs sent through itemChangedHandler. InsertItem handles
 * every model change: it adds or removes list entries, moves the selection through SelectItem, and
 * then raises the event. Add must supply the editor before any top-level insert, because sort
 * order is read from its options. RaiseItemChanged calls itemChangedHandler without a null check,
 * so a handler has to be registered through AddItemAddedHandler before any change, selection or
 * copy is made.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

public class ItemCollection : IItemCollection2
{
	private ItemChangedHandler2 itemChangedHandler;

	private ItemInvokedHandler itemInvokedHandler;

	private ITreeNode selectedItem;

	private readonly List<ITreeNode> items;

	private IDocumentEditor5 editor;

	/// <summary>
	/// Starts as an empty array rather than null, because RaiseItemChanged iterates it without a
	/// check.
	/// </summary>
	private ITreeNode[] copiedItems;

	public ItemCollection()
	{
		items = new List<ITreeNode>();
		copiedItems = new ITreeNode[0];
	}

	public void Add(IDocumentEditor5 documentEditor)
	{
		editor = documentEditor;
	}

	public void InsertItem(ITreeNode item, ModelChangeKind changeType)
	{
		ITreeNode previousItem = null;
		switch (changeType)
		{
		// Only nodes whose GInterface0_0 is null enter the list; others just raise the event with
		// a null previous item. Example: with [A, C] and sorted order, adding B gives [A, B, C],
		// index 1, previous A; unsorted gives [A, C, B], index 2, previous C.
		case ModelChangeKind.const_0:
		{
			ItemChangeType eventType = ItemChangeType.const_0;
			if (item.GInterface0_0 == null)
			{
				items.Add(item);
				int num;
				if (editor.CurrentOptions().method_9().method_2() == ServerSortOrder.const_1)
				{
					items.Sort(new ItemNameComparer());
					num = items.IndexOf(item);
				}
				else
				{
					num = checked(items.Count - 1);
				}
				// An item at index 0 has no predecessor, so previousItem stays null.
				previousItem = ((num <= 0) ? null : items[checked(num - 1)]);
			}
			RaiseItemChanged(item, eventType, previousItem);
			break;
		}
		case ModelChangeKind.const_1:
		{
			// Before removal, the neighbours are saved on the item itself in GInterface0_3
			// (before) and GInterface0_2 (after), because FindNextSelection reads them once the
			// item has left the list.
			if (item.GInterface0_1 == null)
			{
				int num2 = items.IndexOf(item);
				item.GInterface0_3 = ((num2 <= 0) ? null : items[checked(num2 - 1)]);
				item.GInterface0_2 = ((num2 + 1 >= items.Count) ? null : items[checked(num2 + 1)]);
				items.Remove(item);
			}
			// The selection moves before the removal event is raised, so handlers see the new
			// selection when they receive the removed item.
			ITreeNode nextItem = FindNextSelection(item);
			ItemChangeType eventType2 = ItemChangeType.const_1;
			SelectItem(nextItem);
			RaiseItemChanged(item, eventType2, previousItem);
			break;
		}
		case ModelChangeKind.const_2:
		{
			// When the selection lies under the changed item, found by walking either ancestor
			// chain, the selection jumps to the item; otherwise it stays as it is.
			ITreeNode newSelection = ((!(selectedItem != null) || !IsRelated(selectedItem, item)) ? selectedItem : item);
			ItemChangeType eventType3 = ItemChangeType.const_2;
			SelectItem(newSelection);
			RaiseItemChanged(item, eventType3, previousItem);
			break;
		}
		case ModelChangeKind.const_3:
			RaiseItemChanged(item, ItemChangeType.const_3, previousItem);
			break;
		default:
			throw new ArgumentOutOfRangeException("changeType");
		}
	}

	/// <summary>
	/// Forwards the command to itemInvokedHandler with no null check, so a handler must be
	/// registered through AddItemRemovedHandler first.
	/// </summary>
	public void AddRange(MenuCommand command)
	{
		itemInvokedHandler(command);
	}

	/// <summary>
	/// Selects the first listed item and empties the copied set; the list itself is left untouched,
	/// and an empty list does nothing.
	/// </summary>
	public void Clear()
	{
		if (items.Count != 0)
		{
			SetItemSelected(items[0], true);
		}
	}

	/// <summary>
	/// Replaces the copied set and raises const_5 with a null item, so handlers must accept a null
	/// item.
	/// </summary>
	public void CopyItems(ITreeNode[] nodes)
	{
		copiedItems = nodes;
		RaiseItemChanged(null, ItemChangeType.const_5);
	}

	[CompilerGenerated]
	public IEnumerable<ITreeNode> GetItems()
	{
		return items;
	}

	public void SetItemSelected(ITreeNode item, bool clearCopied)
	{
		// Clearing raises two events, const_5 from CopyItems and then const_7, before SelectItem
		// can raise const_4.
		if (clearCopied)
		{
			CopyItems(new ITreeNode[0]);
			RaiseItemChanged(null, ItemChangeType.const_7);
		}
		SelectItem(item);
	}

	[CompilerGenerated]
	public ITreeNode GetFirstItem()
	{
		return selectedItem;
	}

	/// <summary>
	/// Builds the menu for the event from the current selection. When more than one writable node
	/// applies, the selection and copied nodes that share its Tooltip are pushed into every menu
	/// command that implements IItemArrayWriter. Example: writable selection S with copied [S, X,
	/// Y], where X shares S's tooltip and Y does not, gives [S, X], so two items are written.
	/// </summary>
	private void RaiseItemChanged(ITreeNode item, ItemChangeType changeType, ITreeNode previousItem = null)
	{
		InitWindowsMenu initWindowsMenu = new InitWindowsMenu();
		if (selectedItem != null)
		{
			initWindowsMenu = selectedItem.Menu;
			List<ITreeNode> list = new List<ITreeNode>();
			if (!selectedItem.IsReadOnly)
			{
				list.Add(selectedItem);
			}
			ITreeNode[] array = copiedItems;
			foreach (ITreeNode node in array)
			{
				if (!node.IsReadOnly && !(selectedItem.Tooltip != node.Tooltip) && node != selectedItem)
				{
					list.Add(node);
				}
			}
			// A single node is never written, so item-array commands only receive true multi-item
			// sets.
			if (list.Count > 1)
			{
				foreach (MenuCommand current in initWindowsMenu)
				{
					(current as IItemArrayWriter)?.WriteItems(list.ToArray());
				}
			}
		}
		itemChangedHandler(new ItemChangeArgs(item, changeType, initWindowsMenu, previousItem));
	}

	/// <summary>
	/// Picks the selection to use after a removal. If the selection is the removed item or lies
	/// under it, the next sibling is preferred, then the previous one, then GInterface0_1 while the
	/// list is non-empty, and otherwise null. In every other case the selection is kept.
	/// </summary>
	private ITreeNode FindNextSelection(ITreeNode item)
	{
		if (selectedItem != null && (IsRelated(selectedItem, item) || item == selectedItem))
		{
			if (item.GInterface0_2 != null)
			{
				return item.GInterface0_2;
			}
			if (item.GInterface0_3 != null)
			{
				return item.GInterface0_3;
			}
			return (items.Count != 0) ? item.GInterface0_1 : null;
		}
		return selectedItem;
	}

	private void SelectItem(ITreeNode item)
	{
		// Passing the already selected item is a no-op, but null always reassigns and raises
		// const_4 again.
		if (selectedItem != item || item == null)
		{
			selectedItem = item;
			RaiseItemChanged(selectedItem, ItemChangeType.const_4);
		}
	}

	/// <summary>
	/// Walks the GInterface0_0 chain from the node's own GInterface0_0 first, then the
	/// GInterface0_1 chain. The node itself is never compared, so callers check equality
	/// separately.
	/// </summary>
	private static bool IsRelated(ITreeNode node, ITreeNode target)
	{
		ITreeNode parent = node.GInterface0_0;
		ITreeNode owner = node.GInterface0_1;
		while (true)
		{
			if (parent != null)
			{
				if (parent == target)
				{
					return true;
				}
				parent = parent.GInterface0_0;
				continue;
			}
			if (owner == null)
			{
				break;
			}
			if (owner == target)
			{
				return true;
			}
			owner = owner.GInterface0_1;
		}
		return false;
	}

	/// <summary>
	/// Lock-free subscription: the combined delegate is swapped in only if the field still holds
	/// the value read, and the loop retries when another thread changed it in between.
	/// </summary>
	[CompilerGenerated]
	public void AddItemAddedHandler(ItemChangedHandler2 handler)
	{
		ItemChangedHandler2 gDelegate = itemChangedHandler;
		ItemChangedHandler2 gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			ItemChangedHandler2 value = (ItemChangedHandler2)Delegate.Combine(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange(ref itemChangedHandler, value, gDelegate2);
		}
		while (gDelegate != gDelegate2);
	}

	/// <summary>
	/// Same compare-exchange retry as the add method, using Delegate.Remove; removing a handler
	/// that was never added leaves the field unchanged.
	/// </summary>
	[CompilerGenerated]
	public void RemoveItemAddedHandler(ItemChangedHandler2 handler)
	{
		ItemChangedHandler2 gDelegate = itemChangedHandler;
		ItemChangedHandler2 gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			ItemChangedHandler2 value = (ItemChangedHandler2)Delegate.Remove(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange(ref itemChangedHandler, value, gDelegate2);
		}
		while (gDelegate != gDelegate2);
	}

	/// <summary>
	/// Registers handlers for AddRange with the same compare-exchange retry loop.
	/// </summary>
	[CompilerGenerated]
	public void AddItemRemovedHandler(ItemInvokedHandler handler)
	{
		ItemInvokedHandler gDelegate = itemInvokedHandler;
		ItemInvokedHandler gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			ItemInvokedHandler value = (ItemInvokedHandler)Delegate.Combine(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange(ref itemInvokedHandler, value, gDelegate2);
		}
		while (gDelegate != gDelegate2);
	}

	/// <summary>
	/// Unregisters an AddRange handler with the same retry loop.
	/// </summary>
	[CompilerGenerated]
	public void RemoveItemRemovedHandler(ItemInvokedHandler handler)
	{
		ItemInvokedHandler gDelegate = itemInvokedHandler;
		ItemInvokedHandler gDelegate2;
		do
		{
			gDelegate2 = gDelegate;
			ItemInvokedHandler value = (ItemInvokedHandler)Delegate.Remove(gDelegate2, handler);
			gDelegate = Interlocked.CompareExchange(ref itemInvokedHandler, value, gDelegate2);
		}
		while (gDelegate != gDelegate2);
	}
}
