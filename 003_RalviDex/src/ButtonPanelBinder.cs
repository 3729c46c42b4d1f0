/// <summary>
/// Keeps a status view in step with its model: three model events update the button states, the
/// refreshing flag and the page list, while the view's three actions call Reset, Refresh and Start
/// on the model. A page selection in the view is copied into the model's Query, and a saved model
/// copies its Query back as the selected page title. OnReverting detaches the three model events
/// and the selection handler.
/// </summary>
internal class ButtonPanelBinder : WindowPresenterBase<IServerView2, IStatusView>, ICloseablePresenter<IServerView2, IStatusView>, IPairedSource<IServerView2, IStatusView>, IServerPresenter2
{
    public ButtonPanelBinder(IServerView2 subject, IStatusView provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject().TextEdited += OnNewRequested;
        Subject().TextSaved += OnDetailsRequested;
        Subject().TextLoaded += OnTextRequested;
        Provider().RefreshAction.AddChangeHandler(OnNewClicked);
        Provider().ExportAction.AddChangeHandler(OnEditClicked);
        Provider().CopyAction.AddChangeHandler(OnDeleteClicked);
        Provider().PageSelectionChanged += OnDetailsChanged;
    }

    private void OnDetailsChanged()
    {
        Subject().Query = Provider().SelectedPageTitle;
    }

    private void OnTextRequested()
    {
        UpdateButtons();
        Provider().SetRefreshing(false);
        Provider().LoadPages(Subject().Columns, Subject().Documents);
        Provider().ShowError(Subject().ConnectionString);
    }

    private void OnNewRequested()
    {
        UpdateButtons();
        // An edit starts a refresh and blanks the error text, and a later load or save ends it
        // again.
        Provider().SetRefreshing(true);
        Provider().ShowError(string.Empty);
    }

    private void OnDetailsRequested()
    {
        UpdateButtons();
        Provider().SetRefreshing(false);
        Provider().LoadPages(Subject().Columns, Subject().Documents);
        Provider().SelectedPageTitle = Subject().Query;
    }

    protected override void OnApplying()
    {
    }

    protected override void OnReverting()
    {
        Provider().PageSelectionChanged -= OnDetailsChanged;
        Subject().TextEdited -= OnNewRequested;
        Subject().TextSaved -= OnDetailsRequested;
        Subject().TextLoaded -= OnTextRequested;
    }

    private void UpdateButtons()
    {
        // UpdateButtons runs first in every model event handler, so the buttons match the model
        // before the view reloads.
        Provider().RefreshAction.SetEnabled(Subject().IsEmpty());
        Provider().ExportAction.SetEnabled(Subject().IsActive());
        Provider().CopyAction.SetEnabled(Subject().IsRunning());
    }

    private void OnNewClicked(IColumnView button)
    {
        Subject().Reset();
    }

    private void OnEditClicked(IColumnView button)
    {
        Subject().Refresh();
    }

    private void OnDeleteClicked(IColumnView button)
    {
        Subject().Start();
    }
}
