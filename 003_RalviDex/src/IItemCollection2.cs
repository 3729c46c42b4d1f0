/*
 * Collection of tree nodes supporting add, insert with a ModelChangeKind, range add from a
 * MenuCommand, clear, copy and per-item selection, plus added and removed notifications.
 */
using System.Collections.Generic;

public interface IItemCollection2
{
	void Add(IDocumentEditor5 value);

	void InsertItem(ITreeNode tab, ModelChangeKind tabAlignment);

	void AddRange(MenuCommand tab);

	void Clear();

	void CopyItems(ITreeNode[] tabArray);

	IEnumerable<ITreeNode> GetItems();

	ITreeNode GetFirstItem();

	void SetItemSelected(ITreeNode tab, bool update);

	void AddItemAddedHandler(ItemChangedHandler2 handler);

	void RemoveItemAddedHandler(ItemChangedHandler2 handler);

	void AddItemRemovedHandler(ItemInvokedHandler handler);

	void RemoveItemRemovedHandler(ItemInvokedHandler handler);
}
