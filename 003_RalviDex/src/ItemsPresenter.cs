/*
 * Presents a stored file list. The model's status events drive the loading and display of file
 * entries, and five buttons plus a filter editor send actions back to the model. LoadAll is the
 * full refresh, used on Idle status and in OnApplying. It wraps every view update between Activate
 * and Deactivate, with Deactivate in finally so it also runs when an update throws. The Starting
 * and Running statuses use the same bracket for their partial updates, and UpdateCommands sets
 * each button's enabled state from one model capability test.
 */
using System;
using System.Collections;

class ItemsPresenter : WindowPresenterBase<IFileEntry, IRecordDocument>, ICloseablePresenter<IFileEntry, IRecordDocument>, IPairedSource<IFileEntry, IRecordDocument>, IItemsPresenter
{
    //Constructors

    public ItemsPresenter(IFileEntry subject, IRecordDocument provider, IBinder2 binder)
        : base(subject, provider, binder)
    {
        this.Subject().AddStatusChanged(new FileListChangedHandler(this.OnStatusChanged));
        this.Provider().AddDocumentSaved(new ActionRequestedHandler(this.OnViewEvent));
        this.Provider().GetRefreshButton().AddChangeHandler(new ValueChangedCallback(this.OnRefresh));
        this.Provider().GetSaveButton().AddChangeHandler(new ValueChangedCallback(this.OnStart));
        this.Provider().GetCancelButton().AddChangeHandler(new ValueChangedCallback(this.OnPause));
        this.Provider().GetPreviousButton().AddChangeHandler(new ValueChangedCallback(this.OnResume));
        this.Provider().GetNextButton().AddChangeHandler(new ValueChangedCallback(this.OnStop));
        this.Provider().GetFormatBinding().AddValueChanged(new ValueChangedHandler2<string>(this.OnFilterChanged));
    }

    //Private methods

    private void OnViewEvent(EventKind eventType)
    {
        switch (eventType)
        {
            case EventKind.Connected:
                {
                    // The view's document text becomes the model's selected file, and then the
                    // buttons are re-evaluated for the new selection.
                    this.Subject().SetSelectedFile(this.Provider().GetDocumentText());
                    this.UpdateCommands();

                    return;
                }
        }
        // Any view event other than the selection change (Connected) throws.
        throw new ArgumentOutOfRangeException("eventType");
    }

    private void OnStatusChanged(FileListEventArgs args)
    {
        StatusCode status = args.Status();
        switch (status)
        {
            case StatusCode.Idle:
                this.LoadAll();
                return;
            case StatusCode.Starting:
                {
                    // Starting passes only each entry's Id to the view, while Running passes six
                    // fields per entry.
                    this.Provider().Activate();
                    try
                    {
                        // This needs every item in Entries() to be a StoredFileEntry, because the
                        // foreach cast throws on any other type.
                        foreach (StoredFileEntry entry in args.Entries())
                            this.Provider().ShowError(entry.Id());
                    }
                    finally
                    {
                        this.Provider().Deactivate();
                    }
                    // In this case UpdateCommands runs after Deactivate, outside the bracket.
                    // Running calls it inside the try.
                    this.UpdateCommands();

                    return;
                }
            case StatusCode.Running:
                {
                    this.Provider().Activate();
                    try
                    {
                        // The length is narrowed to int for the view.
                        foreach (StoredFileEntry entry in args.Entries())
                            this.Provider().Load(entry.Id(), entry.FileName(), entry.UploadDate(), entry.ContentType(), (int)entry.Length(), entry.Document());
                        this.UpdateCommands();
                    }
                    finally
                    {
                        this.Provider().Deactivate();
                    }

                    return;
                }
            case StatusCode.Pausing:
                {
                    // Pausing copies the model's selected file into the view's document text, the
                    // reverse of the Connected view event.
                    this.Provider().SetDocumentText(this.Subject().GetSelectedFile());
                    this.UpdateCommands();

                    return;
                }
            // Paused and Stopped only reload the recent filter list of the filter editor. The entries
            // and commands stay as they are.
            case StatusCode.Paused:
            case StatusCode.Stopped:
                {
                    this.Provider().GetFormatBinding().SetItems(this.Subject().GetRecentFilters());

                    return;
                }
        }
        // Any status without a case above throws.
        throw new ArgumentOutOfRangeException();
    }

    private void LoadAll()
    {
        this.Provider().Activate();
        try
        {
            // The recent filters are set before the current filter value, so that value can be
            // matched among the editor's items.
            this.Provider().GetFormatBinding().SetItems(this.Subject().GetRecentFilters());
            this.Provider().GetFormatBinding().SetValue(this.Subject().GetFilter());
            this.Provider().Reset();

            // Reset runs before this enumeration, so the view is emptied before it is refilled.
            // Every entry must be a StoredFileEntry, as in OnStatusChanged.
            IEnumerable entries = this.Subject().Entries();
            foreach (StoredFileEntry entry in entries)
                this.Provider().Load(entry.Id(), entry.FileName(), entry.UploadDate(), entry.ContentType(), (int)entry.Length(), entry.Document());

            this.Provider().SetDocumentText(this.Subject().GetSelectedFile());
            this.UpdateCommands();
        }
        finally
        {

            this.Provider().Deactivate();
        }
    }

    private void UpdateCommands()
    {
        // The refresh, upload, delete, open and download capabilities set the refresh, save,
        // cancel, previous and next buttons, in that order.
        this.Provider().GetRefreshButton().SetEnabled(this.Subject().CanRefresh());
        this.Provider().GetSaveButton().SetEnabled(this.Subject().CanUpload());
        this.Provider().GetCancelButton().SetEnabled(this.Subject().CanDelete());
        this.Provider().GetPreviousButton().SetEnabled(this.Subject().CanOpen());
        this.Provider().GetNextButton().SetEnabled(this.Subject().CanDownload());
    }

    //Protected methods

    protected override void OnApplying()
    {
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
        this.Subject().Upload();
    }

    private void OnPause(IColumnView command)
    {
        this.Subject().Delete();
    }

    private void OnResume(IColumnView command)
    {
        this.Subject().Open();
    }

    private void OnStop(IColumnView command)
    {
        this.Subject().Download();
    }

    private void OnFilterChanged(IValueChangedArgs<string> args)
    {
        // The new filter is read from the editor rather than from args, and Refresh then reloads
        // the model using it.
        this.Subject().SetFilter(this.Provider().GetFormatBinding().GetValue());
        this.Subject().Refresh();
    }
}
