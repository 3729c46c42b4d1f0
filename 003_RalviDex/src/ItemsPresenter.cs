using System;
using System.Collections;

/// <summary>
/// Connects an operation list model to its window: it adds and removes entries as the status
/// changes, keeps the filter editor in step, and enables each command from the model's Can* checks.
/// </summary>
class ItemsPresenter : WindowPresenterBase<IFileEntry, IRecordDocument>, ICloseablePresenter<IFileEntry, IRecordDocument>, IPairedSource<IFileEntry, IRecordDocument>, IItemsPresenter
{
    //Constructors

    public ItemsPresenter(IFileEntry subject, IRecordDocument provider, IBinder2 binder)
        : base(subject, provider, binder)
    {
        this.Subject().AddStatusChanged(new StatusHandler(this.OnStatusChanged));
        this.Provider().AddViewEvent(new ViewEventHandler(this.OnViewEvent));
        // The command handlers are registered on deactivation, so each action runs when the
        // command is released.
        this.Provider().RefreshCommand().AddDeactivatedHandler(new ValueChangedCallback(this.OnRefresh));
        this.Provider().StartCommand().AddDeactivatedHandler(new ValueChangedCallback(this.OnStart));
        this.Provider().PauseCommand().AddDeactivatedHandler(new ValueChangedCallback(this.OnPause));
        this.Provider().ResumeCommand().AddDeactivatedHandler(new ValueChangedCallback(this.OnResume));
        this.Provider().StopCommand().AddDeactivatedHandler(new ValueChangedCallback(this.OnStop));
        this.Provider().FilterEditor().AddValueChanged(new ValueChangedHandler2<string>(this.OnFilterChanged));
    }

    //Private methods

    private void OnViewEvent(ViewEventKind eventType)
    {
        switch (eventType)
        {
            // The model is updated with the view's selection first, so UpdateCommands reads the
            // Can* checks that apply to the new selection.
            case ViewEventKind.SelectionChanged:
                {
                    this.Subject().SetSelectedEntry(this.Provider().SelectedEntry());
                    this.UpdateCommands();

                    return;
                }
        }
        // Any view event other than SelectionChanged throws.
        throw new ArgumentOutOfRangeException("eventType");
    }

    private void OnStatusChanged(StatusEventArgs args)
    {
        StatusCode status = args.Status();
        switch (status)
        {
            // Idle rebuilds the whole view from the model, not only the entries carried by the
            // event.
            case StatusCode.Idle:
                this.LoadAll();
                return;
            // Starting removes the event's entries by id inside one BeginUpdate/EndUpdate pair,
            // and finally closes that pair even when a removal throws.
            case StatusCode.Starting:
                {
                    this.Provider().BeginUpdate();
                    try
                    {
                        // This needs every item in Entries() to be an OperationEntry, because the
                        // foreach cast throws on any other type.
                        foreach (OperationEntry entry in args.Entries())
                            this.Provider().RemoveEntry(entry.Id());
                    }
                    finally
                    {
                        this.Provider().EndUpdate();
                    }
                    this.UpdateCommands();

                    return;
                }
            case StatusCode.Running:
                {
                    this.Provider().BeginUpdate();
                    try
                    {
                        // Duration is narrowed to int for the view, so a fractional duration drops
                        // its fractional part, for example 12.9 becomes 12.
                        foreach (OperationEntry entry in args.Entries())
                            this.Provider().AddEntry(entry.Id(), entry.Operation(), entry.Namespace(), entry.Client(), (int)entry.Duration(), entry.Details());
                        this.UpdateCommands();
                    }
                    finally
                    {
                        this.Provider().EndUpdate();
                    }

                    return;
                }
            // Pausing adds and removes no entries. It only moves the current-entry marker and
            // refreshes the commands.
            case StatusCode.Pausing:
                {
                    this.Provider().SetCurrentEntry(this.Subject().CurrentEntry());
                    this.UpdateCommands();

                    return;
                }
            // Paused and Stopped change only whether the filter editor can be edited. The entries
            // and commands stay as they are.
            case StatusCode.Paused:
            case StatusCode.Stopped:
                {
                    this.Provider().FilterEditor().SetEnabled(this.Subject().IsEditable());

                    return;
                }
        }
        // Any status without a case above throws, so a new StatusCode value needs a case here.
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Clears the view and refills it from the model inside one update block, then sets the current
    /// entry and the commands after the rows exist.
    /// </summary>
    private void LoadAll()
    {
        this.Provider().BeginUpdate();
        try
        {
            this.Provider().FilterEditor().SetEnabled(this.Subject().IsEditable());
            this.Provider().FilterEditor().SetValue(this.Subject().Filter());
            // The view is cleared before the rows are added, so reloading never leaves an entry
            // listed twice.
            this.Provider().ClearEntries();

            IEnumerable entries = this.Subject().Entries();
            foreach (OperationEntry entry in entries)
                this.Provider().AddEntry(entry.Id(), entry.Operation(), entry.Namespace(), entry.Client(), (int)entry.Duration(), entry.Details());

            this.Provider().SetCurrentEntry(this.Subject().CurrentEntry());
            this.UpdateCommands();
        }
        finally
        {

            this.Provider().EndUpdate();
        }
    }

    private void UpdateCommands()
    {
        this.Provider().RefreshCommand().SetEnabled(this.Subject().CanRefresh());
        this.Provider().StartCommand().SetEnabled(this.Subject().CanStart());
        this.Provider().PauseCommand().SetEnabled(this.Subject().CanPause());
        this.Provider().ResumeCommand().SetEnabled(this.Subject().CanResume());
        this.Provider().StopCommand().SetEnabled(this.Subject().CanStop());
    }

    //Protected methods

    protected override void OnApplying()
    {
        // Each time the window is applied, the view is rebuilt from the model.
        this.LoadAll();
    }

    protected override void OnReverting()
    {
    }

    private void OnRefresh(IColumnView command)
    {
        this.Subject().Refresh();
    }

    private void OnStart(IColumnView command)
    {
        this.Subject().Start();
    }

    private void OnPause(IColumnView command)
    {
        this.Subject().Pause();
    }

    private void OnResume(IColumnView command)
    {
        this.Subject().Resume();
    }

    private void OnStop(IColumnView command)
    {
        this.Subject().Stop();
    }

    /// <summary>
    /// Every change to the filter is written to the model and followed straight away by a refresh,
    /// so the list always matches the filter text.
    /// </summary>
    private void OnFilterChanged(IValueChangedArgs<string> args)
    {
        this.Subject().SetFilter(this.Provider().FilterEditor().Value());
        this.Subject().Refresh();
    }
}
