using System;

/// <summary>
/// Connects a query run model to its results window: it binds the query, paging and commands, keeps
/// the display mode in step in both directions, and saves the panel sizes when the window closes.
/// </summary>
class EnumSelectionPresenter : WindowPresenterBase<IQueryPlan, IWorkspaceOptions>, ICloseablePresenter<IQueryPlan, IWorkspaceOptions>, IPairedSource<IQueryPlan, IWorkspaceOptions>, IEnumSelectionPresenter
{
    //Constructors

    public EnumSelectionPresenter(IQueryPlan subject, IWorkspaceOptions provider, IBinder2 binder)
        : base(subject, provider, binder)
    {
        this.Subject().AddCleared(new ClearedHandler(this.OnCleared));
        this.Subject().AddMessage(new MessageHandler(this.OnMessage));
        this.Subject().AddModeChanged(new ModeChangedHandler(this.OnModeChanged));
        this.Subject().AddResultChanged(new ResultChangedHandler(this.OnResultChanged));
        BindingExtensions.BindTo(this.Subject().RunCommand(), this.Provider().RunButton());
        BindingExtensions.BindTo(this.Subject().StopCommand(), this.Provider().StopButton());
        BindingExtensions2.BindIntegerEditor(this.Subject().PageSize(), this.Provider().PageSizeEditor());
        BindingExtensions.BindTo(this.Subject().NextCommand(), this.Provider().NextButton());
        BindingExtensions.BindTo(this.Subject().PreviousCommand(), this.Provider().PreviousButton());
        BindingExtensions2.BindLabelEditor(this.Subject().PageLabel(), this.Provider().PageLabel());
        BindingExtensions.BindTo(this.Subject().ExportCommand(), this.Provider().ExportButton());
        BindingExtensions.BindTo(this.Subject().CopyCommand(), this.Provider().CopyButton());
        BindingExtensions2.BindTextEditor(this.Subject().Query(), this.Provider().QueryEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Projection(), this.Provider().ProjectionEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Sort(), this.Provider().SortEditor());
        ModelViewBinder.CopyValues(this.Subject().Options(), this.Provider().OptionsEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Hint(), this.Provider().HintEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Comment(), this.Provider().CommentEditor());
        BindingExtensions2.BindTextEditor(this.Subject().MaxTime(), this.Provider().MaxTimeEditor());
        BindingExtensions.BindTo(this.Subject().ClearCommand(), this.Provider().ClearButton());
        BindingExtensions.BindTo(this.Subject().SaveCommand(), this.Provider().SaveButton());
        BindingExtensions2.BindLabelEditor(this.Subject().StatusLabel(), this.Provider().StatusLabel());
        this.Provider().AddPageChanged(new PageChangedHandler(this.OnPageChanged));
        this.Provider().AddModeSelected(new ModeSelectedHandler(this.OnModeSelected));
    }

    //Private methods

    private void OnModeChanged()
    {
        this.Provider().SetSelectedMode(ToViewMode(this.Subject().Mode()));
    }

    /// <summary>
    /// Only Tree and Text are mapped. Any other DisplayMode throws.
    /// </summary>
    private static ViewMode ToViewMode(DisplayMode mode)
    {
        switch (mode)
        {
            case DisplayMode.Tree:
                return ViewMode.Tree;
            case DisplayMode.Text:
                return ViewMode.Text;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// The message is appended, and then the whole message list is set from the model, so the view
    /// ends up matching the model's list.
    /// </summary>
    private void OnMessage(string message)
    {
        this.Provider().AppendMessage(message);
        this.Provider().SetMessages(this.Subject().Messages());
    }

    private void OnCleared()
    {
        this.Provider().ClearResults();
    }

    private void OnResultChanged()
    {
        this.Provider().SetResult(this.Subject().Result());
    }

    private void OnPageChanged(int page)
    {
        this.Subject().SetPage(page);
    }

    /// <summary>
    /// Maps the mode picked in the view back to the model. Any view mode other than Tree or Text
    /// throws.
    /// </summary>
    private void OnModeSelected()
    {
        switch (this.Provider().SelectedMode())
        {
            case ViewMode.Tree:
                this.Subject().SetMode(DisplayMode.Tree);
                return;
            case ViewMode.Text:
                this.Subject().SetMode(DisplayMode.Text);
                return;
        }
        throw new ArgumentOutOfRangeException();
    }

    //Protected Methods

    protected override void OnApplying()
    {
        // Panel sizes are restored from the model when the window is applied, and OnReverting
        // saves them back.
        this.Provider().SetQueryPanelHeight(this.Subject().QueryPanelHeight());
        this.Provider().SetResultsPanelWidth(this.Subject().ResultsPanelWidth());
        this.Provider().SetResult(this.Subject().Result());
        this.Provider().SetMessages(this.Subject().Messages());
        this.Provider().SetSelectedMode(ToViewMode(this.Subject().Mode()));
    }

    protected override void OnReverting()
    {
        // Sizes are read from the view before the handlers are removed, so the values saved are
        // the ones the window had when it closed.
        this.Subject().SetQueryPanelHeight(this.Provider().QueryPanelHeight());
        this.Subject().SetResultsPanelWidth(this.Provider().ResultsPanelWidth());
        this.Subject().RemoveCleared(new ClearedHandler(this.OnCleared));
        this.Subject().RemoveMessage(new MessageHandler(this.OnMessage));
        this.Subject().RemoveModeChanged(new ModeChangedHandler(this.OnModeChanged));
        this.Subject().RemoveResultChanged(new ResultChangedHandler(this.OnResultChanged));
        this.Provider().RemovePageChanged(new PageChangedHandler(this.OnPageChanged));
        this.Provider().RemoveModeSelected(new ModeSelectedHandler(this.OnModeSelected));
    }
}
