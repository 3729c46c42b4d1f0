/*
 * Drives a monitored run whose output lines are parsed into ConnectionCredentials rows, filtered
 * and published to listeners. Four observable values back the view: a count loaded from and saved
 * to the profile settings, a boolean flag, a selectable name list built from the user store, and a
 * status text. EnsureFileExists prepares a fresh parser and clears the rows before the base starts
 * the run. AddOutputLine then replaces the rows whenever a line parses and passes every other line
 * to the base. OnStarting and ShouldContinue let exactly one pass through per start.
 */
using System.Linq;

internal sealed class DocumentListController : LogMonitorBase, IItemListView, IPageCollectionView, IDataNode
{
    private readonly IntegerValue documentSource;

    private readonly BoolSetting documentPath;

    private readonly ObservableValues documentMeta;

    private readonly TextObservable documentValue;

    /// <summary>
    /// Listeners that are notified each time the rows are cleared or replaced; they are changed
    /// only through the lock-free Add and Remove methods below.
    /// </summary>
    private StartHandler2 documentHandler;

    private bool started;

    private ColumnRowParser parser;

    private readonly System.Collections.Generic.List<ConnectionCredentials> items;

    private readonly ISettingsProvider settings;

    private readonly IRenameable2 renamer;

    public DocumentListController(IStorageService host, IPageTextWriter writer, IErrorLogger2 logger, ISettingsProvider settings, IRenameable2 renamer) : base(host, writer, logger)
    {
        if (settings == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399398322));
        }

        if (renamer == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399398319));
        }

        this.settings = settings;
        this.renamer = renamer;
        documentSource = new IntegerValue();
        documentPath = new BoolSetting();
        GetDocumentPath().AddChangedHandler(OnDocumentPathChanged);
        documentMeta = new ObservableValues(string.Empty);
        documentValue = new TextObservable();
        items = new System.Collections.Generic.List<ConnectionCredentials>();
    }

    public override void Reset()
    {
        // Loads the count from the profile settings, the same value that Execute writes back.
        GetDocumentSource().SetValue(Host().Host().GetProfileSettings().GetSessionCount());

        // Uses BaseDocument when it is present and otherwise the active document's cluster
        // settings.
        IUserStore userStore = BaseDocument() ?? ActiveDocument().GetClusterSettings();

        // The list always starts with one fixed entry, which is also selected, ahead of the user
        // names. Selecting it disables the host filter in AddOutputLine.
        System.Collections.Generic.List<string> names = new[]
        {
            StringLookup.GetString(-1399398300)
        }.ToList();

        names.AddRange(userStore.GetUsers().GetNames());
        GetDocumentMeta().SetValues(names.ToArray());
        GetDocumentMeta().SetValue(StringLookup.GetString(-1399398300));

        base.Reset();
        GetFirstCursor().Reset();
    }

    protected override void UpdateState()
    {
        base.UpdateState();

        GetDocumentPath().SetEnabled(GetFirstCursor().IsEnabled());
        GetDocumentSource().SetEnabled(GetFirstCursor().IsEnabled());
        // The name list is editable only while the flag is off, because when the flag is on
        // AddOutputLine keeps every row regardless of the selection.
        GetDocumentMeta().SetEnabled(GetFirstCursor().IsEnabled() && !GetDocumentPath().GetValue());
    }

    protected override bool EnsureFileExists()
    {
        // When the settings report enabled, a message is passed to the renamer and false is
        // returned, so no parser is created and the run does not start.
        if (settings.IsEnabled())
        {
            renamer.__nefa8342a55e4b7094c89ba01(StringLookup.GetString(-1399398283));

            return false;
        }

        // A new parser built from the current flag, together with cleared rows and a notification,
        // means every run starts from an empty list.
        parser = new ColumnRowParser(GetDocumentPath().GetValue());
        items.Clear();
        documentHandler?.Invoke();
        GetDocumentValue().SetValue($"{StringLookup.GetString(-1399398004)}{GetDocumentSource().GetValue()}{StringLookup.GetString(-1399397975)}");

        return base.EnsureFileExists();
    }

    protected override void OnStarting()
    {
        started = false;
    }

    protected override bool ShouldContinue()
    {
        // Returns true on the first call after OnStarting and false afterwards, which limits each
        // start to a single pass.
        if (started)
        {
            return false;
        }

        started = true;

        return true;
    }

    protected override string GetFileName()
    {
        return StringLookup.GetString(-1399711529);
    }

    protected override string GetDirectory()
    {
        return Host().Host().GetProfileSettings().GetTertiaryPath();
    }

    protected override void SetDirectory(string directory)
    {
        Host().Host().GetProfileSettings().SetTertiaryPath(directory);
    }

    protected override string GetArguments()
    {
        var builder = new System.Text.StringBuilder();
        // Argument order is the count with a suffix, then the base description, then an extra
        // fragment only when the flag is on.
        builder.Append($"{GetDocumentSource().GetValue()}{StringLookup.GetString(-1399676288)}");
        AppendDescription(builder);

        if (GetDocumentPath().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397955));
        }

        return builder.ToString();
    }

    protected override bool CanExecute()
    {
        return true;
    }

    protected override void Execute()
    {
        base.Execute();

        // Persists the count after the base run, so the next Reset starts from it.
        Host().Host().GetProfileSettings().SetSessionCount(GetDocumentSource().GetValue());
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    protected override void AddOutputLine(string line)
    {
        // Only lines that parse into a non-null row list replace the rows; every other line goes
        // to the base log handling.
        if (parser.TryParseLine(line, out System.Collections.Generic.List<ConnectionCredentials> rows) && rows != null)
        {
            items.Clear();

            foreach (ConnectionCredentials row in rows)
            {
                // A row is kept if the flag is on, if the fixed first entry is selected, or if its
                // host starts with the selected name plus a separator.
                if (GetDocumentPath().GetValue() || documentMeta.GetValue() == StringLookup.GetString(-1399398300) || row.GetHost().StartsWith($"{documentMeta.GetValue()}{StringLookup.GetString(-1399670158)}"))
                {
                    items.Add(row);
                }
            }

            documentHandler?.Invoke();

            // The status text shows a prefix plus the parser's current name, or is empty when that
            // name is empty.
            GetDocumentValue().SetValue(parser.GetCurrentName() != string.Empty ? StringLookup.GetString(-1399397940) + parser.GetCurrentName() : string.Empty);
        }
        else
        {
            base.AddOutputLine(line);
        }
    }

    public IntegerValue GetDocumentSource()
    {
        return documentSource;
    }

    public BoolSetting GetDocumentPath()
    {
        return documentPath;
    }

    public ObservableValues GetDocumentMeta()
    {
        return documentMeta;
    }

    public TextObservable GetDocumentValue()
    {
        return documentValue;
    }

    public System.Collections.Generic.IEnumerable<ConnectionCredentials> GetDocumentItems()
    {
        // Returns the internal list itself, so callers see later clears and additions.
        return items;
    }

    protected override ExprKind GetOutputFormat()
    {
        return ExprKind.none;
    }

    public void AddDocumentHandler(StartHandler2 handler)
    {
        // Combines the handler and retries the compare-exchange until no other thread has replaced
        // the field in the meantime.
        StartHandler2 original, current = documentHandler;

        do
        {
            original = current;

            var combined = (StartHandler2)System.Delegate.Combine(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref documentHandler, combined, original);
        }
        while (current != original);
    }

    public void RemoveDocumentHandler(StartHandler2 handler)
    {
        StartHandler2 original, current = documentHandler;

        do
        {
            original = current;

            // Delegate.Remove drops the last matching entry. A handler that was never added leaves
            // the list unchanged.
            var remaining = (StartHandler2)System.Delegate.Remove(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref documentHandler, remaining, original);
        }
        while (current != original);
    }

    private void OnDocumentPathChanged(bool value)
    {
        UpdateEnabledState();
    }
}
