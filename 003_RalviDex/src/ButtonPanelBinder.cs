/// <summary>
/// Shows a selected item as editable text, read-only text or details, and runs create, edit or
/// delete when a button is deactivated.
/// </summary>
internal class ButtonPanelBinder : WindowPresenterBase<IServerView2, IStatusView>, ICloseablePresenter<IServerView2, IStatusView>, IPairedSource<IServerView2, IStatusView>, IServerPresenter2
{
    public ButtonPanelBinder(IServerView2 subject, IStatusView provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject().TextEdited += OnNewRequested;
        Subject().TextSaved += OnDetailsRequested;
        Subject().TextLoaded += OnTextRequested;
        // The button handlers are not removed in OnReverting, unlike the model and details
        // handlers.
        Provider().Outline.AddChangeHandler(OnNewClicked);
        Provider().Sections.AddChangeHandler(OnEditClicked);
        Provider().Summary.AddChangeHandler(OnDeleteClicked);
        Provider().FileSaved += OnDetailsChanged;
    }

    private void OnDetailsChanged()
    {
        Subject().Query = Provider().FileName;
    }

    /// <summary>
    /// Button states are refreshed first, and the text is read-only because it shows an existing
    /// item.
    /// </summary>
    private void OnTextRequested()
    {
        UpdateButtons();
        Provider().SetWrap(false);
        Provider().Import(Subject().Columns, Subject().Documents);
        Provider().SetTitle(Subject().ConnectionString);
    }

    private void OnNewRequested()
    {
        UpdateButtons();
        Provider().SetWrap(true);
        // A new item starts with empty, editable text and no header.
        Provider().SetTitle(string.Empty);
    }

    private void OnDetailsRequested()
    {
        UpdateButtons();
        Provider().SetWrap(false);
        Provider().Import(Subject().Columns, Subject().Documents);
        Provider().FileName = Subject().Query;
    }

    protected override void OnApplying()
    {
    }

    protected override void OnReverting()
    {
        Provider().FileSaved -= OnDetailsChanged;
        Subject().TextEdited -= OnNewRequested;
        Subject().TextSaved -= OnDetailsRequested;
        Subject().TextLoaded -= OnTextRequested;
    }

    /// <summary>
    /// The three buttons follow the model's permissions each time a view mode is entered.
    /// </summary>
    private void UpdateButtons()
    {
        Provider().Outline.SetEnabled(Subject().IsEmpty());
        Provider().Sections.SetEnabled(Subject().IsActive());
        Provider().Summary.SetEnabled(Subject().IsRunning());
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
