/*
 * Connects a filter editor to a usage display. The constructor binds commands and editor values of
 * the view to their counterparts on the second bound object. OnInitialize subscribes to the
 * started, finished and progress events of the first object, and DetachHandlers unsubscribes them.
 * A start clears the display and progress sets its limit. On finish, the results become a tree of
 * SegmentGroups, or an empty list when a status message is present.
 */
using System.Collections.Generic;

sealed class RecordEditor : ViewPresenterBase<IFilterEditor, IUsageDisplay>, IViewPresenter, IPresenterBinding<IFilterEditor, IUsageDisplay>, IBindingSource<IFilterEditor, IUsageDisplay>
{
    public RecordEditor(IFilterEditor view, IUsageDisplay display, ViewContext context) : base(view, display, context)
    {
        // Each command and editor value of the view is paired once with a member of the second
        // bound object; DetachHandlers does not undo these bindings.
        BindingExtensions22.BindOptions(view.StopCommand(), GetSecond().GetRefreshAction());
        BindingExtensions22.BindOptions(view.RunCommand(), GetSecond().GetFilterText());
        BindingExtensions3.BindEditor(view.SelectedCollectionName(), GetSecond().GetSortOrder());
        BindingExtensions3.BindEditor(view.IsAggregateMode(), GetSecond().GetSelectedRows());
        BindingExtensions3.BindEditor(view.IsTextMode(), GetSecond().GetChangedRows());
        BindingExtensions3.BindEditor(view.IsJsonMode(), GetSecond().GetInsertedRows());
        BindingExtensions3.BindEditor(view.IsBinaryMode(), GetSecond().GetDeletedRows());
        BindingExtensions3.BindEditor(view.LimitValue(), GetSecond().GetPageSize());
        BindingExtensions3.BindEditor(view.IsInteractive(), GetSecond().GetRowCount());
    }

    protected override void OnInitialize()
    {
        GetFirst().AddStarted(new SignalHandler(OnStarted));
        GetFirst().AddFinished(new CompletedHandler(OnFinished));
        GetFirst().AddProgressChanged(new IntHandler2(OnProgressChanged));
    }

    protected override void DetachHandlers()
    {
        // New delegate instances are passed here; they match the ones added in OnInitialize if
        // removal compares delegates by target and method, as Delegate.Remove does.
        GetFirst().RemoveStarted(new SignalHandler(OnStarted));
        GetFirst().RemoveFinished(new CompletedHandler(OnFinished));
        GetFirst().RemoveProgressChanged(new IntHandler2(OnProgressChanged));
    }

    private void OnProgressChanged(int value)
    {
        GetSecond().SetLimit(value);
    }

    private void OnStarted()
    {
        GetSecond().Clear();
    }

    private void OnFinished()
    {
        IReadOnlyList<SegmentGroup> groups;
        // Any status message other than the empty string, null included, gives an empty column
        // list; the message is passed on in both cases.
        if (GetFirst().StatusMessage() != string.Empty)
            groups = new List<SegmentGroup>();
        else
            groups = (IReadOnlyList<SegmentGroup>)BuildGroups(GetFirst().Results(), GetFirst().Results().GetRevision());
        GetSecond().SetColumns(groups, GetFirst().StatusMessage());
    }

    /// <summary>
    /// Works recursively: each EntryGroup becomes a SegmentGroup with one entry per item, and a
    /// group that has a root gets children built from that root. Every level gets the same
    /// revision. For example, a group with two items and a root holding one group yields a segment
    /// with two entries and one child segment.
    /// </summary>
    private IList<SegmentGroup> BuildGroups(ItemCollection32 collection, int revision)
    {
        var result = new List<SegmentGroup>();
        foreach (EntryGroup group in collection.GetItems())
        {
            var segment = new SegmentGroup(group.GetName(), group.GetPriority(), revision);
            result.Add(segment);
            foreach (ItemState2 item in group.GetItems())
            {
                var entry = new ISortable(item.GetItemName(), item.GetIndex(), revision);
                segment.GetEntries().Add(entry);
            }
            if (group.HasRoot())
                segment.SetChildren(BuildGroups(group.GetRoot(), revision));
        }
        return result;
    }
}
