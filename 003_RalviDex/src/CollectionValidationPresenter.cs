/*
 * Keeps a document pager model (First) and a table editor view (Second) in step. The constructor
 * subscribes to five model events, binds model members to view controls pair by pair, hands the
 * model's Session and the view's Owner to the executor, and hooks view events and the Grid,
 * Sidebar and Menu edit-validated handlers. Model events become view updates, while view events
 * and the three controls become model calls such as Save, Reload, Commit, SetPage and
 * SetSelectedIndex. CreateBindings pushes model state into the view, and RebindViews writes
 * PageSize and IsDirty back and detaches every handler the constructor added.
 */
using MongoDB.Bson;
using System;

internal class CollectionValidationPresenter : WindowPresenterBase2<IDocumentPager, ITableEditor>, ILoadablePresenter<IDocumentPager, ITableEditor>, IPairSource<IDocumentPager, ITableEditor>, ICollectionViewFactory
{
    private readonly IExecutor executor;

    public CollectionValidationPresenter(IDocumentPager pager, ITableEditor editor, IBindingSource bindingSource, IExecutor executor) : base(pager, editor, bindingSource)
    {
        // Runs after the base constructor but before any subscription or binding, so a null
        // executor leaves nothing attached to the pager or editor.
        if (executor == null)
        {
            throw new ArgumentNullException("collectionValidationPresenter");
        }
        this.executor = executor;
        // Every subscription made in this constructor, on the model or the view, has a matching
        // removal in RebindViews; keep the two lists in step.
        base.First.AddPageChanged(new ActivePageChangedHandler(this.OnPageChanged));
        base.First.AddIndexChanged(new IndexChangedHandler(this.OnIndexChanged));
        base.First.AddSaving(new IndexProgressHandler2(this.OnIndexProgress));
        base.First.AddLoading(new LoadingHandler(this.OnLoading));
        base.First.AddCommitted(new CommittedHandler(this.OnCommitted));
        ControlBinder.BindView(base.First.Grid(), base.Second.Toolbar);
        ControlBinder.BindView(base.First.Row(), base.Second.Filters);
        ModelBinder.BindInteger(base.First.Cell(), base.Second.Status);
        ControlBinder.BindView(base.First.Tile(), base.Second.Columns);
        ControlBinder.BindView(base.First.Span(), base.Second.Tabs);
        ControlBinder.BindView(base.First.Slot(), base.Second.Panels);
        ControlBinder.BindView(base.First.Gap(), base.Second.Rows);
        ControlBinder.BindView(base.First.Lane(), base.Second.Buttons);
        ModelBinder.BindReadOnlyText(base.First.Heading(), base.Second.Summary);
        ControlBinder.BindView(base.First.Divider(), base.Second.Container);
        ModelBinder.BindText(base.First.Separator(), base.Second.Title);
        ControlBinder.BindView(base.First.Fill(), base.Second.Header);
        ControlBinder.BindView(base.First.Hatch(), base.Second.Footer);
        ModelBinder.BindText(base.First.Overlay(), base.Second.State);
        ModelBinder.BindSelection(base.First.Scroll(), base.Second.Flags);
        ModelBinder.BindSelection(base.First.Wheel(), base.Second.Marks);
        PropertyBinder.CopyProperties(base.First.Document(), base.Second.Label);
        // Runs after the bindings above and before the view events below are hooked, so any view
        // event it raises synchronously reaches none of this presenter's handlers.
        executor.Execute(base.First.Session(), base.Second.Owner);
        ModelBinder.BindText(base.First.Rule(), base.Second.Caption);
        ModelBinder.BindText(base.First.Guide(), base.Second.Subtitle);
        ModelBinder.BindText(base.First.Marker(), base.Second.Tooltip);
        ControlBinder.BindView(base.First.Caret(), base.Second.Body);
        ControlBinder.BindView(base.First.Cursor(), base.Second.Legend);
        ModelBinder.BindReadOnlyText(base.First.Selector(), base.Second.Details);
        ModelBinder.BindInteger(base.First.Stroke(), base.Second.Mode);
        ModelBinder.BindInteger(base.First.Hue(), base.Second.Level);
        ControlBinder.BindView(base.First.Column(), base.Second.Options);
        base.Second.IndexChanged += new ActionRequestedHandler2(this.OnActionRequested);
        base.Second.RowAdded += new RecentQueryHandler(this.OnRowAdded);
        base.Second.Saved += new PageChangeValidationHandler(this.OnSaved);
        // Grid triggers Save, Sidebar triggers Reload and Menu triggers Commit; UpdateButtons
        // enables them from IsSaved, IsReloaded and IsCommitted.
        base.Second.Grid.AddEditValidatedHandler(new ActionHandler2(this.OnSaveClicked));
        base.Second.Sidebar.AddEditValidatedHandler(new ActionHandler2(this.OnReloadClicked));
        base.Second.Menu.AddEditValidatedHandler(new ActionHandler2(this.OnCommitClicked));
    }

    private void OnIndexProgress(string columnName, int position)
    {
        base.Second.SelectColumn(columnName, position);
    }

    private void OnCommitted(int row, string columnName, bool flag, bool failed)
    {
        base.Second.UpdateCell(row, columnName, flag, failed);
    }

    /// <summary>
    /// The model reports (value, row); the arguments are swapped to match SetCellValue's (row,
    /// value) order.
    /// </summary>
    private void OnLoading(string value, int row)
    {
        base.Second.SetCellValue(row, value);
    }

    private void OnRowAdded(int page)
    {
        base.First.SetPage(page);
    }

    private void OnIndexChanged()
    {
        base.Second.HideColumns(base.First.Names());
    }

    /// <summary>
    /// Each event kind refreshes only the view state it concerns; an unknown kind throws
    /// ArgumentOutOfRangeException rather than being ignored.
    /// </summary>
    private void OnPageChanged(TaskArguments arguments)
    {
        switch (arguments.Kind())
        {
            case TableEditorEvent.const_0:
                base.Second.SelectedIndex = base.First.SelectedIndex();
                this.UpdateButtons();
                return;

            case TableEditorEvent.const_1:
                this.RefreshIndexes();
                this.UpdateButtons();
                return;

            case TableEditorEvent.const_2:
                base.Second.ActivePage = base.First.ActivePage();
                return;

            case TableEditorEvent.const_3:
                this.UpdateButtons();
                return;

            case TableEditorEvent.const_4:
                base.Second.ClearSelection();
                return;

            // The argument is cast to string, so a non-null argument of any other type throws
            // InvalidCastException; the view then receives the model's full NameSet again.
            case TableEditorEvent.const_5:
                base.Second.RemoveColumn((string) arguments.Argument());
                base.Second.ShowColumns(base.First.NameSet());
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Seeds the view from the current model state, hiding the Names list before showing the
    /// NameSet, and ends by recomputing the three button states.
    /// </summary>
    protected override void CreateBindings()
    {
        base.Second.PageSize = base.First.Position();
        base.Second.IsDirty = base.First.IsDirtyFlag();
        base.Second.HideColumns(base.First.Names());
        base.Second.ShowColumns(base.First.NameSet());
        base.Second.SetFlags(base.First.IsBusy(), base.First.IsReady2());
        base.Second.ActivePage = base.First.ActivePage();
        this.UpdateButtons();
    }

    /// <summary>
    /// Copies PageSize and IsDirty from the view back to the model, then undoes each subscription
    /// from the constructor; each removal builds a new delegate over the same method and instance,
    /// which compares equal to the one that was added.
    /// </summary>
    protected override void RebindViews()
    {
        base.First.SetPosition(base.Second.PageSize);
        base.First.SetDirtyFlag(base.Second.IsDirty);
        base.First.RemovePageChanged(new ActivePageChangedHandler(this.OnPageChanged));
        base.First.RemoveIndexChanged(new IndexChangedHandler(this.OnIndexChanged));
        base.First.RemoveSaving(new IndexProgressHandler2(this.OnIndexProgress));
        base.First.RemoveLoading(new LoadingHandler(this.OnLoading));
        base.First.RemoveCommitted(new CommittedHandler(this.OnCommitted));
        base.Second.IndexChanged -= new ActionRequestedHandler2(this.OnActionRequested);
        base.Second.RowAdded -= new RecentQueryHandler(this.OnRowAdded);
        base.Second.Saved -= new PageChangeValidationHandler(this.OnSaved);
        base.Second.Grid.RemoveEditValidatedHandler(new ActionHandler2(this.OnSaveClicked));
        base.Second.Sidebar.RemoveEditValidatedHandler(new ActionHandler2(this.OnReloadClicked));
        base.Second.Menu.RemoveEditValidatedHandler(new ActionHandler2(this.OnCommitClicked));
    }

    /// <summary>
    /// Reverse path of OnPageChanged's const_0 and const_2: the view's selected index or active
    /// page is written into the model, and any other action kind throws.
    /// </summary>
    private void OnActionRequested(TableActionEventArgs e)
    {
        switch (e.Kind())
        {
            case TableAction.const_0:
                base.First.SetSelectedIndex(base.Second.SelectedIndex);
                return;

            case TableAction.const_1:
                base.First.SetActivePage(base.Second.ActivePage);
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    private void OnSaved(out bool hasPage)
    {
        hasPage = base.First.HasPage();
    }

    /// <summary>
    /// Called after a selection change, after const_1 and const_3 page events, and from
    /// CreateBindings; nothing else in this class refreshes the buttons.
    /// </summary>
    private void UpdateButtons()
    {
        base.Second.Grid.Enabled = base.First.IsSaved();
        base.Second.Sidebar.Enabled = base.First.IsReloaded();
        base.Second.Menu.Enabled = base.First.IsCommitted();
    }

    private void OnReloadClicked(ITextEdit sender)
    {
        base.First.Reload();
    }

    private void OnSaveClicked(ITextEdit sender)
    {
        base.First.Save();
    }

    private void OnCommitClicked(ITextEdit sender)
    {
        base.First.Commit();
    }

    /// <summary>
    /// Refresh and Reload bracket the index update; the finally block runs Reload even when reading
    /// or adding the indexes throws, and the exception still reaches the caller.
    /// </summary>
    private void RefreshIndexes()
    {
        base.Second.Refresh();
        try
        {
            base.Second.AddIndexes(base.First.Indexes());
            base.Second.SelectedIndex = base.First.SelectedIndex();
        }
        finally
        {
            base.Second.Reload();
        }
    }
}
