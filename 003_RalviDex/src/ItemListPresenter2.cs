/*
 * Presents a collection of WindowInfo records as rows and turns row clicks into collection edits.
 * The constructor subscribes to item added/removed events, binds five documents and three
 * read-only texts to row controls, and subscribes to row clicks. ReloadEntries rebuilds the rows
 * and entryMap together. A click adds the mapped WindowInfo to the collection and a double-click
 * removes it. CreateBindings and RebindViews are overrides invoked by the base class.
 */
using System.Collections.Generic;
using System.Drawing;

public class ItemListPresenter2 : WindowPresenterBase2<IItemCollection3, IRowController>, ILoadablePresenter<IItemCollection3, IRowController>, IPairSource<IItemCollection3, IRowController>, IItemListPresenter
{
    /// <summary>
    /// Maps each WindowEntry handed to the view back to its source WindowInfo. WindowEntry keeps
    /// default reference equality, so the row handlers must receive the same instances
    /// ReloadEntries created, or the indexer throws KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<WindowEntry, WindowInfo> entryMap;

    public ItemListPresenter2(IItemCollection3 model, IRowController view, IBindingSource bindingSource) : base(model, view, bindingSource)
    {
        First.AddItemAddedHandler(OnItemAdded);
        First.AddItemRemovedHandler(OnItemRemoved);
        ControlBinder.BindView(First.GetPinnedDocument(), Second.GetRowCheck());
        ControlBinder.BindView(First.GetPreviewDocument(), Second.GetRowIcon());
        ControlBinder.BindView(First.GetBackupDocument(), Second.GetRowLink());
        ControlBinder.BindView(First.GetTemplateDocument(), Second.GetRowStatus());
        ControlBinder.BindView(First.GetDraftDocument(), Second.GetRowMenu());
        ModelBinder.BindReadOnlyText(First.GetItemDetails(), Second.GetRowHeader());
        ModelBinder.BindReadOnlyText(First.GetItemNotes(), Second.GetRowFooter());
        ModelBinder.BindReadOnlyText(First.GetItemMetadata(), Second.GetRowSelector());
        Second.AddRowClickedHandler(OnRowClicked);
        Second.AddRowDoubleClickedHandler(OnRowDoubleClicked);
        entryMap = new Dictionary<WindowEntry, WindowInfo>();
    }

    /// <summary>
    /// Sets the key column before filling rows from the current item list.
    /// </summary>
    protected override void CreateBindings()
    {
        Second.SetRowKey(First.GetItemKey());
        ReloadEntries();
    }

    /// <summary>
    /// Removes exactly the four handlers the constructor added.
    /// </summary>
    protected override void RebindViews()
    {
        First.RemoveItemAddedHandler(OnItemAdded);
        First.RemoveItemRemovedHandler(OnItemRemoved);
        Second.RemoveRowClickedHandler(OnRowClicked);
        Second.RemoveRowDoubleClickedHandler(OnRowDoubleClicked);
    }

    /// <summary>
    /// A non-empty label only updates the row label. An empty label instead re-applies the item key
    /// without reloading the rows.
    /// </summary>
    private void OnItemAdded(string label)
    {
        if (label != string.Empty)
        {
            Second.SetRowLabel(label);
            return;
        }
        Second.SetRowKey(First.GetItemKey());
    }

    private void OnItemRemoved()
    {
        ReloadEntries();
    }

    /// <summary>
    /// The map is cleared first, so after each reload it holds only the entries currently shown.
    /// Each entry is a new object, so Add never meets a duplicate key. The info's IsDefault value
    /// becomes the entry's pinned flag.
    /// </summary>
    private void ReloadEntries()
    {
        entryMap.Clear();
        List<WindowEntry> list = new List<WindowEntry>();
        foreach (WindowInfo info in First.GetItems())
        {
            WindowEntry entry = new WindowEntry(info.Title, info.Description, info.WindowType, info.Color, info.IsDefault);
            list.Add(entry);
            entryMap.Add(entry, info);
        }
        Second.SetRowValues(list);
    }

    private void OnRowClicked(WindowEntry entry)
    {
        WindowInfo info = entryMap[entry];
        First.AddItem(info);
    }

    private void OnRowDoubleClicked(WindowEntry entry)
    {
        WindowInfo info = entryMap[entry];
        First.RemoveItem(info);
    }
}
