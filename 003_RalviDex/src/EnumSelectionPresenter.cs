/*
 * Connects a query plan model to workspace option views. The constructor subscribes to four model
 * events, binds the paging commands, query texts and results, and subscribes to two view requests.
 * The view mode is translated between ViewEditorMode and EditMode in both directions: toward the
 * view by ToEditMode, and toward the model by the switch in OnModeSelected. Both directions accept
 * exactly two values and throw on any other. OnApplying pushes page size, panel visibility,
 * keywords, recent queries and mode to the view. OnReverting copies page size and panel visibility
 * back before removing all six handlers.
 */
using System;

class EnumSelectionPresenter : WindowPresenterBase<IQueryPlan, IWorkspaceOptions>, ICloseablePresenter<IQueryPlan, IWorkspaceOptions>, IPairedSource<IQueryPlan, IWorkspaceOptions>, IEnumSelectionPresenter
{
    //Constructors

    public EnumSelectionPresenter(IQueryPlan subject, IWorkspaceOptions provider, IBinder2 binder)
        : base(subject, provider, binder)
    {
        // Every handler added here is removed in OnReverting, so the two lists must be kept in
        // step.
        this.Subject().AddQueryFinished(new QueryFinishedHandler(this.OnCleared));
        this.Subject().AddQueryFailed(new QueryFailedHandler(this.OnMessage));
        this.Subject().AddQueryStarted(new QueryStartedHandler(this.OnModeChanged));
        this.Subject().AddPageLoaded(new PageLoadedHandler(this.OnResultChanged));
        BindingExtensions.BindTo(this.Subject().FirstPageCommand(), this.Provider().GetRunButton());
        BindingExtensions.BindTo(this.Subject().PreviousPageCommand(), this.Provider().GetFirstPageButton());
        BindingExtensions2.BindIntegerEditor(this.Subject().PageNumber(), this.Provider().GetPageSizeBinding());
        BindingExtensions.BindTo(this.Subject().NextPageCommand(), this.Provider().GetPreviousPageButton());
        BindingExtensions.BindTo(this.Subject().LastPageCommand(), this.Provider().GetNextPageButton());
        BindingExtensions2.BindLabelEditor(this.Subject().QueryText(), this.Provider().GetPageNumberBinding());
        BindingExtensions.BindTo(this.Subject().RunQueryCommand(), this.Provider().GetClearButton());
        BindingExtensions.BindTo(this.Subject().ClearQueryCommand(), this.Provider().GetImportButton());
        BindingExtensions2.BindTextEditor(this.Subject().ProjectionText(), this.Provider().GetQueryEditor());
        BindingExtensions2.BindTextEditor(this.Subject().SortText(), this.Provider().GetProjectionEditor());
        BindingExtensions2.BindTextEditor(this.Subject().SkipText(), this.Provider().GetSortEditor());
        ModelViewBinder.CopyValues(this.Subject().ResultsView(), this.Provider().GetCollationEditor());
        BindingExtensions2.BindTextEditor(this.Subject().HintText(), this.Provider().GetSkipEditor());
        BindingExtensions2.BindTextEditor(this.Subject().CollationText(), this.Provider().GetHintEditor());
        BindingExtensions2.BindTextEditor(this.Subject().CountText(), this.Provider().GetStatusEditor());
        BindingExtensions.BindTo(this.Subject().ExportCommand(), this.Provider().GetLastPageButton());
        BindingExtensions.BindTo(this.Subject().ImportCommand(), this.Provider().GetExportButton());
        BindingExtensions2.BindLabelEditor(this.Subject().StatusText(), this.Provider().GetCountBinding());
        // A page request from the view carries a page number that goes straight to the model's
        // GoToPage.
        this.Provider().AddPageRequested(new RecentQueryHandler2(this.OnPageChanged));
        this.Provider().AddQueryRequested(new QueryRequestedHandler(this.OnModeSelected));
    }

    //Private methods

    private void OnModeChanged()
    {
        // When a query starts, the model's current mode is translated and set on the view. An
        // unmapped mode throws here.
        this.Provider().SetViewMode(ToEditMode(this.Subject().GetViewMode()));
    }

    /// <summary>
    /// Only const_0 (properties page) and const_1 (data page) are mapped. Any other value throws.
    /// </summary>
    private static EditMode ToEditMode(ViewEditorMode mode)
    {
        switch (mode)
        {
            case ViewEditorMode.const_0:
                return EditMode.Properties;
            case ViewEditorMode.const_1:
                return EditMode.Data2;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void OnMessage(string message)
    {
        this.Provider().ShowMessage(message);
        // The recent query list is reloaded from the model after the failure message is shown.
        this.Provider().SetRecentQueries(this.Subject().RecentQueries());
    }

    private void OnCleared()
    {
        // A finished query only resets the view. No data is pushed here.
        this.Provider().Reset();
    }

    private void OnResultChanged(string name)
    {
        // The loaded page's name argument is ignored, and only the keyword list is refreshed.
        this.Provider().SetKeywords(this.Subject().Keywords());
    }

    private void OnPageChanged(int page)
    {
        this.Subject().GoToPage(page);
    }

    private void OnModeSelected()
    {
        // This is the inverse of ToEditMode: Properties maps to const_0 and Data2 maps to const_1.
        // A new EditMode value needs a case both here and in ToEditMode.
        switch (this.Provider().GetViewMode())
        {
            case EditMode.Properties:
                this.Subject().SetViewMode(ViewEditorMode.const_0);
                return;
            case EditMode.Data2:
                this.Subject().SetViewMode(ViewEditorMode.const_1);
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    //Protected Methods

    protected override void OnApplying()
    {
        // The model's page size is set as the view's current page, and OnReverting copies
        // GetCurrentPage back into SetPageSize, so this one view slot carries the value both ways.
        this.Provider().SetCurrentPage(this.Subject().GetPageSize());
        this.Provider().SetQueryPanelVisible(this.Subject().IsQueryPanelVisible());
        this.Provider().SetKeywords(this.Subject().Keywords());
        this.Provider().SetRecentQueries(this.Subject().RecentQueries());
        this.Provider().SetViewMode(ToEditMode(this.Subject().GetViewMode()));
    }

    protected override void OnReverting()
    {
        this.Subject().SetPageSize(this.Provider().GetCurrentPage());
        this.Subject().SetQueryPanelVisible(this.Provider().IsQueryPanelVisible());
        this.Subject().RemoveQueryFinished(new QueryFinishedHandler(this.OnCleared));
        this.Subject().RemoveQueryFailed(new QueryFailedHandler(this.OnMessage));
        this.Subject().RemoveQueryStarted(new QueryStartedHandler(this.OnModeChanged));
        this.Subject().RemovePageLoaded(new PageLoadedHandler(this.OnResultChanged));
        this.Provider().RemovePageRequested(new RecentQueryHandler2(this.OnPageChanged));
        this.Provider().RemoveQueryRequested(new QueryRequestedHandler(this.OnModeSelected));
    }
}
