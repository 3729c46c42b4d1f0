/*
 * Drives a multi-page export wizard: option values live in observable text and bool settings, and
 * an ExportState machine moves from file selection through per-format settings and, for Csv and
 * Excel, a column selection page, to exporting. AddEntry must be called first, because it supplies
 * the document source and seeds the path and the platform and time options. After every state
 * change UpdateState recomputes which editor-state commands are selected or locked. Csv and Excel
 * load column names once from the source without blocking. OnStart builds a format-specific writer
 * in CreateWriter and runs it in a BackgroundImportTask, and that task's progress and completion
 * reach subscribers through delegate fields.
 */
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

/// <summary>
/// Implements IPageArchive. Each subscriber-facing event is stored in a delegate field, and the Add
/// and Remove methods near the end of the class change that field without locking.
/// </summary>
internal sealed class ExportController : IPageArchive
{
    /// <summary>
    /// The command wired to OnNext. UpdateState decides whether it is locked.
    /// </summary>
    private IEditorState _firstPath;

    /// <summary>
    /// The command wired to OnBack.
    /// </summary>
    private IEditorState _secondPath;

    /// <summary>
    /// The command wired to OnStart.
    /// </summary>
    private IEditorState _thirdPath;

    /// <summary>
    /// The command wired to OnCancel. Its text is changed when an export starts and when it stops.
    /// </summary>
    private IEditorState _fourthPath;

    /// <summary>
    /// Holds the output file path. AddEntry, Close and UpdateExtension rewrite it, and CreateWriter
    /// passes it to every writer.
    /// </summary>
    private TextObservable _firstItem;

    private BoolSetting _firstName;

    private BoolSetting _secondName;

    private TextObservable _secondItem;

    private readonly TextObservable _thirdItem;

    private readonly TextObservable _fourthItem;

    private BoolSetting _thirdName;

    private TextObservable _fifthItem;

    private readonly TextObservable _sixthItem;

    private readonly TextObservable _seventhItem;

    private readonly BoolSetting _fourthName;

    private readonly BoolSetting _fifthName;

    private TextObservable _eighthItem;

    private TextObservable _ninthItem;

    private TextObservable _tenthItem;

    private BoolSetting _sixthName;

    private readonly TextObservable _eleventhItem;

    private readonly TextObservable _twelfthItem;

    private readonly BoolSetting _seventhName;

    private readonly BoolSetting _eighthName;

    private readonly BoolSetting _ninthName;

    private readonly BoolSetting _tenthName;

    private readonly TextObservable _thirteenthItem;

    private readonly TextObservable _fourteenthItem;

    private readonly TextObservable _fifteenthItem;

    private readonly IEditorState _streamPath;

    private NameHandler3 _nameAdded;

    private SignalCallback _loadingStarted;

    private SignalCallback _loadingFinished;

    private ResourceCallback _stepChanged;

    private StatusHandler _statusChanged;

    private NameHandler2 _errorReported;

    /// <summary>
    /// Set only in AddEntry. LoadNamesAsync and RunExport both use it, so neither may run before
    /// AddEntry.
    /// </summary>
    private IDocumentSource2 _source;

    private readonly IHostEnvironment _host;

    private readonly IPageSettings2 _settings;

    private readonly IErrorLogger2 _errorLogger;

    private readonly IPageInfo _pageInfo;

    private readonly IRenameable2 _renameable;

    /// <summary>
    /// Drives the writer choice in CreateWriter, the branch order in OnNext and OnBack, and the
    /// extension from GetExtension.
    /// </summary>
    private ExportFormat3 _format;

    /// <summary>
    /// The current wizard page. The constructor starts it at FileSelection, and only OnNext, OnBack
    /// and OnStart move it.
    /// </summary>
    private ExportState _state;

    /// <summary>
    /// True while a BackgroundImportTask is attached. It is cleared by DetachTask, or in RunExport
    /// when the writer cannot be built.
    /// </summary>
    private bool _isRunning;

    /// <summary>
    /// The task replaced on each RunExport. It is never set to null, so after DetachTask it still
    /// refers to the finished task.
    /// </summary>
    private BackgroundImportTask _task;

    /// <summary>
    /// Maps each encoding's DisplayName to its info. The SortedList keeps keys in order, so
    /// GetThirdList returns them sorted. CreateWriter looks up the selected display name here.
    /// </summary>
    private readonly SortedList<string, EncodingInfo> _encodings;

    /// <summary>
    /// Parallel to _terminators: the display name at index i selects the value at the same index in
    /// CreateWriter.
    /// </summary>
    private readonly List<string> _terminatorNames;

    private readonly List<string> _terminators;

    /// <summary>
    /// Parallel to _separators, with names and values matched by position.
    /// </summary>
    private readonly List<string> _separatorNames;

    private readonly List<string> _separators;

    /// <summary>
    /// Stays null until LoadNamesAsync first runs, so GetFourthList returns null before then. Once
    /// set, it is never reloaded.
    /// </summary>
    private List<string> _allNames;

    /// <summary>
    /// The columns passed to Csv and Excel writers. It also gates the ColumnSelection start command
    /// in UpdateState when empty.
    /// </summary>
    private readonly List<string> _selectedNames;

    /// <summary>
    /// True while LoadNamesAsync waits on the source. UpdateState locks navigation while it is set.
    /// </summary>
    private bool _isLoading;

    /// <summary>
    /// Only pageInfo and renameable are null-checked here. A null host, settings or error logger
    /// fails later, when first used.
    /// </summary>
    public ExportController(IHostEnvironment host, IPageSettings2 settings, IErrorLogger2 errorLogger, IPageInfo pageInfo, IRenameable2 renameable)
    {
        if (pageInfo == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399680149));
        }
        if (renameable == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399680130));
        }
        this._host = host;
        this._settings = settings;
        this._errorLogger = errorLogger;
        this._pageInfo = pageInfo;
        this._renameable = renameable;
        this._state = ExportState.FileSelection;
        this._format = ExportFormat3.Json;
        this._encodings = new SortedList<string, EncodingInfo>();
        // A later encoding with the same DisplayName overwrites an earlier one, because the
        // indexer assigns rather than adds.
        foreach (EncodingInfo encodingInfo in Encoding.GetEncodings())
        {
            this._encodings[encodingInfo.DisplayName] = encodingInfo;
        }
        this._selectedNames = new List<string>();
        this._terminatorNames = new List<string>(new string[]{StringLookup.GetString(-1399680895), StringLookup.GetString(-1399680876)});
        this._terminators = new List<string>(new string[]{StringLookup.GetString(-1399676686), StringLookup.GetString(-1399676272)});
        // The separator entries at indexes 0, 2 and 4 use the same lookup key for both name and
        // value, so their display name is their literal value.
        this._separatorNames = new List<string>(new string[]{StringLookup.GetString(-1399676694), StringLookup.GetString(-1399680867), StringLookup.GetString(-1399680857), StringLookup.GetString(-1399680849), StringLookup.GetString(-1399680845)});
        this._separators = new List<string>(new string[]{StringLookup.GetString(-1399676694), StringLookup.GetString(-1399676264), StringLookup.GetString(-1399680857), StringLookup.GetString(-1399676288), StringLookup.GetString(-1399680845)});
        // Each command wraps one private handler. The commands are created before UpdateState can
        // run, because UpdateState dereferences all of them.
        this.SetFirstPath(new StateNotifier(new PageEndHandler(this.OnNext)));
        this.SetSecondPath(new StateNotifier(new PageEndHandler(this.OnBack)));
        this.SetFourthPath(new StateNotifier(new PageEndHandler(this.OnCancel)));
        this.SetThirdPath(new StateNotifier(new PageEndHandler(this.OnStart)));
        this.SetFirstItem(new TextObservable());
        this.SetFirstName(new BoolSetting(true));
        this.SetSecondName(new BoolSetting(true));
        this.SetSecondItem(new TextObservable(Encoding.UTF8.EncodingName));
        this._thirdItem = new TextObservable();
        this._fourthItem = new TextObservable();
        this.SetThirdName(new BoolSetting(true));
        this.SetFifthItem(new TextObservable(Encoding.UTF8.EncodingName));
        this._sixthItem = new TextObservable();
        this._seventhItem = new TextObservable();
        this._fourthName = new BoolSetting(false);
        this._fifthName = new BoolSetting(false);
        this.SetEighthItem(new TextObservable(Encoding.UTF8.EncodingName));
        // Defaults to the first separator name, which is index 0 in CreateWriter's lookup. The
        // tenth item below likewise defaults to the first terminator name.
        this.SetNinthItem(new TextObservable(StringLookup.GetString(-1399676694)));
        this.SetTenthItem(new TextObservable(StringLookup.GetString(-1399680895)));
        this.SetSixthName(new BoolSetting(true));
        this._eleventhItem = new TextObservable();
        this._twelfthItem = new TextObservable();
        this._seventhName = new BoolSetting(true);
        this._eighthName = new BoolSetting();
        this._ninthName = new BoolSetting();
        this._tenthName = new BoolSetting(true);
        this._thirteenthItem = new TextObservable();
        this._fourteenthItem = new TextObservable();
        this._fifteenthItem = new TextObservable();
        // Re-runs UpdateState on every edit of the name text box, so the add-name command's lock
        // follows whether text is present.
        this.GetFifteenthItem().AddChangedHandler(new ValueChangedHandler<string>(this.OnFilterChanged));
        // Created last and assigned directly, because the field is readonly.
        this._streamPath = new StateNotifier(new PageEndHandler(this.OnAddName));
    }

    /// <summary>
    /// Prepares the wizard for a new source. If the page is active it renames it but, unlike
    /// OnStart, it still carries on. A bare file name gets the host's directory prepended:
    /// "out.json" has an empty directory part, so it becomes Path.Combine(host, "out.json"). The
    /// extension is then forced to match the current format.
    /// </summary>
    public void AddEntry(IDocumentSource2 source, string path)
    {
        if (this._pageInfo.IsActive())
        {
            this._renameable.Rename(StringLookup.GetString(-1399680837));
        }
        if (source == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399680824));
        }
        this._source = source;
        // An empty path is replaced by a default name before the directory check, so the combine
        // step below also applies to it.
        if (path == string.Empty)
        {
            path = StringLookup.GetString(-1399680813);
        }
        path = ((System.IO.Path.GetDirectoryName(path) != string.Empty) ? path : System.IO.Path.Combine(this._host.GetHost(), path));
        this.GetFirstItem().SetValue(path);
        // The same platform name seeds the platform choice of all four formats. The time-kind name
        // below is spread to all four formats the same way.
        string platformName = RuntimeKindNames.ToName(this._host.GetPlatform());
        this.GetThirdItem().SetValue(platformName);
        this.GetSixthItem().SetValue(platformName);
        this.GetEleventhItem().SetValue(platformName);
        this.GetThirteenthItem().SetValue(platformName);
        string timeKindName = TimeKindConverter.ToName(this._host.GetTimeouts());
        this.GetFourthItem().SetValue(timeKindName);
        this.GetSeventhItem().SetValue(timeKindName);
        this.GetTwelfthItem().SetValue(timeKindName);
        this.GetFourteenthItem().SetValue(timeKindName);
        this.UpdateExtension();
        this.UpdateState();
        // UpdateState runs before the Initialized step is raised, so listeners see command locks
        // that already match the first page.
        this.RaiseStep(ExportStep.Initialized);
    }

    /// <summary>
    /// Stores a user and password pair chosen by the current format, then lets the settings object
    /// offer a path. The path field changes only when TrySelectPath returns true. Any format
    /// outside the four cases throws before the settings are touched.
    /// </summary>
    public void Close()
    {
        switch (this._format)
        {
            case ExportFormat3.Json:
                this._settings.SetPassword(StringLookup.GetString(-1399680800));
                this._settings.SetUser(StringLookup.GetString(-1399680995));
                break;
            case ExportFormat3.Xml:
                this._settings.SetPassword(StringLookup.GetString(-1399680992));
                this._settings.SetUser(StringLookup.GetString(-1399680942));
                break;
            case ExportFormat3.Csv:
                this._settings.SetPassword(StringLookup.GetString(-1399680924));
                this._settings.SetUser(StringLookup.GetString(-1399680618));
                break;
            case ExportFormat3.Excel:
                this._settings.SetPassword(StringLookup.GetString(-1399680616));
                this._settings.SetUser(StringLookup.GetString(-1399680555));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        string path = this.GetFirstItem().GetValue();
        if (this._settings.TrySelectPath(ref path))
        {
            this.GetFirstItem().SetValue(path);
        }
    }

    /// <summary>
    /// Adds a column to the export selection without checking for duplicates. SetTag's Remove drops
    /// only the first matching entry.
    /// </summary>
    public void SetName(string name)
    {
        this._selectedNames.Add(name);
        this.UpdateState();
    }

    public void SetTag(string name)
    {
        this._selectedNames.Remove(name);
        this.UpdateState();
    }

    /// <summary>
    /// These three predicates only forward to the host. UpdateState and CreateWriter use them to
    /// choose which options apply: IsCompressed gates the platform options, and IsReadOnly gates
    /// the time options and the Csv quoting, trimming and flattening flags.
    /// </summary>
    public bool IsOpen()
    {
        return this._host.IsSecure();
    }

    public bool IsReadOnly()
    {
        return this._host.AllowInvalidCertificate();
    }

    public bool IsCompressed()
    {
        return this._host.IsReadOnly();
    }

    /// <summary>
    /// Moves forward one page. Json and Xml go from settings straight to Exporting. Csv and Excel
    /// go through ColumnSelection, which starts a column load. PageChanged is raised before
    /// UpdateState, so command locks update after listeners switch pages.
    /// </summary>
    private void OnNext()
    {
        switch (this._state)
        {
            case ExportState.FileSelection:
                switch (this._format)
                {
                    case ExportFormat3.Json:
                        this._state = ExportState.JsonSettings;
                        break;
                    case ExportFormat3.Xml:
                        this._state = ExportState.XmlSettings;
                        break;
                    case ExportFormat3.Csv:
                        this._state = ExportState.CsvSettings;
                        break;
                    case ExportFormat3.Excel:
                        this._state = ExportState.ExcelSettings;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                break;
            case ExportState.JsonSettings:
            case ExportState.XmlSettings:
                this._state = ExportState.Exporting;
                break;
            case ExportState.CsvSettings:
            case ExportState.ExcelSettings:
                this._state = ExportState.ColumnSelection;
                // Not awaited: the state change and PageChanged happen while names may still be
                // loading. LoadNamesAsync does nothing if names were already loaded.
                this.LoadNamesAsync();
                break;
            case ExportState.ColumnSelection:
                this._state = ExportState.Exporting;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        this.RaiseStep(ExportStep.PageChanged);
        this.UpdateState();
    }

    /// <summary>
    /// This is async void, so nothing awaits it and the caller's page change finishes first. An
    /// exception from GetNamesAsync does not reach OnNext. It is shown through the error logger,
    /// the name list is left empty and _isLoading is still cleared so navigation unlocks.
    /// </summary>
    private async void LoadNamesAsync()
    {
        if (this._allNames == null)
        {
            this._isLoading = true;
            this.UpdateState();
            // The handler is copied to a local before the null check, so a concurrent unsubscribe
            // between the check and the call cannot leave a null to invoke.
            SignalCallback handler = this._loadingStarted;
            if (handler != null)
            {
                handler();
            }
            try
            {
                IEnumerable<string> enumerable = await this._source.GetNamesAsync();
                this._allNames = new List<string>(enumerable);
                // The selection is reset to every loaded name, so all columns start selected.
                this._selectedNames.Clear();
                this._selectedNames.AddRange(this._allNames);
            }
            catch (Exception ex)
            {
                this._errorLogger.ShowError(ex.Message);
                this._allNames = new List<string>();
            }
            SignalCallback handler2 = this._loadingFinished;
            if (handler2 != null)
            {
                handler2();
            }
            this._isLoading = false;
            this.UpdateState();
        }
    }

    /// <summary>
    /// Reverses OnNext. On FileSelection it returns at once, without raising PageChanged. From
    /// Exporting, Csv and Excel go back to ColumnSelection, which already holds its names, so no
    /// new load starts.
    /// </summary>
    private void OnBack()
    {
        switch (this._state)
        {
            case ExportState.FileSelection:
                return;
            case ExportState.JsonSettings:
            case ExportState.XmlSettings:
            case ExportState.CsvSettings:
            case ExportState.ExcelSettings:
                this._state = ExportState.FileSelection;
                break;
            case ExportState.ColumnSelection:
                // Only Csv and Excel reach ColumnSelection through OnNext. Any other format leaves
                // the state unchanged, but PageChanged is still raised below.
                if (this._format == ExportFormat3.Csv)
                {
                    this._state = ExportState.CsvSettings;
                }
                else if (this._format == ExportFormat3.Excel)
                {
                    this._state = ExportState.ExcelSettings;
                }
                break;
            case ExportState.Exporting:
                switch (this._format)
                {
                    case ExportFormat3.Json:
                        this._state = ExportState.JsonSettings;
                        break;
                    case ExportFormat3.Xml:
                        this._state = ExportState.XmlSettings;
                        break;
                    case ExportFormat3.Csv:
                        this._state = ExportState.ColumnSelection;
                        break;
                    case ExportFormat3.Excel:
                        this._state = ExportState.ColumnSelection;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        this.RaiseStep(ExportStep.PageChanged);
        this.UpdateState();
    }

    /// <summary>
    /// While an export runs, this cancels the task, reports a cancellation message as an error,
    /// restores the command text that OnCompleted also sets, and detaches. When idle it only raises
    /// Cancelled, leaving closing to listeners.
    /// </summary>
    private void OnCancel()
    {
        if (this._isRunning)
        {
            this._task.Cancel();
            this.OnProgress(StringLookup.GetString(-1399680552), DetailInfo.Error);
            this.GetFourthPath().SetText(StringLookup.GetString(-1399671800));
            // Detaching after Cancel means the controller no longer handles later progress or
            // completion callbacks from this task, so OnCompleted does not also run for it.
            this.DetachTask();
        }
        else
        {
            this.RaiseStep(ExportStep.Cancelled);
        }
        this.UpdateState();
    }

    /// <summary>
    /// Adds the typed name as a new column, which is selected at once. A name already in _allNames,
    /// compared case-sensitively by List.IndexOf, only shows an error, and nothing is added.
    /// </summary>
    private void OnAddName()
    {
        if (this._allNames.IndexOf(this.GetFifteenthItem().GetValue()) != -1)
        {
            this._errorLogger.ShowError(StringLookup.GetString(-1399680745) + this.GetFifteenthItem().GetValue() + StringLookup.GetString(-1399680731));
            return;
        }
        this._allNames.Add(this.GetFifteenthItem().GetValue());
        this._selectedNames.Add(this.GetFifteenthItem().GetValue());
        NameHandler3 handler = this._nameAdded;
        if (handler != null)
        {
            handler(this.GetFifteenthItem().GetValue());
        }
        this.UpdateState();
    }

    /// <summary>
    /// The new delegate instances compare equal to the ones subscribed in RunExport, because
    /// delegate equality uses the target and the method, so removal works.
    /// </summary>
    private void DetachTask()
    {
        this._isRunning = false;
        this._task.RemoveCompletedHandler(new CompletionHandler(this.OnCompleted));
        this._task.RemoveProgressHandler(new DetailCallback(this.OnProgress));
    }

    /// <summary>
    /// Starts the export. If the page is active it renames it and stops before any state changes.
    /// Otherwise it stores the chosen path back on the host, which is the value AddEntry reads
    /// through GetHost, and switches to Exporting.
    /// </summary>
    private void OnStart()
    {
        if (this._pageInfo.IsActive())
        {
            this._renameable.Rename(StringLookup.GetString(-1399680837));
            return;
        }
        this._host.SetHost(this.GetFirstItem().GetValue());
        this._state = ExportState.Exporting;
        this.RaiseStep(ExportStep.Started);
        // The cancel command's text is set before RunExport, so it is already in place even if
        // construction fails and RunExport returns early.
        this.GetFourthPath().SetText(StringLookup.GetString(-1399671547));
        this.RunExport();
        this.UpdateState();
    }

    /// <summary>
    /// Writer setup errors, including a missing encoding key or a separator name not in the list,
    /// are caught here. They are reported through both the error event and the error logger, and
    /// Finished is raised without the task ever starting.
    /// </summary>
    private void RunExport()
    {
        this._isRunning = true;
        try
        {
            DocumentProcessorBase processor = this.CreateWriter();
            if (this.GetEntry() == ExportFormat3.Csv)
            {
                // Only the Csv path pushes the selected names into the source. The Excel writer
                // gets its columns from CreateWriter alone.
                this._source.SetNames(this._selectedNames);
            }
            this._task = new BackgroundImportTask(processor, this._source);
        }
        catch (Exception ex)
        {
            this.OnProgress(ex.Message, DetailInfo.Error);
            this._isRunning = false;
            this.RaiseStep(ExportStep.Finished);
            string message = StringLookup.GetString(-1399680707) + ex.Message;
            this._errorLogger.ShowError(message);
            return;
        }
        // Handlers are attached before Start, so progress or completion raised right after the
        // start reaches this controller.
        this._task.AddProgressHandler(new DetailCallback(this.OnProgress));
        this._task.AddCompletedHandler(new CompletionHandler(this.OnCompleted));
        this._task.Start();
    }

    /// <summary>
    /// Recomputes every command lock and option enable flag from _state, _isRunning, _isLoading,
    /// the selection count and the host predicates. It runs after each transition, selection change
    /// and text edit, so any new state field that affects commands must be read here.
    /// </summary>
    private void UpdateState()
    {
        // Forward is allowed only when idle and on FileSelection, CsvSettings or ExcelSettings. On
        // the Json and Xml settings pages and on ColumnSelection, the start command takes its
        // place.
        bool canGoNext = !this._isRunning && !this._isLoading && (this._state == ExportState.FileSelection || this._state == ExportState.CsvSettings || this._state == ExportState.ExcelSettings);
        this.GetSecondPath().SetLocked(!this._isRunning && !this._isLoading && this._state != ExportState.FileSelection);
        // On ColumnSelection, the start command also requires at least one selected column, so an
        // empty selection blocks the export.
        this.GetThirdPath().SetLocked(!this._isRunning && !this._isLoading && (this._state == ExportState.JsonSettings || this._state == ExportState.XmlSettings || (this._state == ExportState.ColumnSelection && this._selectedNames.Count != 0)));
        if (this.GetStream() == ExportState.ColumnSelection)
        {
            canGoNext = (canGoNext && this._selectedNames.Count != 0);
        }
        this.GetStreamPath().SetSelected(this.IsOpen());
        this.GetFifteenthItem().SetSelected(this.IsOpen());
        // The add-name command takes IsOpen() together with an empty name box, so its lock follows
        // each edit through OnFilterChanged.
        this.GetStreamPath().SetLocked(this.IsOpen() && !this.GetFifteenthItem().HasText());
        TextObservable thirdItem = this.GetThirdItem();
        TextObservable sixthItem = this.GetSixthItem();
        TextObservable eleventhItem = this.GetEleventhItem();
        bool enabled;
        // The chained assignments give one IsCompressed value to the platform options of all four
        // formats: thirteenth, eleventh, sixth and third.
        this.GetThirteenthItem().SetSelected(enabled = this.IsCompressed());
        bool enabled2;
        eleventhItem.SetSelected(enabled2 = enabled);
        bool enabled3;
        sixthItem.SetSelected(enabled3 = enabled2);
        thirdItem.SetSelected(enabled3);
        TextObservable fourthItem = this.GetFourthItem();
        TextObservable seventhItem = this.GetSeventhItem();
        TextObservable twelfthItem = this.GetTwelfthItem();
        // IsReadOnly likewise sets the time-kind options of all four formats, and then the
        // seventh, eighth and ninth bool settings used only by Csv.
        this.GetFourteenthItem().SetSelected(enabled = this.IsReadOnly());
        twelfthItem.SetSelected(enabled2 = enabled);
        seventhItem.SetSelected(enabled3 = enabled2);
        fourthItem.SetSelected(enabled3);
        BoolSetting eighthName = this.GetEighthName();
        BoolSetting ninthName = this.GetNinthName();
        this.GetSeventhName().SetSelected(enabled2 = this.IsReadOnly());
        ninthName.SetSelected(enabled3 = enabled2);
        eighthName.SetSelected(enabled3);
        this.GetFirstPath().SetLocked(canGoNext);
        // The cancel command's lock argument is false only during a column load.
        this.GetFourthPath().SetLocked(!this._isLoading);
    }

    /// <summary>
    /// Builds the writer for the current format from that format's own option objects: Json reads
    /// the fifth item for encoding, Xml the second, and Csv the eighth. When IsCompressed is false,
    /// the platform falls back to default(Platform). When IsReadOnly is false, the time mode falls
    /// back to Utc.
    /// </summary>
    private DocumentProcessorBase CreateWriter()
    {
        ExportFormat3 format = this._format;
        DocumentProcessorBase writer;
        switch (format)
        {
            case ExportFormat3.Json:
                BsonDocumentWriter documentWriter = new BsonDocumentWriter(this.GetFirstItem().GetValue());
                documentWriter.SetEncoding(this._encodings[this.GetFifthItem().GetValue()].GetEncoding());
                documentWriter.SetOverwrite(this.GetFirstName().GetValue());
                documentWriter.SetWriteHeader(this.GetThirdName().GetValue());
                documentWriter.SetNewLineMode(this.IsCompressed() ? RuntimeKindNames.FromName(this.GetSixthItem().GetValue()) : default(Platform));
                documentWriter.SetTimeMode(this.IsReadOnly() ? TimeKindConverter.FromName(this.GetSeventhItem().GetValue()) : TimeKind.Utc);
                documentWriter.SetWriteFooter(this.GetFourthName().GetValue());
                documentWriter.SetIndented(this.GetFifthName().GetValue());
                writer = documentWriter;
                break;
            case ExportFormat3.Xml:
                BsonXmlWriter xmlWriter = new BsonXmlWriter(this.GetFirstItem().GetValue());
                xmlWriter.SetEncoding(this._encodings[this.GetSecondItem().GetValue()].GetEncoding());
                xmlWriter.SetOverwrite(this.GetFirstName().GetValue());
                xmlWriter.SetIndent(this.GetSecondName().GetValue());
                xmlWriter.SetNewLineMode(this.IsCompressed() ? RuntimeKindNames.FromName(this.GetThirdItem().GetValue()) : default(Platform));
                xmlWriter.SetTimeMode(this.IsReadOnly() ? TimeKindConverter.FromName(this.GetFourthItem().GetValue()) : TimeKind.Utc);
                writer = xmlWriter;
                break;
            case ExportFormat3.Csv:
                // Maps display names to values by position. If the ninth item holds the second
                // separator name, the index is 1 and _separators[1] is used. A name that is not
                // found gives -1, and the indexer then throws ArgumentOutOfRangeException, which
                // RunExport catches.
                int separatorIndex = this._separatorNames.IndexOf(this.GetNinthItem().GetValue());
                int terminatorIndex = this._terminatorNames.IndexOf(this.GetTenthItem().GetValue());
                BsonTextExporter textExporter = new BsonTextExporter(this.GetFirstItem().GetValue());
                textExporter.SetSeparator(this._separators[separatorIndex]);
                textExporter.SetHeaderEnabled(this.GetSixthName().GetValue());
                textExporter.SetEncoding(this._encodings[this.GetEighthItem().GetValue()].GetEncoding());
                textExporter.SetOverwrite(this.GetFirstName().GetValue());
                textExporter.SetTerminator(this._terminators[terminatorIndex]);
                textExporter.SetColumns(this._selectedNames.ToArray());
                textExporter.SetNewLineMode(this.IsCompressed() ? RuntimeKindNames.FromName(this.GetEleventhItem().GetValue()) : default(Platform));
                textExporter.SetTimeMode(this.IsReadOnly() ? TimeKindConverter.FromName(this.GetTwelfthItem().GetValue()) : TimeKind.Utc);
                // The Csv-only flags count only when IsReadOnly is true. Otherwise they are forced
                // to false, whatever the settings hold.
                textExporter.SetQuoted(this.IsReadOnly() && this.GetSeventhName().GetValue());
                textExporter.SetTrimmed(this.IsReadOnly() && this.GetEighthName().GetValue());
                textExporter.SetFlattened(this.IsReadOnly() && this.GetNinthName().GetValue());
                writer = textExporter;
                break;
            case ExportFormat3.Excel:
                ExcelExporter excelExporter = new ExcelExporter(this.GetFirstItem().GetValue());
                excelExporter.SetWriteHeader(this.GetTenthName().GetValue());
                excelExporter.SetOverwrite(this.GetFirstName().GetValue());
                excelExporter.SetColumns(this._selectedNames.ToArray());
                excelExporter.SetLanguage(this.IsCompressed() ? RuntimeKindNames.FromName(this.GetThirteenthItem().GetValue()) : default(Platform));
                excelExporter.SetDateKind(this.IsReadOnly() ? TimeKindConverter.FromName(this.GetFourteenthItem().GetValue()) : TimeKind.Utc);
                writer = excelExporter;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return writer;
    }

    /// <summary>
    /// Routes task messages by severity. Info and Warning both go to the status event with false,
    /// Success goes with true, and Error goes to the error event. A severity outside these four
    /// throws.
    /// </summary>
    private void OnProgress(string message, DetailInfo detail)
    {
        switch (detail)
        {
            case DetailInfo.Info:
            case DetailInfo.Warning:
            {
                StatusHandler handler = this._statusChanged;
                if (handler != null)
                {
                    handler(message, false);
                }
                return;
            }
            case DetailInfo.Error:
            {
                NameHandler2 handler = this._errorReported;
                if (handler != null)
                {
                    handler(message);
                }
                return;
            }
            case DetailInfo.Success:
            {
                StatusHandler handler2 = this._statusChanged;
                if (handler2 != null)
                {
                    handler2(message, true);
                }
                return;
            }
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399680657));
        }
    }

    /// <summary>
    /// Runs when the task reports completion. It detaches first, so _isRunning is already false
    /// when Finished listeners run and when UpdateState re-enables navigation.
    /// </summary>
    private void OnCompleted()
    {
        this.DetachTask();
        this.RaiseStep(ExportStep.Finished);
        this.GetFourthPath().SetText(StringLookup.GetString(-1399671800));
        this.UpdateState();
    }

    /// <summary>
    /// Each format maps to one lookup string. An unknown format throws, so UpdateExtension fails on
    /// it as well.
    /// </summary>
    private string GetExtension()
    {
        switch (this.GetEntry())
        {
            case ExportFormat3.Json:
                return StringLookup.GetString(-1399680654);
            case ExportFormat3.Xml:
                return StringLookup.GetString(-1399679354);
            case ExportFormat3.Csv:
                return StringLookup.GetString(-1399679351);
            case ExportFormat3.Excel:
                return StringLookup.GetString(-1399679332);
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// An empty path is left as it is, so no bare extension is produced. Path.ChangeExtension
    /// replaces any existing extension: "report.old" becomes "report" followed by the new
    /// extension.
    /// </summary>
    private void UpdateExtension()
    {
        if (this.GetFirstItem().GetValue() == string.Empty)
        {
            return;
        }
        string path = System.IO.Path.ChangeExtension(this.GetFirstItem().GetValue(), this.GetExtension());
        this.GetFirstItem().SetValue(path);
    }

    private void RaiseStep(ExportStep step)
    {
        ResourceCallback handler = this._stepChanged;
        if (handler != null)
        {
            handler(step);
        }
    }

    public IEditorState GetFirstPath()
    {
        return this._firstPath;
    }

    private void SetFirstPath(IEditorState value)
    {
        this._firstPath = value;
    }

    public IEditorState GetSecondPath()
    {
        return this._secondPath;
    }

    private void SetSecondPath(IEditorState value)
    {
        this._secondPath = value;
    }

    public IEditorState GetThirdPath()
    {
        return this._thirdPath;
    }

    private void SetThirdPath(IEditorState value)
    {
        this._thirdPath = value;
    }

    public IEditorState GetFourthPath()
    {
        return this._fourthPath;
    }

    private void SetFourthPath(IEditorState value)
    {
        this._fourthPath = value;
    }

    /// <summary>
    /// Returns a new list on each call, holding the names of the four platforms the platform
    /// options accept. GetTags does the same for the three time kinds.
    /// </summary>
    public ICollection<string> GetNames()
    {
        return new List<string>(new string[]
        {
            RuntimeKindNames.ToName(Platform.Native),
            RuntimeKindNames.ToName(Platform.Net),
            RuntimeKindNames.ToName(Platform.Java),
            RuntimeKindNames.ToName(Platform.Python)
        });
    }

    public ICollection<string> GetTags()
    {
        return new List<string>
        {
            TimeKindConverter.ToName(TimeKind.Utc),
            TimeKindConverter.ToName(TimeKind.Local),
            TimeKindConverter.ToName(TimeKind.LocalIgnoreDst)
        };
    }

    public ExportFormat3 GetEntry()
    {
        return this._format;
    }

    /// <summary>
    /// Setting the same format again is a no-op. A new format only rewrites the path extension;
    /// this method does not call UpdateState.
    /// </summary>
    public void SetEntry(ExportFormat3 format)
    {
        if (this._format == format)
        {
            return;
        }
        this._format = format;
        this.UpdateExtension();
    }

    public TextObservable GetFirstItem()
    {
        return this._firstItem;
    }

    private void SetFirstItem(TextObservable value)
    {
        this._firstItem = value;
    }

    public BoolSetting GetFirstName()
    {
        return this._firstName;
    }

    private void SetFirstName(BoolSetting value)
    {
        this._firstName = value;
    }

    public BoolSetting GetSecondName()
    {
        return this._secondName;
    }

    private void SetSecondName(BoolSetting value)
    {
        this._secondName = value;
    }

    public TextObservable GetSecondItem()
    {
        return this._secondItem;
    }

    private void SetSecondItem(TextObservable value)
    {
        this._secondItem = value;
    }

    public TextObservable GetThirdItem()
    {
        return this._thirdItem;
    }

    public TextObservable GetFourthItem()
    {
        return this._fourthItem;
    }

    public BoolSetting GetThirdName()
    {
        return this._thirdName;
    }

    private void SetThirdName(BoolSetting value)
    {
        this._thirdName = value;
    }

    public TextObservable GetFifthItem()
    {
        return this._fifthItem;
    }

    private void SetFifthItem(TextObservable value)
    {
        this._fifthItem = value;
    }

    public TextObservable GetSixthItem()
    {
        return this._sixthItem;
    }

    public TextObservable GetSeventhItem()
    {
        return this._seventhItem;
    }

    public BoolSetting GetFourthName()
    {
        return this._fourthName;
    }

    public BoolSetting GetFifthName()
    {
        return this._fifthName;
    }

    public TextObservable GetEighthItem()
    {
        return this._eighthItem;
    }

    private void SetEighthItem(TextObservable value)
    {
        this._eighthItem = value;
    }

    public TextObservable GetNinthItem()
    {
        return this._ninthItem;
    }

    private void SetNinthItem(TextObservable value)
    {
        this._ninthItem = value;
    }

    public IEnumerable<string> GetFirstList()
    {
        return this._separatorNames;
    }

    public TextObservable GetTenthItem()
    {
        return this._tenthItem;
    }

    private void SetTenthItem(TextObservable value)
    {
        this._tenthItem = value;
    }

    public BoolSetting GetSixthName()
    {
        return this._sixthName;
    }

    private void SetSixthName(BoolSetting value)
    {
        this._sixthName = value;
    }

    public TextObservable GetEleventhItem()
    {
        return this._eleventhItem;
    }

    public TextObservable GetTwelfthItem()
    {
        return this._twelfthItem;
    }

    public BoolSetting GetSeventhName()
    {
        return this._seventhName;
    }

    public BoolSetting GetEighthName()
    {
        return this._eighthName;
    }

    public BoolSetting GetNinthName()
    {
        return this._ninthName;
    }

    public BoolSetting GetTenthName()
    {
        return this._tenthName;
    }

    public TextObservable GetThirteenthItem()
    {
        return this._thirteenthItem;
    }

    public TextObservable GetFourteenthItem()
    {
        return this._fourteenthItem;
    }

    public ExportState GetStream()
    {
        return this._state;
    }

    public IEnumerable<string> GetThirdList()
    {
        return this._encodings.Keys;
    }

    public IEnumerable<string> GetSecondList()
    {
        return this._terminatorNames;
    }

    /// <summary>
    /// Returns null until the first column load has run, so callers must allow for that on Csv and
    /// Excel pages.
    /// </summary>
    public IEnumerable<string> GetFourthList()
    {
        return this._allNames;
    }

    public IEnumerable<string> GetFifthList()
    {
        return this._selectedNames;
    }

    public TextObservable GetFifteenthItem()
    {
        return this._fifteenthItem;
    }

    public IEditorState GetStreamPath()
    {
        return this._streamPath;
    }

    /// <summary>
    /// Adds a handler without a lock: it combines the current delegate with the new one and swaps
    /// it in only if the field still holds the value that was read. If another thread changed it in
    /// between, the loop retries with the newer value. Every Add and Remove method below follows
    /// this same pattern on its own field.
    /// </summary>
    public void AddHandler(NameHandler3 value)
    {
        NameHandler3 current = this._nameAdded;
        NameHandler3 previous;
        do
        {
            previous = current;
            NameHandler3 combined = (NameHandler3)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<NameHandler3>(ref this._nameAdded, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveHandler(NameHandler3 value)
    {
        NameHandler3 current = this._nameAdded;
        NameHandler3 previous;
        do
        {
            previous = current;
            NameHandler3 combined = (NameHandler3)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<NameHandler3>(ref this._nameAdded, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Despite its name, this subscribes to the column load start raised in LoadNamesAsync.
    /// </summary>
    public void AddEntryHandler(SignalCallback value)
    {
        SignalCallback current = this._loadingStarted;
        SignalCallback previous;
        do
        {
            previous = current;
            SignalCallback combined = (SignalCallback)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<SignalCallback>(ref this._loadingStarted, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveEntryHandler(SignalCallback value)
    {
        SignalCallback current = this._loadingStarted;
        SignalCallback previous;
        do
        {
            previous = current;
            SignalCallback combined = (SignalCallback)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<SignalCallback>(ref this._loadingStarted, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Subscribes to the column load end. LoadNamesAsync raises it on both success and failure.
    /// </summary>
    public void AddSaveHandler(SignalCallback value)
    {
        SignalCallback current = this._loadingFinished;
        SignalCallback previous;
        do
        {
            previous = current;
            SignalCallback combined = (SignalCallback)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<SignalCallback>(ref this._loadingFinished, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveSaveHandler(SignalCallback value)
    {
        SignalCallback current = this._loadingFinished;
        SignalCallback previous;
        do
        {
            previous = current;
            SignalCallback combined = (SignalCallback)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<SignalCallback>(ref this._loadingFinished, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Subscribes to the step notifications sent through RaiseStep.
    /// </summary>
    public void AddOpenHandler(ResourceCallback value)
    {
        ResourceCallback current = this._stepChanged;
        ResourceCallback previous;
        do
        {
            previous = current;
            ResourceCallback combined = (ResourceCallback)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<ResourceCallback>(ref this._stepChanged, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveOpenHandler(ResourceCallback value)
    {
        ResourceCallback current = this._stepChanged;
        ResourceCallback previous;
        do
        {
            previous = current;
            ResourceCallback combined = (ResourceCallback)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<ResourceCallback>(ref this._stepChanged, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Subscribes to non-error status messages from OnProgress. The bool tells whether the message
    /// reports success.
    /// </summary>
    public void AddCloseHandler(StatusHandler value)
    {
        StatusHandler current = this._statusChanged;
        StatusHandler previous;
        do
        {
            previous = current;
            StatusHandler combined = (StatusHandler)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<StatusHandler>(ref this._statusChanged, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveCloseHandler(StatusHandler value)
    {
        StatusHandler current = this._statusChanged;
        StatusHandler previous;
        do
        {
            previous = current;
            StatusHandler combined = (StatusHandler)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<StatusHandler>(ref this._statusChanged, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Subscribes to error messages from OnProgress, including the cancellation notice.
    /// </summary>
    public void AddIndexHandler(NameHandler2 value)
    {
        NameHandler2 current = this._errorReported;
        NameHandler2 previous;
        do
        {
            previous = current;
            NameHandler2 combined = (NameHandler2)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<NameHandler2>(ref this._errorReported, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveIndexHandler(NameHandler2 value)
    {
        NameHandler2 current = this._errorReported;
        NameHandler2 previous;
        do
        {
            previous = current;
            NameHandler2 combined = (NameHandler2)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<NameHandler2>(ref this._errorReported, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// The new value is ignored. Only the recomputed command state matters.
    /// </summary>
    private void OnFilterChanged(string value)
    {
        this.UpdateState();
    }
}
