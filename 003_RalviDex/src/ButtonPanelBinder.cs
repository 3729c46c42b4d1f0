/// <summary>
/// Shows a selected item as editable text, read-only text or details, and runs create, edit or
/// delete when a button is deactivated.
/// </summary>
internal class ButtonPanelBinder : WindowPresenterBase<IServerView2, IStatusView>, ICloseablePresenter<IServerView2, IStatusView>, IPairedSource<IServerView2, IStatusView>, IServerPresenter2
{
    public ButtonPanelBinder(IServerView2 subject, IStatusView provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject().AddNewRequested((ClickHandler)OnNewRequested);
        Subject().AddDetailsRequested((ClickHandler)OnDetailsRequested);
        Subject().AddTextRequested((ClickHandler)OnTextRequested);
        // The button handlers are not removed in OnReverting, unlike the model and details
        // handlers.
        Provider().NewButton.AddDeactivatedHandler(OnNewClicked);
        Provider().EditButton.AddDeactivatedHandler(OnEditClicked);
        Provider().DeleteButton.AddDeactivatedHandler(OnDeleteClicked);
        Provider().AddDetailsChanged((DetailsChangedHandler)OnDetailsChanged);
    }

    private void OnDetailsChanged()
    {
        Subject().UpdateDetails(Provider().Details);
    }

    /// <summary>
    /// Button states are refreshed first, and the text is read-only because it shows an existing
    /// item.
    /// </summary>
    private void OnTextRequested()
    {
        UpdateButtons();
        Provider().SetEditable(false);
        Provider().SetHeader(Subject().CurrentName, Subject().CurrentKind);
        Provider().SetText(Subject().CurrentText);
    }

    private void OnNewRequested()
    {
        UpdateButtons();
        Provider().SetEditable(true);
        // A new item starts with empty, editable text and no header.
        Provider().SetText(string.Empty);
    }

    private void OnDetailsRequested()
    {
        UpdateButtons();
        Provider().SetEditable(false);
        Provider().SetHeader(Subject().CurrentName, Subject().CurrentKind);
        Provider().ShowDetails(Subject().CurrentDetails);
    }

    protected override void OnApplying()
    {
    }

    protected override void OnReverting()
    {
        Provider().RemoveDetailsChanged((DetailsChangedHandler)OnDetailsChanged);
        Subject().RemoveNewRequested((ClickHandler)OnNewRequested);
        Subject().RemoveDetailsRequested((ClickHandler)OnDetailsRequested);
        Subject().RemoveTextRequested((ClickHandler)OnTextRequested);
    }

    /// <summary>
    /// The three buttons follow the model's permissions each time a view mode is entered.
    /// </summary>
    private void UpdateButtons()
    {
        Provider().NewButton.Enabled = Subject().CanCreate;
        Provider().EditButton.Enabled = Subject().CanEdit;
        Provider().DeleteButton.Enabled = Subject().CanRemove;
    }

    private void OnNewClicked(IColumnView button)
    {
        Subject().Create();
    }

    private void OnEditClicked(IColumnView button)
    {
        Subject().Edit();
    }

    private void OnDeleteClicked(IColumnView button)
    {
        Subject().Remove();
    }
}
