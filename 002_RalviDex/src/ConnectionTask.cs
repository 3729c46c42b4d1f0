/*
 * Collects the fields for a new server connection, stores it as a record in a user store on apply,
 * and selects the node it produced. Attach must run before ApplyChanges because it supplies the
 * store, fills in a default host and port 27017, and sets the initial apply state. Change handlers
 * on the host, port, label and offset flag re-run UpdateState. UpdateState locks the apply action
 * while the host is empty and enables the offset field only when its flag is set.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Defines a new server connection.
/// </summary>
internal sealed class ConnectionTask : StatefulBase, IConnectionItem, IPageActions
{
    #region Fields

    private TextObservable ConnectionName;
    private TextObservable HostName;
    private IntegerValue Port;
    private BoolSetting UseOffset;
    private IntegerValue Offset;
    private TextObservable Label;
    private readonly IStorageService StorageService;
    private readonly IDocumentCollectionEditor CollectionEditor;
    private readonly IErrorLogger2 ErrorLogger;
    private IUserStore UserStore;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes instance.
    /// </summary>
    public ConnectionTask(IStorageService storageService, IDocumentCollectionEditor collectionEditor, IErrorLogger2 errorLogger)
    {
        if (storageService == null) throw new ArgumentNullException(StringLookup.GetString(-1399417858));
        if (collectionEditor == null) throw new ArgumentNullException(StringLookup.GetString(-1399418111));
        if (errorLogger == null) throw new ArgumentNullException(StringLookup.GetString(-1399418092));

        StorageService = storageService;
        CollectionEditor = collectionEditor;
        ErrorLogger = errorLogger;

        ConnectionName = new TextObservable();
        Label = new TextObservable();
        // Handlers are attached here, before Attach writes the defaults, so those writes also run
        // UpdateState.
        Label.AddChangedHandler(new ValueChangedHandler<string>(OnLabelChanged));
        HostName = new TextObservable();
        HostName.AddChangedHandler(new ValueChangedHandler<string>(OnHostNameChanged));
        Port = new IntegerValue();
        Port.AddChangedHandler(new ValueChangedHandler<int>(OnPortChanged));
        UseOffset = new BoolSetting(false);
        UseOffset.AddChangedHandler(new ValueChangedHandler<bool>(OnUseOffsetChanged));
        Offset = new IntegerValue(0);
    }

    #endregion

    #region Properties

    public IEnumerable<string> GetNames()
    {
        return StorageService.Host().GetRecentHosts();
    }

    public TextObservable GetConnectionName()
    {
        return ConnectionName;
    }

    public TextObservable GetThirdBox()
    {
        return HostName;
    }

    public IntegerValue GetPort()
    {
        return Port;
    }

    public BoolSetting GetFirstLabelText()
    {
        return UseOffset;
    }

    public IntegerValue GetSecondMenu()
    {
        return Offset;
    }

    public TextObservable GetSecondBox()
    {
        return Label;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Sets the store that receives the connection.
    /// </summary>
    public void Attach(IUserStore userStore)
    {
        if (userStore == null) throw new ArgumentNullException(StringLookup.GetString(-1399418081));

        UserStore = userStore;
        HostName.SetValue(StringLookup.GetString(-1399679682));
        Port.SetValue(27017);
        UpdateState();
        NotifyIfReady();
    }

    public override void ApplyChanges()
    {
        // Declared outside the first try so the second block can compare against it. The second
        // block is only reached when the first one finished, so record is always assigned there.
        SnapshotRecord record;
        try
        {
            StorageService.Host().AddRecentHost(HostName.GetValue());
            record = new SnapshotRecord(ConnectionName.GetValue(), Label.GetValue(), HostName.GetValue(), Port.GetValue());
            // The offset is written only when its flag is set; otherwise the Offset value is
            // ignored.
            if (UseOffset.GetValue())
            {
                record.SetOffset(Offset.GetValue());
            }
            UserStore.Add(record);
        }
        catch (Exception ex)
        {
            // Returning here skips both the second block and CompleteLoad.
            ErrorLogger.ShowError(ex);
            return;
        }

        try
        {
            ICollection<Change> changes = UserStore.GetAllDocuments();
            ((INodeView)StorageService).ApplyChanges(changes);
            // Selection only happens when exactly one change came back. The Added change is
            // matched by comparing its context description with the record's, and the last match
            // wins. With zero or two or more changes, nothing is selected.
            if (changes.Count == 1)
            {
                INodeBase addedNode = null;
                foreach (Change change in changes)
                {
                    if (change.GetKind() == ChangeKind.Added
                     && ((ISessionContext)change.GetNode()).GetContext2().Describe() == record.Describe())
                    {
                        addedNode = change.GetNode();
                    }
                }
                if (addedNode != null)
                {
                    CollectionEditor.SetDocumentSelected(addedNode, true);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors from applying or selecting are reported, but CompleteLoad below still runs
            // because the record was already added.
            ErrorLogger.ShowError(ex);
        }

        CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    private void UpdateState()
    {
        // SetLocked gets true while HostName has no text; for example, clearing the host field
        // passes true. The label and port values don't affect it.
        GetApplyState().SetLocked(!HostName.HasText());
        Offset.SetEnabled(UseOffset.GetValue());
    }

    private void OnLabelChanged(string value)
    {
        UpdateState();
    }

    private void OnHostNameChanged(string value)
    {
        UpdateState();
    }

    private void OnPortChanged(int value)
    {
        UpdateState();
    }

    private void OnUseOffsetChanged(bool value)
    {
        UpdateState();
    }

    #endregion
}
