/*
 * Runs an aggregate query for one document entry asynchronously and keeps its inputs as observable
 * settings. CanAccess binds the entry and chooses a document, Reset subscribes to storage changes,
 * and two state notifiers call StartQuery and CancelQuery. The volatile isRunning and isCancelled
 * flags feed UpdateState, which every setting change handler calls. Execute tears everything down
 * and sets isDisposed, which stops a finishing run from raising QueryFinished or inserting its
 * result.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;

internal sealed class QueryRunner : CommandBase2, IDatabaseBrowser, IDataNode
{
    private IEditorState tabs;
    private IEditorState pages;
    private ObservableValues filter;
    private TextObservable label;
    /// <summary>
    /// These three options are kept mutually exclusive by their change handlers, though all three
    /// can be false at once.
    /// </summary>
    private BoolSetting firstPageOption;
    private BoolSetting footerText;
    private BoolSetting bodyText;
    private IntegerValue skipCount;
    private IDocumentEntry entry;
    private readonly IStorageService storage;
    private readonly ISchemaLookup lookup;
    private readonly ISettingsProvider settings;
    private readonly IRenameable2 renamer;
    private bool isDisposed;
    /// <summary>
    /// Written by StartQuery and CancelQuery and read by UpdateState and CanExecute; volatile so
    /// each read sees the latest write.
    /// </summary>
    private volatile bool isRunning;
    private volatile bool isCancelled;
    private CancellationTokenSource cancellation;

    /// <summary>
    /// Subscribed through AddItemHandler, AddSelectionHandler and AddCloseHandler respectively.
    /// </summary>
    private event ItemEventHandler QueryStarted;
    private event DiscardHandler QueryFinished;
    private event TextFlagHandler MessageLogged;

    public QueryRunner(IStorageService storage, ISchemaLookup lookup, ISettingsProvider settings, IRenameable2 renamer)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399421083));
        }

        if (lookup == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399421080));
        }

        if (settings == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399421069));
        }

        if (renamer == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399421818));
        }

        this.storage = storage;
        this.lookup = lookup;
        this.settings = settings;
        this.renamer = renamer;

        // The tabs notifier starts a query and the pages notifier cancels one.
        SetTabs(new StateNotifier(new PageEndHandler(StartQuery)));
        SetPages(new StateNotifier(new PageEndHandler(CancelQuery)));

        SetFilter(new ObservableValues(string.Empty));
        GetFilter().AddChangedHandler(new ValueChangedHandler<string>(OnFilterChanged));

        SetLabel2(new TextObservable(string.Empty));
        GetLabel2().AddChangedHandler(new ValueChangedHandler<string>(OnLabelChanged));

        SetSkipCount(new IntegerValue(1000));

        // Handlers attach after each initial value, so construction fires none of them; first page
        // on and the other two off already agree with the exclusivity rule.
        SetFirstPageOption(new BoolSetting(true));
        GetFirstPageOption().AddChangedHandler(new ValueChangedHandler<bool>(OnFirstPageOptionChanged));

        SetFooterText(new BoolSetting(false));
        GetFooterText().AddChangedHandler(new ValueChangedHandler<bool>(OnFooterTextChanged));

        SetBodyText(new BoolSetting(false));
        GetBodyText().AddChangedHandler(new ValueChangedHandler<bool>(OnBodyTextChanged));
    }

    /// <summary>
    /// Lists the entry's document names in the filter, then picks one: an empty name takes the
    /// first document's tooltip if any documents exist, and a non-empty name is kept only when a
    /// document has it, otherwise the filter is cleared. An empty name with no documents leaves the
    /// filter unchanged. Returns true whenever it does not throw.
    /// </summary>
    public bool CanAccess(IDocumentEntry entry, string name)
    {
        this.entry = entry ?? throw new ArgumentNullException(StringLookup.GetString(-1399421815));

        if (name == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399421796));
        }

        GetFilter().SetValues(this.entry.GetDocuments().GetNames().ToArray());

        if (name == string.Empty && this.entry.GetDocuments().GetCount() != 0)
        {
            GetFilter().SetValue(this.entry.GetDocuments()[0].GetTooltip());
        }
        else if (name != string.Empty)
        {
            GetFilter().SetValue(this.entry.GetDocuments().FindByName(name) != null ? name : string.Empty);
        }

        // With no filter text, the label gets a name that the document collection generates as
        // unique from the filter value.
        if (!GetFilter().HasText())
        {
            GetLabel2().SetValue(this.entry.GetDocuments().GenerateUniqueName(GetFilter().GetValue(), true));
        }

        Reset();
        return true;
    }

    /// <summary>
    /// Needs entry set, since UpdateTitle reads its tooltip, so CanAccess must run first; Execute
    /// removes the storage subscription added here.
    /// </summary>
    public override void Reset()
    {
        storage.AddChangedHandler(new EntryCallback(OnEntryChanged));
        UpdateTitle();
        UpdateState();
        base.Reset();
    }

    private async void StartQuery()
    {
        // UpdateState runs before QueryStarted fires, so with isRunning set every input is already
        // disabled and the cancel notifier is locked and selected.
        isRunning = true;
        isCancelled = false;
        string error = string.Empty;
        IUserEditor result = null;
        UpdateState();
        QueryStarted?.Invoke();
        cancellation = new CancellationTokenSource();

        try
        {
            Log(StringLookup.GetString(-1399421183), false);

            var runner = new AggregateRunner(entry, GetFilter().GetValue(), GetLabel2().GetValue());

            // Paging: first page when that option is on; otherwise a skip of skipCount (1000 by
            // default) with footerText on, a skip of 0 with bodyText on, and no skip call when
            // neither is on.
            if (GetFirstPageOption().GetValue())
            {
                runner.SetFirstPage(true);
            }
            else
            {
                runner.SetFirstPage(false);

                if (GetFooterText().GetValue())
                    runner.SetSkip(GetSkipCount().GetValue());
                else if (GetBodyText().GetValue())
                    runner.SetSkip(0);
            }

            runner.AddProgress(new NameCallback(OnProgress));
            result = await runner.RunAsync(cancellation.Token);
            Log(StringLookup.GetString(-1399421157), false);
        }
        catch (OperationCanceledException)
        {
            // Cancellation gets a fixed message and an AggregateException is turned into text by
            // the helper; the general catch has to come last so these two stay reachable.
            error = StringLookup.GetString(-1399421117);
        }
        catch (AggregateException ex)
        {
            error = ProcessHelper.GetAggregateText(ex);
        }
        catch (Exception ex)
        {
            error = ex.Message;
        }
        finally
        {
            isRunning = false;
            cancellation = null;

            // After Execute has run, neither the error log, nor QueryFinished, nor UpdateState
            // happens.
            if (!isDisposed)
            {
                if (error != string.Empty)
                {
                    Log(error, true);
                }

                QueryFinished?.Invoke();
                UpdateState();
            }
        }

        // Result is still null after any failure, so only a completed run on a runner that has not
        // been torn down inserts it; exceptions from InsertNode are discarded.
        if (!isDisposed && result != null)
        {
            try
            {
                storage.InsertNode(entry, result);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Without a running query the token source is null, so the call only sets isCancelled and
    /// logs; the next StartQuery clears the flag.
    /// </summary>
    private void CancelQuery()
    {
        isCancelled = true;
        UpdateState();
        Log(StringLookup.GetString(-1399421785), false);

        if (cancellation == null)
        {
            return;
        }

        cancellation.Cancel();
    }

    private void Log(string message, bool isError)
    {
        // Uses local time with a format from the lookup; MessageLogged receives the timestamp, a
        // separator, the message and a suffix, together with the error flag.
        string time = DateTime.Now.ToString(StringLookup.GetString(-1399421774));
        MessageLogged?.Invoke(time + StringLookup.GetString(-1399421740) + message + StringLookup.GetString(-1399676686), isError);
    }

    /// <summary>
    /// True when idle or already cancelled. During an active run it returns false unless the lookup
    /// reports a fixed key as active, in which case it cancels the run and returns true.
    /// </summary>
    protected override bool CanExecute()
    {
        if (!isRunning || isCancelled)
        {
            return true;
        }

        if (!lookup.IsActive(StringLookup.GetString(-1399421731)))
        {
            return false;
        }

        CancelQuery();
        return true;
    }

    /// <summary>
    /// Removing a new EntryCallback matches the one added in Reset, because delegates for the same
    /// method and target compare equal; the settings and both notifiers are deactivated afterwards.
    /// </summary>
    protected override void Execute()
    {
        isDisposed = true;
        storage.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
        GetTabs().Deactivate();
        GetPages().Deactivate();
        GetFilter().Deactivate();
        GetLabel2().Deactivate();
        GetFirstPageOption().Deactivate();
        GetFooterText().Deactivate();
        GetBodyText().Deactivate();
        GetSkipCount().Deactivate();
        QueryStarted = null;
        QueryFinished = null;
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    private void UpdateTitle()
    {
        SetText(entry.GetTooltip() + StringLookup.GetString(-1399421908));
    }

    /// <summary>
    /// Inputs are editable only while idle, and skipCount only when footerText is also on. The
    /// start notifier is locked while idle with neither filter nor label reporting text; the cancel
    /// notifier is locked during a run that is not cancelled.
    /// </summary>
    private void UpdateState()
    {
        GetFilter().SetEnabled(!isRunning);
        GetLabel2().SetEnabled(!isRunning);
        GetFirstPageOption().SetEnabled(!isRunning);
        GetFooterText().SetEnabled(!isRunning);
        GetBodyText().SetEnabled(!isRunning);
        GetSkipCount().SetEnabled(!isRunning && GetFooterText().GetValue());
        GetTabs().SetLocked(!isRunning && !GetFilter().HasText() && !GetLabel2().HasText());
        GetPages().SetLocked(isRunning && !isCancelled);
        GetPages().SetSelected(isRunning);
    }

    /// <summary>
    /// Only the exact entry object bound by CanAccess counts; if it loses privilege or is removed,
    /// any run is cancelled and Deactivate is called.
    /// </summary>
    private void OnEntryChanged(INodeBase node, ChangeKind kind)
    {
        if (ReferenceEquals(node, entry))
        {
            if (!entry.IsPrivileged() || kind == ChangeKind.Removed)
            {
                CancelQuery();
                Deactivate();
            }
        }
    }

    public override Color? GetColor()
    {
        return entry.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return entry;
    }

    public IEditorState GetTabs()
    {
        return tabs;
    }

    private void SetTabs(IEditorState value)
    {
        tabs = value;
    }

    public IEditorState GetPages()
    {
        return pages;
    }

    private void SetPages(IEditorState value)
    {
        pages = value;
    }

    public ObservableValues GetFilter()
    {
        return filter;
    }

    private void SetFilter(ObservableValues value)
    {
        filter = value;
    }

    public TextObservable GetLabel2()
    {
        return label;
    }

    private void SetLabel2(TextObservable value)
    {
        label = value;
    }

    public BoolSetting GetFirstPageOption()
    {
        return firstPageOption;
    }

    private void SetFirstPageOption(BoolSetting value)
    {
        firstPageOption = value;
    }

    public BoolSetting GetFooterText()
    {
        return footerText;
    }

    private void SetFooterText(BoolSetting value)
    {
        footerText = value;
    }

    public BoolSetting GetBodyText()
    {
        return bodyText;
    }

    private void SetBodyText(BoolSetting value)
    {
        bodyText = value;
    }

    public IntegerValue GetSkipCount()
    {
        return skipCount;
    }

    private void SetSkipCount(IntegerValue value)
    {
        skipCount = value;
    }

    public void AddItemHandler(ItemEventHandler handler)
    {
        QueryStarted += handler;
    }

    public void RemoveItemHandler(ItemEventHandler handler)
    {
        QueryStarted -= handler;
    }

    public void AddSelectionHandler(DiscardHandler handler)
    {
        QueryFinished += handler;
    }

    public void RemoveSelectionHandler(DiscardHandler handler)
    {
        QueryFinished -= handler;
    }

    public void AddCloseHandler(TextFlagHandler handler)
    {
        MessageLogged += handler;
    }

    public void RemoveCloseHandler(TextFlagHandler handler)
    {
        MessageLogged -= handler;
    }

    private void OnFilterChanged(string value)
    {
        UpdateState();
    }

    private void OnLabelChanged(string value)
    {
        UpdateState();
    }

    /// <summary>
    /// Turning an option on clears the other two; their handlers then receive false and only
    /// refresh state, so the change does not cascade further.
    /// </summary>
    private void OnFirstPageOptionChanged(bool value)
    {
        if (value)
        {
            GetFooterText().SetValue(false);
            GetBodyText().SetValue(false);
        }

        UpdateState();
    }

    private void OnFooterTextChanged(bool value)
    {
        if (value)
        {
            GetFirstPageOption().SetValue(false);
            GetBodyText().SetValue(false);
        }

        UpdateState();
    }

    private void OnBodyTextChanged(bool value)
    {
        if (value)
        {
            GetFirstPageOption().SetValue(false);
            GetFooterText().SetValue(false);
        }

        UpdateState();
    }

    private void OnProgress(string message)
    {
        Log(message, false);
    }
}
