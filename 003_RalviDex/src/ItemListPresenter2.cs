using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Keeps the view's window list in step with the model's items. A row click adds the matching item
/// and a double-click removes it.
/// </summary>
public class ItemListPresenter2 : WindowPresenterBase2<IItemCollection3, IRowController>, ILoadablePresenter<IItemCollection3, IRowController>, IPairSource<IItemCollection3, IRowController>, IItemListPresenter
{
    /// <summary>
    /// Maps each shown entry back to its source item. WindowEntry does not override Equals, so a
    /// lookup only succeeds with the exact instance the view was given.
    /// </summary>
    private readonly Dictionary<WindowEntry, WindowInfo> entryMap;

    public ItemListPresenter2(IItemCollection3 model, IRowController view, IBindingSource bindingSource) : base(model, view, bindingSource)
    {
        get_First().AddItemAddedHandler(OnItemAdded);
        get_First().AddItemRemovedHandler(OnItemRemoved);
        ControlBinder.BindView(get_First().GetPinnedDocument(), get_Second().GetRowCheck());
        ControlBinder.BindView(get_First().GetPreviewDocument(), get_Second().GetRowIcon());
        ControlBinder.BindView(get_First().GetBackupDocument(), get_Second().GetRowLink());
        ControlBinder.BindView(get_First().GetTemplateDocument(), get_Second().GetRowStatus());
        ControlBinder.BindView(get_First().GetDraftDocument(), get_Second().GetRowMenu());
        ModelBinder.BindReadOnlyText(get_First().GetItemDetails(), get_Second().GetRowHeader());
        ModelBinder.BindReadOnlyText(get_First().GetItemNotes(), get_Second().GetRowFooter());
        ModelBinder.BindReadOnlyText(get_First().GetItemMetadata(), get_Second().GetRowSelector());
        get_Second().AddRowClickedHandler(OnRowClicked);
        get_Second().AddRowDoubleClickedHandler(OnRowDoubleClicked);
        entryMap = new Dictionary<WindowEntry, WindowInfo>();
    }

    protected override void CreateBindings()
    {
        get_Second().SetRowKey(get_First().GetItemKey());
        ReloadEntries();
    }

    protected override void RebindViews()
    {
        // Detaches the four handlers attached in the constructor.
        get_First().RemoveItemAddedHandler(OnItemAdded);
        get_First().RemoveItemRemovedHandler(OnItemRemoved);
        get_Second().RemoveRowClickedHandler(OnRowClicked);
        get_Second().RemoveRowDoubleClickedHandler(OnRowDoubleClicked);
    }

    private void OnItemAdded(string label)
    {
        // A non-empty label only renames the row. An empty label resets the row key from the
        // model.
        if (label != string.Empty)
        {
            get_Second().SetRowLabel(label);
            return;
        }
        get_Second().SetRowKey(get_First().GetItemKey());
    }

    private void OnItemRemoved()
    {
        ReloadEntries();
    }

    private void ReloadEntries()
    {
        // Cleared first because each reload builds new entry instances, and the old keys would
        // never match again.
        entryMap.Clear();
        List<WindowEntry> list = new List<WindowEntry>();
        foreach (WindowInfo info in get_First().GetItems())
        {
            // WindowEntry throws on a null title, description or window type, and that aborts the
            // whole reload.
            WindowEntry entry = new WindowEntry(info.Title, info.Description, info.WindowType, info.Color, info.IsDefault);
            list.Add(entry);
            entryMap.Add(entry, info);
        }
        get_Second().SetRowValues(list);
    }

    private void OnRowClicked(WindowEntry entry)
    {
        WindowInfo info = entryMap[entry];
        get_First().AddItem(info);
    }

    private void OnRowDoubleClicked(WindowEntry entry)
    {
        WindowInfo info = entryMap[entry];
        get_First().RemoveItem(info);
    }
}
