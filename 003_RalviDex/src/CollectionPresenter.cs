/*
 * Connects a list-box model and a tree model in both directions. The constructor binds many pairs
 * of model and view values, passes one pair to the injected layout configurator, and registers
 * handlers on both sides. Model events go through OnSelection, OnSort, OnFilter, OnGroup and
 * OnItemMoved into provider calls. View events come back through OnNode, OnExpand, OnCollapse and
 * the three command handlers. UpdateCommands recomputes the enabled state of the three command
 * nodes from the model. OnApplying pushes counts, names, flags and state to the view, and
 * OnReverting copies two values back and detaches all eleven handlers the constructor attached.
 */
using System;

class CollectionPresenter : WindowPresenterBase<IListBoxModel, ITreeModel>, ICloseablePresenter<IListBoxModel, ITreeModel>, IPairedSource<IListBoxModel, ITreeModel>, ICollectionPresenter
{
    //Private variables

    private readonly ILayoutConfigurator validationPresenter;

    //Constructors

    public CollectionPresenter(IListBoxModel subject, ITreeModel provider, IBinder2 binder, ILayoutConfigurator collectionValidationPresenter)
        : base(subject, provider, binder)
    {
        // A null configurator is rejected before this constructor registers anything, so none of
        // the handlers below is left attached after a failed construction.
        if (collectionValidationPresenter == null)
            throw new ArgumentNullException("collectionValidationPresenter");

        this.validationPresenter = collectionValidationPresenter;
        // Each of the five model handlers registered here has a matching removal in OnReverting. A
        // handler added here needs its removal added there as well.
        this.Subject().AddSelectionHandler(new SelectionHandler3(this.OnSelection));
        this.Subject().AddSortHandler(new SortHandler(this.OnSort));
        this.Subject().AddFilterHandler(new FilterHandler(this.OnFilter));
        this.Subject().AddGroupHandler(new GroupHandler(this.OnGroup));
        this.Subject().AddItemHandler(new CommittedHandler(this.OnItemMoved));
        BindingExtensions.BindTo(this.Subject().GetPrimaryView(), this.Provider().GetRootNode());
        BindingExtensions.BindTo(this.Subject().GetTertiaryView(), this.Provider().GetNodeView());
        BindingExtensions2.BindIntegerEditor(this.Subject().GetItemCollection(), this.Provider().GetNodeIndex());
        BindingExtensions.BindTo(this.Subject().GetHeaderView(), this.Provider().GetNodeFilter());
        BindingExtensions.BindTo(this.Subject().GetFooterView(), this.Provider().GetNodeSelection());
        BindingExtensions.BindTo(this.Subject().GetRowView(), this.Provider().GetNodeGroup());
        BindingExtensions.BindTo(this.Subject().GetCellView(), this.Provider().GetNodeSorter());
        BindingExtensions.BindTo(this.Subject().GetGroupView(), this.Provider().GetNodeMarker());
        BindingExtensions2.BindLabelEditor(this.Subject().GetFilterSource(), this.Provider().GetNodeTemplate());
        BindingExtensions.BindTo(this.Subject().GetLabelSource(), this.Provider().GetNodeSource());
        BindingExtensions2.BindTextEditor(this.Subject().GetValueSource(), this.Provider().GetParentNode());
        BindingExtensions.BindTo(this.Subject().GetLeadingView(), this.Provider().GetChildNode());
        BindingExtensions.BindTo(this.Subject().GetTrailingView(), this.Provider().GetSiblingNode());
        BindingExtensions2.BindTextEditor(this.Subject().GetSearchSource(), this.Provider().GetNodeDepth());
        BindingExtensions2.BindListEditor(this.Subject().GetSortRule(), this.Provider().GetNodeBadge());
        BindingExtensions2.BindListEditor(this.Subject().GetGroupRule(), this.Provider().GetNodeIcon());
        ModelViewBinder.CopyValues(this.Subject().GetSelectionSet(), this.Provider().GetNodeTooltip());
        // The selection policy and node binding are the one pair handed to the injected
        // configurator instead of a binding helper, which is why the constructor requires a
        // non-null configurator.
        this.validationPresenter.Configure(this.Subject().GetSelectionPolicy(), this.Provider().GetNodeBinding());
        BindingExtensions2.BindTextEditor(this.Subject().GetFirstMarker(), this.Provider().GetNodeHost());
        BindingExtensions2.BindTextEditor(this.Subject().GetSecondMarker(), this.Provider().GetNodeOwner());
        BindingExtensions2.BindTextEditor(this.Subject().GetThirdMarker(), this.Provider().GetNodeParent());
        BindingExtensions.BindTo(this.Subject().GetItemPresenter(), this.Provider().GetNodeChildren());
        BindingExtensions.BindTo(this.Subject().GetHeaderPresenter(), this.Provider().GetNodeSiblings());
        BindingExtensions2.BindLabelEditor(this.Subject().GetEmptyPresenter(), this.Provider().GetNodeHierarchy());
        BindingExtensions.BindTo(this.Subject().GetSecondaryView(), this.Provider().GetNodeLabel());
        // These three provider handlers and the three change handlers below are removed again in
        // OnReverting.
        this.Provider().AddNodeHandler(new ActionRequestedHandler2(this.OnNode));
        this.Provider().AddExpandHandler(new ExpandHandler(this.OnExpand));
        this.Provider().AddCollapseHandler(new CollapseHandler(this.OnCollapse));
        // The leaf, branch and expanded nodes act as commands. Their enabled state is set in
        // UpdateCommands, and a change on each calls SelectFirst, ClearItems or SelectNext on the
        // model.
        this.Provider().GetLeafNode().AddChangeHandler(new ValueChangedCallback(this.OnLeafCommand));
        this.Provider().GetBranchNode().AddChangeHandler(new ValueChangedCallback(this.OnBranchCommand));
        this.Provider().GetExpandedNode().AddChangeHandler(new ValueChangedCallback(this.OnExpandedCommand));
    }

    //Private methods

    private void OnFilter(string name, int index)
    {
        this.Provider().AddNamedEntry(name, index);
    }

    private void OnItemMoved(int index, string name, bool first, bool second)
    {
        this.Provider().MoveEntryWithFlags(index, name, first, second);
    }

    private void OnGroup(string name, int index)
    {
        // The argument order is swapped here: the model's group handler gives (name, index) and
        // MoveEntry takes (index, name).
        this.Provider().MoveEntry(index, name);
    }

    private void OnExpand(int capacity)
    {
        // This is a view-to-model flow: the capacity reported by the provider's expand event
        // becomes the model's capacity.
        this.Subject().SetCapacity(capacity);
    }

    private void OnSort()
    {
        // A sort event passes the model's whole names collection to the provider's RemoveEntries.
        // OnApplying makes the same call.
        this.Provider().RemoveEntries(this.Subject().GetNames());
    }

    private void OnSelection(OperationContext context)
    {
        // Only CurrentChanged, EntriesReloaded and CommandsChanged re-run UpdateCommands.
        // StateChanged, Cleared and Removed leave the command states as they are.
        OperationKind kind = context.GetKind();
        switch (kind)
        {
            case OperationKind.CurrentChanged:
                this.Provider().SetCurrentEntry(this.Subject().GetCurrentEntry());
                this.UpdateCommands();
                return;
            case OperationKind.EntriesReloaded:
                this.ReloadEntries();
                this.UpdateCommands();
                return;
            case OperationKind.StateChanged:
                this.Provider().SetEntryState(this.Subject().GetItemState());
                return;
            case OperationKind.CommandsChanged:
                this.UpdateCommands();
                return;
            case OperationKind.Cleared:
                this.Provider().Clear();
                return;
            case OperationKind.Removed:
                // The Removed payload is cast to string, so a payload of any other non-null type
                // throws InvalidCastException. After the named removal, the provider also gets the
                // model's current name list.
                this.Provider().RemoveNamed((string)context.GetPayload());
                this.Provider().RemoveNames(this.Subject().GetNameList());
                return;
        }
        // Any operation kind without a case above throws, so a new OperationKind value needs its
        // own case here.
        throw new ArgumentOutOfRangeException();
    }

    //Protected methods

    protected override void OnApplying()
    {
        // Values go from model to view here, and UpdateCommands runs after all of them have been
        // pushed.
        this.Provider().SetNodeCount(this.Subject().GetCount());
        // The view's expanded flag is fed from the model's IsEmpty value, and OnReverting writes
        // it back to the same IsEmpty.
        this.Provider().SetNodeExpanded(this.Subject().GetIsEmpty());
        this.Provider().RemoveEntries(this.Subject().GetNames());
        this.Provider().RemoveNames(this.Subject().GetNameList());
        this.Provider().SetFlags(this.Subject().GetIsMultiSelect(), this.Subject().GetIsSorted());
        this.Provider().SetEntryState(this.Subject().GetItemState());
        this.UpdateCommands();
    }

    protected override void OnReverting()
    {
        // Only the count and the expanded flag are copied back, and then the handlers are
        // detached. The BindTo and editor bindings made in the constructor stay in place.
        this.Subject().SetCount(this.Provider().GetNodeCount());
        this.Subject().SetIsEmpty(this.Provider().GetNodeExpanded());
        this.Subject().RemoveSelectionHandler(new SelectionHandler3(this.OnSelection));
        this.Subject().RemoveSortHandler(new SortHandler(this.OnSort));
        this.Subject().RemoveFilterHandler(new FilterHandler(this.OnFilter));
        this.Subject().RemoveGroupHandler(new GroupHandler(this.OnGroup));
        this.Subject().RemoveItemHandler(new CommittedHandler(this.OnItemMoved));
        this.Provider().RemoveNodeHandler(new ActionRequestedHandler2(this.OnNode));
        this.Provider().RemoveExpandHandler(new ExpandHandler(this.OnExpand));
        this.Provider().RemoveCollapseHandler(new CollapseHandler(this.OnCollapse));
        this.Provider().GetLeafNode().RemoveChangeHandler(new ValueChangedCallback(this.OnLeafCommand));
        this.Provider().GetBranchNode().RemoveChangeHandler(new ValueChangedCallback(this.OnBranchCommand));
        this.Provider().GetExpandedNode().RemoveChangeHandler(new ValueChangedCallback(this.OnExpandedCommand));
    }

    private void OnNode(TableActionEventArgs args)
    {
        // PageChanged copies the view's entry state into the model, and IndexChanged copies the
        // view's current entry. Any other action throws ArgumentOutOfRangeException.
        switch (args.Kind())
        {
            case TableAction.PageChanged:
                this.Subject().SetItemState(this.Provider().GetEntryState());
                return;
            case TableAction.IndexChanged:
                this.Subject().SetCurrentEntry(this.Provider().GetCurrentEntry());
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    private void OnCollapse(out bool isFull)
    {
        // This answers the view's collapse query through the out parameter with the model's IsFull
        // result and changes nothing else.
        isFull = this.Subject().IsFull();
    }

    private void UpdateCommands()
    {
        // Each command node is enabled from one model test: leaf from HasSelection, branch from
        // HasItems, and expanded from HasNext.
        this.Provider().GetLeafNode().SetEnabled(this.Subject().HasSelection());
        this.Provider().GetBranchNode().SetEnabled(this.Subject().HasItems());
        this.Provider().GetExpandedNode().SetEnabled(this.Subject().HasNext());
    }

    private void OnBranchCommand(IColumnView command)
    {
        this.Subject().ClearItems();
    }

    private void OnLeafCommand(IColumnView command)
    {
        this.Subject().SelectFirst();
    }

    private void OnExpandedCommand(IColumnView command)
    {
        this.Subject().SelectNext();
    }

    private void ReloadEntries()
    {
        // Reset empties the provider before the entries are added. Refresh sits in finally, so it
        // runs even if AddEntries or SetCurrentEntry throws, and the exception still propagates.
        this.Provider().Reset();
        try
        {
            this.Provider().AddEntries(this.Subject().GetEntries());
            // The current entry is set after AddEntries, so it can name an entry that was just
            // added.
            this.Provider().SetCurrentEntry(this.Subject().GetCurrentEntry());
        }
        finally
        {
            this.Provider().Refresh();
        }
    }
}
