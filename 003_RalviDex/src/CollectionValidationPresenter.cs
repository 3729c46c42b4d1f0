using MongoDB.Bson;
using System;

/// <summary>
/// Links an IDocumentPager model to an ITableEditor view. Every handler attached in this
/// constructor is detached again in RebindViews.
/// </summary>
internal class CollectionValidationPresenter : WindowPresenterBase2<IDocumentPager, ITableEditor>, ILoadablePresenter<IDocumentPager, ITableEditor>, IPairSource<IDocumentPager, ITableEditor>, ICollectionViewFactory
{
    private readonly IExecutor executor;

    public CollectionValidationPresenter(IDocumentPager pager, ITableEditor editor, IBindingSource bindingSource, IExecutor executor) : base(pager, editor, bindingSource)
    {
        if (executor == null)
        {
            throw new ArgumentNullException("collectionValidationPresenter");
        }
        this.executor = executor;
        // Model subscriptions come first. Each one has a matching removal in RebindViews, so a new
        // subscription needs a removal there too, or the model's event keeps a reference to this
        // presenter.
        base.get_First().AddPageChanged(new ActivePageChangedHandler(this.OnPageChanged));
        base.get_First().AddIndexChanged(new IndexChangedHandler(this.OnIndexChanged));
        base.get_First().AddSaving(new IndexProgressHandler2(this.OnIndexProgress));
        base.get_First().AddLoading(new LoadingHandler(this.OnLoading));
        base.get_First().AddCommitted(new CommittedHandler(this.OnCommitted));
        // Each binder call pairs a model property with a view control. The binder kind decides how
        // the value is carried: view, integer, text, read-only text, selection or copied
        // properties.
        ControlBinder.BindView(base.get_First().Grid(), base.get_Second().get_Toolbar());
        ControlBinder.BindView(base.get_First().Row(), base.get_Second().get_Filters());
        ModelBinder.BindInteger(base.get_First().Cell(), base.get_Second().get_Status());
        ControlBinder.BindView(base.get_First().Tile(), base.get_Second().get_Columns());
        ControlBinder.BindView(base.get_First().Span(), base.get_Second().get_Tabs());
        ControlBinder.BindView(base.get_First().Slot(), base.get_Second().get_Panels());
        ControlBinder.BindView(base.get_First().Gap(), base.get_Second().get_Rows());
        ControlBinder.BindView(base.get_First().Lane(), base.get_Second().get_Buttons());
        ModelBinder.BindReadOnlyText(base.get_First().Heading(), base.get_Second().get_Summary());
        ControlBinder.BindView(base.get_First().Divider(), base.get_Second().get_Container());
        ModelBinder.BindText(base.get_First().Separator(), base.get_Second().get_Title());
        ControlBinder.BindView(base.get_First().Fill(), base.get_Second().get_Header());
        ControlBinder.BindView(base.get_First().Hatch(), base.get_Second().get_Footer());
        ModelBinder.BindText(base.get_First().Overlay(), base.get_Second().get_State());
        ModelBinder.BindSelection(base.get_First().Scroll(), base.get_Second().get_Flags());
        ModelBinder.BindSelection(base.get_First().Wheel(), base.get_Second().get_Marks());
        PropertyBinder.CopyProperties(base.get_First().Document(), base.get_Second().get_Label());
        // This line hands the pair to the injected executor rather than to a binder.
        executor.Execute(base.get_First().Session(), base.get_Second().get_Owner());
        ModelBinder.BindText(base.get_First().Rule(), base.get_Second().get_Caption());
        ModelBinder.BindText(base.get_First().Guide(), base.get_Second().get_Subtitle());
        ModelBinder.BindText(base.get_First().Marker(), base.get_Second().get_Tooltip());
        ControlBinder.BindView(base.get_First().Caret(), base.get_Second().get_Body());
        ControlBinder.BindView(base.get_First().Cursor(), base.get_Second().get_Legend());
        ModelBinder.BindReadOnlyText(base.get_First().Selector(), base.get_Second().get_Details());
        ModelBinder.BindInteger(base.get_First().Stroke(), base.get_Second().get_Mode());
        ModelBinder.BindInteger(base.get_First().Hue(), base.get_Second().get_Level());
        ControlBinder.BindView(base.get_First().Column(), base.get_Second().get_Options());
        // View events carry user changes back to the model.
        base.get_Second().add_IndexChanged(new ActionRequestedHandler2(this.OnActionRequested));
        base.get_Second().add_RowAdded(new RecentQueryHandler(this.OnRowAdded));
        base.get_Second().add_Saved(new PageChangeValidationHandler(this.OnSaved));
        base.get_Second().get_Grid().AddEditValidatedHandler(new ActionHandler2(this.OnSaveClicked));
        base.get_Second().get_Sidebar().AddEditValidatedHandler(new ActionHandler2(this.OnReloadClicked));
        base.get_Second().get_Menu().AddEditValidatedHandler(new ActionHandler2(this.OnCommitClicked));
    }

    private void OnIndexProgress(string columnName, int position)
    {
        base.get_Second().SelectColumn(columnName, position);
    }

    private void OnCommitted(int row, string columnName, bool flag, bool failed)
    {
        base.get_Second().UpdateCell(row, columnName, flag, failed);
    }

    private void OnLoading(string value, int row)
    {
        base.get_Second().SetCellValue(row, value);
    }

    private void OnRowAdded(int page)
    {
        base.get_First().SetPage(page);
    }

    private void OnIndexChanged()
    {
        base.get_Second().HideColumns(base.get_First().Names());
    }

    /// <summary>
    /// Dispatches model notifications by kind. Any kind without a case throws, so a new
    /// TableEditorEvent value needs a case here.
    /// </summary>
    private void OnPageChanged(TaskArguments arguments)
    {
        switch (arguments.Kind())
        {
            case TableEditorEvent.const_0:
                base.get_Second().set_SelectedIndex(base.get_First().SelectedIndex());
                this.UpdateButtons();
                return;

            case TableEditorEvent.const_1:
                this.RefreshIndexes();
                this.UpdateButtons();
                return;

            case TableEditorEvent.const_2:
                base.get_Second().set_ActivePage(base.get_First().ActivePage());
                return;

            case TableEditorEvent.const_3:
                this.UpdateButtons();
                return;

            case TableEditorEvent.const_4:
                base.get_Second().ClearSelection();
                return;

            case TableEditorEvent.const_5:
                // The event argument must be a string, or the cast throws InvalidCastException.
                base.get_Second().RemoveColumn((string) arguments.Argument());
                base.get_Second().ShowColumns(base.get_First().NameSet());
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Pushes the current model state into the view. Buttons are updated last so their enabled
    /// state follows the values just set.
    /// </summary>
    protected override void CreateBindings()
    {
        base.get_Second().set_PageSize(base.get_First().Position());
        base.get_Second().set_IsDirty(base.get_First().IsDirtyFlag());
        base.get_Second().HideColumns(base.get_First().Names());
        base.get_Second().ShowColumns(base.get_First().NameSet());
        base.get_Second().SetFlags(base.get_First().IsBusy(), base.get_First().IsReady2());
        base.get_Second().set_ActivePage(base.get_First().ActivePage());
        this.UpdateButtons();
    }

    /// <summary>
    /// Copies page size and dirty flag back to the model, then detaches every handler attached in
    /// the constructor. Removal with a new delegate works because delegates to the same method and
    /// target compare equal.
    /// </summary>
    protected override void RebindViews()
    {
        base.get_First().SetPosition(base.get_Second().get_PageSize());
        base.get_First().SetDirtyFlag(base.get_Second().get_IsDirty());
        base.get_First().RemovePageChanged(new ActivePageChangedHandler(this.OnPageChanged));
        base.get_First().RemoveIndexChanged(new IndexChangedHandler(this.OnIndexChanged));
        base.get_First().RemoveSaving(new IndexProgressHandler2(this.OnIndexProgress));
        base.get_First().RemoveLoading(new LoadingHandler(this.OnLoading));
        base.get_First().RemoveCommitted(new CommittedHandler(this.OnCommitted));
        base.get_Second().remove_IndexChanged(new ActionRequestedHandler2(this.OnActionRequested));
        base.get_Second().remove_RowAdded(new RecentQueryHandler(this.OnRowAdded));
        base.get_Second().remove_Saved(new PageChangeValidationHandler(this.OnSaved));
        base.get_Second().get_Grid().RemoveEditValidatedHandler(new ActionHandler2(this.OnSaveClicked));
        base.get_Second().get_Sidebar().RemoveEditValidatedHandler(new ActionHandler2(this.OnReloadClicked));
        base.get_Second().get_Menu().RemoveEditValidatedHandler(new ActionHandler2(this.OnCommitClicked));
    }

    /// <summary>
    /// Handles the view-to-model direction. Only selected index and active page are handled, and
    /// any other action throws.
    /// </summary>
    private void OnActionRequested(TableActionEventArgs e)
    {
        switch (e.method_0())
        {
            case TableAction.const_0:
                base.get_First().SetSelectedIndex(base.get_Second().get_SelectedIndex());
                return;

            case TableAction.const_1:
                base.get_First().SetActivePage(base.get_Second().get_ActivePage());
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// The out parameter lets the view ask the model synchronously whether a page exists.
    /// </summary>
    private void OnSaved(out bool hasPage)
    {
        hasPage = base.get_First().HasPage();
    }

    /// <summary>
    /// Enabled state always comes from the model, so this runs again after selection, index refresh
    /// and const_3 events.
    /// </summary>
    private void UpdateButtons()
    {
        base.get_Second().get_Grid().set_Enabled(base.get_First().IsSaved());
        base.get_Second().get_Sidebar().set_Enabled(base.get_First().IsReloaded());
        base.get_Second().get_Menu().set_Enabled(base.get_First().IsCommitted());
    }

    private void OnReloadClicked(ITextEdit sender)
    {
        base.get_First().Reload();
    }

    private void OnSaveClicked(ITextEdit sender)
    {
        base.get_First().Save();
    }

    private void OnCommitClicked(ITextEdit sender)
    {
        base.get_First().Commit();
    }

    private void RefreshIndexes()
    {
        base.get_Second().Refresh();
        try
        {
            base.get_Second().AddIndexes(base.get_First().Indexes());
            base.get_Second().set_SelectedIndex(base.get_First().SelectedIndex());
        }
        finally
        {
            // Reload sits in finally so it still runs when reading the indexes or setting the
            // selection throws.
            base.get_Second().Reload();
        }
    }
}
