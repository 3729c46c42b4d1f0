/*
 * Runs a MongoDB shell session bound to one connection or one database. It starts a shell engine
 * with startup statements, sends script statements to it one at a time, and collects their text
 * output. ExecuteStatements sets up a run and ExecuteCurrentStatement sends one command.
 * OnShellOutput appends each output chunk to a shared buffer or a result file, and
 * OnShellCompleted moves on through FinishStatement until CompleteExecution publishes the text.
 * When the last statement's output parses as documents, CompleteExecution also publishes a
 * document list. The run state written from handlers is guarded by syncRoot, and progress and
 * finishing work go through the SynchronizationContext captured in Initialize, so Initialize must
 * run before any statement executes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MongoDB.Bson;

internal class ShellSessionController : ScriptEditorController, ITabView, ICursorReader, IColorSource, IConnectionSettings2, IValueTransformer
{
    /// <summary>
    /// Backs ExplainCommand. It has no action of its own and is only enabled or disabled together
    /// with the three explain variants.
    /// </summary>
    private IDocument explainCommand;
    private IDocument explainQueryPlannerCommand;
    private IDocument explainExecutionStatsCommand;
    private IDocument explainAllPlansCommand;
    /// <summary>
    /// When true, OpenResultFile sends statement output to the file named by outputFileName instead
    /// of the output buffer.
    /// </summary>
    private readonly BoolSetting outputToFile;
    private readonly ColorBrush outputFileName;
    private readonly BoolSetting overwriteOutputFile;
    private RowsReceivedHandler rowsReceived;
    private ResultsAvailableHandler resultsAvailable;
    private ShellFinishedHandler finished;
    private ShellMessageHandler messageReceived;
    private StatementResultHandler outputReceived;
    private ExecutionProgressHandler progressChanged;
    private readonly IDatabaseSession2 workareaModel;
    private readonly IMessageBox messageBox;
    private readonly IDiContainer diContainer;
    private readonly IAppSettings appConsts;
    private IDocumentEntity connection;
    private IDatabaseSession database;
    private ShellTool shell;
    private SynchronizationContext syncContext;
    /// <summary>
    /// Text collected for the current run. It is pushed to AppendOutput and then cleared in
    /// CompleteExecution, and it is written under syncRoot.
    /// </summary>
    private StringBuilder output;
    /// <summary>
    /// Documents parsed from the last statement's output. It is null for earlier statements and is
    /// set back to null as soon as one output chunk fails to parse.
    /// </summary>
    private List<BsonDocument> resultDocuments;
    /// <summary>
    /// Output chunks received for the current statement, reported to rowsReceived by
    /// OnRefreshProgress.
    /// </summary>
    private int receivedLineCount;
    private DateTime lastRefreshTime;
    /// <summary>
    /// Statements of the current run. currentStatementIndex points at the one that was last sent to
    /// the shell.
    /// </summary>
    private TextMatch[] statements;
    private int currentStatementIndex;
    /// <summary>
    /// Progress counter for script runs through TransformValue. It is reset to zero each time
    /// CreateScriptRunner is called.
    /// </summary>
    private int transformCount;
    private DateTime statementStartTime;
    /// <summary>
    /// True while a "// Command #n" header has been written but its execution-time and result lines
    /// are still pending. It is cleared by the first output chunk or by an error.
    /// </summary>
    private bool writeResultHeader;
    private bool statementsPending;
    private readonly IBulkWriter dataEditorModel;
    private StreamWriter resultFileWriter;
    /// <summary>
    /// True from Initialize until OnShellStarted, and keeps CanRun false meanwhile.
    /// </summary>
    private bool isInitializing;
    /// <summary>
    /// Set by StopExecution. When the current statement completes, FinishStatement then ends the
    /// run instead of sending the next statement.
    /// </summary>
    private bool stopRequested;
    /// <summary>
    /// Guards output, writeResultHeader, resultDocuments and resultFileWriter while shell handlers
    /// and completion code touch them.
    /// </summary>
    private readonly object syncRoot = new object();

    public ShellSessionController(IDatabaseSession2 workareaModel, ITextField openFileDialogSettings, IBoundedTextField saveFileDialogSettings, IMessageBox messageBox, IBulkWriter dataEditorModel, IDiContainer diContainer, IPathResolver pathResolver, ILogger logger, IValueParser valueParser, IAppSettings appConsts, IStatusInfo statusInfo, INotifier notifier)
        : base(workareaModel, openFileDialogSettings, saveFileDialogSettings, messageBox, pathResolver, logger, valueParser, statusInfo, notifier)
    {
        // Only these four dependencies are checked here. The others are passed to the base class
        // unchecked.
        if (workareaModel == null)
        {
            throw new ArgumentNullException("workareaModel");
        }
        if (dataEditorModel == null)
        {
            throw new ArgumentNullException("dataEditorModel");
        }
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        if (appConsts == null)
        {
            throw new ArgumentNullException("appConsts");
        }
        this.workareaModel = workareaModel;
        this.messageBox = messageBox;
        this.diContainer = diContainer;
        this.appConsts = appConsts;
        this.dataEditorModel = dataEditorModel;
        // The same ".*" edit text and "All Files / JavaScript Files" filter are applied to both
        // the open and save dialogs.
        string extension = ".*";
        saveFileDialogSettings.SetEditText(extension);
        openFileDialogSettings.SetEditText(extension);
        string filter = "All Files (*.*)|*.*|JavaScript Files (*.js)|*.js";
        saveFileDialogSettings.SetHelpText(filter);
        openFileDialogSettings.SetHelpText(filter);
        // The three explain variants each run ExplainCurrentStatement with their own verbosity.
        // UpdateCommandStates keeps all four enabled exactly when Execute is.
        ExplainCommand = new ObservableState();
        ExplainAllPlansCommand = new ObservableState(new ActionDelegate(ExplainAllPlans));
        ExplainExecutionStatsCommand = new ObservableState(new ActionDelegate(ExplainExecutionStats));
        ExplainQueryPlannerCommand = new ObservableState(new ActionDelegate(ExplainQueryPlanner));
        outputToFile = new BoolSetting();
        OutputToFile.AddValueChangedHandler(new ValueChangedHandler2<bool>(OnOutputToFileChanged));
        outputFileName = new ColorBrush();
        overwriteOutputFile = new BoolSetting();
        // Sets the initial enabled state of the file-name and overwrite controls. After this,
        // OnOutputToFileChanged keeps them in step.
        UpdateOutputFileControls();
        // Shell runs default to stopping at the first error and to running without transactions.
        GetRunOptions().SetContinueOnError(false);
        GetRunOptions().SetUseTransactions(false);
    }

    /// <summary>
    /// Binds the session to a whole connection and restarts the shell. Caption, state and shell
    /// settings then come from the connection.
    /// </summary>
    public void SetServerConnection(IDocumentEntity connection)
    {
        this.connection = connection;
        Initialize();
    }

    /// <summary>
    /// Binds the session to one database and restarts the shell. The database then takes precedence
    /// over the connection wherever both are checked.
    /// </summary>
    public void SetServerNode(IDatabaseSession database)
    {
        this.database = database;
        Initialize();
    }

    /// <summary>
    /// Yields collection titles of the bound database, and yields nothing when the session is bound
    /// only to a connection.
    /// </summary>
    public IEnumerable<string> EnumerateScriptLines()
    {
        if (database == null)
        {
            yield break;
        }
        foreach (ICollectionStore collection in database.Collections)
        {
            yield return collection.Title;
        }
    }

    /// <summary>
    /// Describes the database when one is bound, otherwise the connection.
    /// </summary>
    public override ActionRequest CreateInfo()
    {
        if (database == null)
        {
            return ConnectionInfoModel.CreateForConnection(Name, connection);
        }
        return ConnectionInfoModel.CreateForDatabase(Name, database);
    }

    /// <summary>
    /// Captures the caller's SynchronizationContext first, so later FinishStatement and
    /// RefreshProgress calls run their work on it. The shell engine is created here and starts
    /// asynchronously. isInitializing blocks runs until OnShellStarted reports back.
    /// </summary>
    public override void Initialize()
    {
        syncContext = SynchronizationContext.Current;
        workareaModel.AddModelChangedHandler(new CompletedHandler3(OnModelChanged));
        workareaModel.GetMetadataSet().GetShellOptions().AddChangedHandler(new SimpleHandler(OnShellOptionsChanged));
        // Takes the title from the connection when set, otherwise from the database, for example
        // "Sales.Shell".
        SetCaption(string.Format("{0}.Shell", connection != null ? connection.Title : database.Title));
        LoadOutputFileName();
        finished?.Invoke();
        base.Initialize();
        isInitializing = true;
        UpdateCommandStates();
        output = new StringBuilder();
        AppendOutput("Initializing shell engine, please wait...\r\n");
        string databaseName = database != null ? database.Title : string.Empty;
        string executablePath, arguments;
        GetShellStartInfo(out executablePath, out arguments);
        MongoConnectionSettings settings = (connection ?? database.Connection).Document.GetSettings();
        shell = new ShellTool();
        // The timeout setting is in seconds and is converted to milliseconds, so 15 becomes 15000.
        shell.Start(executablePath, arguments, settings.GetConnectTimeoutSeconds() * 1000, BuildStartupStatements(databaseName), new ResultHandler(OnShellStarted));
    }

    /// <summary>
    /// Builds statements that run before any user input, each paired with a message. First comes
    /// X.509 authentication against "$external" when that mechanism is set with a non-empty user
    /// tag. Next comes "use &lt;db&gt;" when bound to a database. Last comes a load(...) call for
    /// each configured startup script file that exists; missing files are silently skipped.
    /// </summary>
    private List<TextMatch> BuildStartupStatements(string databaseName)
    {
        List<TextMatch> startupStatements = new List<TextMatch>();
        MongoConnectionSettings settings = (connection ?? database.Connection).Document.GetSettings();
        if (settings.GetAuthMechanism() == AuthMechanism.X509 && settings.GetTag().Length != 0)
        {
            startupStatements.Add(new TextMatch(string.Format("db.getSiblingDB(\"$external\").auth(\r\n{{\r\n    mechanism: \"MONGODB-X509\",\r\n    user: \"{0}\"\r\n}})", settings.GetTag()), "MONGODB-X509 authorizing..."));
        }
        if (databaseName != string.Empty)
        {
            startupStatements.Add(new TextMatch(string.Format("use {0}", databaseName), string.Format("Switching database to {0}...", databaseName)));
        }
        IList<string> startupScripts = workareaModel.GetMetadataSet().GetShellOptions().GetStartupScripts();
        foreach (string scriptPath in startupScripts)
        {
            if (File.Exists(scriptPath))
            {
                // The path is given normalized separators and wrapped in double quotes, so it can
                // be used as a JavaScript string literal in load().
                startupStatements.Add(new TextMatch(string.Format("load({0});", TextUtil.DoubleQuote(PathNormalizer.NormalizeSeparators(scriptPath))), string.Format("Loading {0}...", Path.GetFileName(scriptPath))));
            }
        }
        return startupStatements;
    }

    /// <summary>
    /// The output file name is saved before release so LoadOutputFileName can restore it next time.
    /// Removing handlers with new delegate instances works because delegates compare by target and
    /// method.
    /// </summary>
    protected override void OnRelease()
    {
        SaveOutputFileName();
        base.OnRelease();
        workareaModel.RemoveModelChangedHandler(new CompletedHandler3(OnModelChanged));
        workareaModel.GetMetadataSet().GetShellOptions().RemoveChangedHandler(new SimpleHandler(OnShellOptionsChanged));
        dataEditorModel.Commit();
        if (shell != null)
        {
            shell.RemoveErrorHandler(new ErrorHandler(OnShellError));
            shell.RemoveOutputHandler(new OutputHandler2(OnShellOutput));
            shell.RemoveCompletedHandler(new CompletedHandler2(OnShellCompleted));
            shell.RemoveClosedHandler(new ClosedHandler(OnShellClosed));
            // The engine is asked to stop once idle before it is shut down.
            shell.StopWhenIdle();
            shell.Shutdown();
        }
    }

    protected override string GetToolTipText()
    {
        return NodeHelper.BuildNodeSummary(Info);
    }

    protected override IEnumerable<ScriptItem> GetScripts()
    {
        List<ScriptItem> scripts = new List<ScriptItem>();
        foreach (SavedScript script in GetShellState().GetScripts())
        {
            scripts.Add(new ScriptItem(script.GetId(), script.GetText()));
        }
        return scripts;
    }

    protected override IEnumerable<FavoriteItem> GetFavorites()
    {
        List<FavoriteItem> favorites = new List<FavoriteItem>();
        foreach (SavedFavorite favorite in GetShellState().GetFavorites())
        {
            favorites.Add(new FavoriteItem(favorite.GetId(), favorite.GetText(), favorite.GetName()));
        }
        return favorites;
    }

    /// <summary>
    /// Replaces the stored script list completely: it is cleared first, so any saved script missing
    /// from the argument is dropped.
    /// </summary>
    protected override void SaveScripts(IList<ScriptItem> scripts)
    {
        ShellState state = GetShellState();
        state.GetScripts().Clear();
        foreach (ScriptItem script in scripts)
        {
            state.GetScripts().Add(new SavedScript(script.GetId(), script.GetText()));
        }
    }

    protected override void SaveFavorites(IList<FavoriteItem> favorites)
    {
        ShellState state = GetShellState();
        state.GetFavorites().Clear();
        foreach (FavoriteItem favorite in favorites)
        {
            state.GetFavorites().Add(new SavedFavorite(favorite.GetId(), favorite.GetFavoriteName(), favorite.GetText()));
        }
    }

    /// <summary>
    /// Statements are split with a fresh ScriptSession, and no tag is supplied for any of them.
    /// </summary>
    protected override TextMatch[] ParseStatements(string text)
    {
        ScriptSession session = new ScriptSession();
        return session.ParseStatements(text, null);
    }

    protected override void ShowHelp()
    {
        diContainer.Resolve<IDetailScreen>().GetHelpViewer().ShowTopic(PageTemplate.Shell);
    }

    /// <summary>
    /// Passes this controller as the value transformer, so every command of the script goes through
    /// TransformValue.
    /// </summary>
    protected override ScriptRunner2 CreateScriptRunner(StreamReader reader, StreamWriter writer)
    {
        transformCount = 0;
        return new ScriptRunner2(reader, writer, GetRunOptions().GetContinueOnError(), new ScriptRunner(), this);
    }

    /// <summary>
    /// Reports progress as (count, 0), with no total, then blocks until the shell returns the
    /// command's output, which becomes the transformed value.
    /// </summary>
    public string TransformValue(string command)
    {
        progressChanged?.Invoke(transformCount++, 0);
        return shell.SendCommandAndWait(command);
    }

    protected override void OnBeforeRun()
    {
    }

    public override bool AllowRunScript()
    {
        return workareaModel.GetMetadataSet().GetShellOptions().GetAllowRunScript();
    }

    public override string GetStatusCaption()
    {
        return workareaModel.GetMetadataSet().GetShellOptions().GetStatusCaption();
    }

    public override int GetRetentionCount()
    {
        return workareaModel.GetMetadataSet().GetShellOptions().GetRetentionCount();
    }

    /// <summary>
    /// Resets per-run state before anything is sent. Any failure, including a missing shell or a
    /// bad output file, is written to the output as an error and ends the run through
    /// FinishStatement(false).
    /// </summary>
    protected override void ExecuteStatements(TextMatch[] statementsToRun)
    {
        statements = statementsToRun;
        statementsPending = true;
        currentStatementIndex = 0;
        stopRequested = false;
        resultDocuments = null;
        output.Clear();
        try
        {
            if (shell == null)
            {
                throw new ShellNotStartedException();
            }
            OpenResultFile();
            ExecuteCurrentStatement();
        }
        catch (Exception ex)
        {
            OnShellError(ex.Message);
            FinishStatement(false);
        }
    }

    /// <summary>
    /// Only flags the stop and asks the shell to stop when idle. The run ends when the shell
    /// reports completion or closes.
    /// </summary>
    protected override void StopExecution()
    {
        stopRequested = true;
        shell?.StopWhenIdle();
    }

    protected override void UpdateCommandStates()
    {
        base.UpdateCommandStates();
        bool canExecute = GetExecuteCommand().GetIsOpen();
        ExplainCommand.SetIsOpen(canExecute);
        ExplainAllPlansCommand.SetIsOpen(canExecute);
        ExplainExecutionStatsCommand.SetIsOpen(canExecute);
        ExplainQueryPlannerCommand.SetIsOpen(canExecute);
    }

    /// <summary>
    /// Blocks running while the shell engine is still starting.
    /// </summary>
    protected override bool CanRun()
    {
        return base.CanRun() && !isInitializing;
    }

    private void UpdateOutputFileControls()
    {
        OutputFileName.SetEnabled(OutputToFile.GetValue());
        OverwriteOutputFile.SetEnabled(OutputToFile.GetValue());
    }

    /// <summary>
    /// Sends statements[currentStatementIndex] to the shell, making sure it has a statement
    /// terminator. A string tag on the statement is written as its caption. Otherwise, with more
    /// than one statement, a command header is written and writeResultHeader stays set until output
    /// arrives.
    /// </summary>
    private void ExecuteCurrentStatement()
    {
        receivedLineCount = 0;
        lastRefreshTime = DateTime.Now;
        TextMatch statement = statements[currentStatementIndex];
        string command = TextHelpers.EnsureStatementTerminator(statement.GetText());
        lock (syncRoot)
        {
            bool hasCaption = statement.GetTag() is string;
            writeResultHeader = statements.Length > 1 && !hasCaption;
            if (hasCaption)
            {
                output.AppendLine((string)statement.GetTag());
            }
            else if (writeResultHeader)
            {
                output.Append(BuildCommandHeader(command));
            }
        }
        // Only the last statement collects documents. With three statements, indexes 0 and 1 get
        // null and index 2 gets a new list.
        resultDocuments = currentStatementIndex == statements.Length - 1 ? new List<BsonDocument>() : null;
        // Clears the document editor before each statement so a grid from an earlier run is not
        // shown with new output.
        dataEditorModel.Clear();
        statementStartTime = DateTime.Now;
        progressChanged?.Invoke(currentStatementIndex, statements.Length);
        RefreshProgress(true);
        // Returns without waiting. Output arrives through OnShellOutput and the end of the
        // statement through OnShellCompleted.
        shell.SendCommand(command);
    }

    /// <summary>
    /// Statements after the first start with a blank line. Unless result headers are omitted, the
    /// header holds the current time, "// Command #n:" with a 1-based n, and each non-empty command
    /// line prefixed with "//". For index 1 this gives "// Command #2:".
    /// </summary>
    private string BuildCommandHeader(string command)
    {
        StringBuilder header = new StringBuilder();
        if (currentStatementIndex > 0)
        {
            header.AppendLine();
        }
        if (!workareaModel.GetMetadataSet().GetShellOptions().GetOmitResultHeaders())
        {
            header.AppendLine(string.Format("// {0}", DateTime.Now));
            header.AppendLine(string.Format("// Command #{0}:", currentStatementIndex + 1));
            foreach (string line in command.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                header.AppendLine(string.Format("// {0}", line));
            }
        }
        return header.ToString();
    }

    /// <summary>
    /// Releases the session when its database is closed or removed, or when its connection is
    /// disconnected or removed. Adding, removing or renaming any collection raises finished.
    /// </summary>
    private void OnModelChanged(ITreeNode node, ModelChangeKind kind)
    {
        if (ReferenceEquals(node, database))
        {
            if (!database.IsOpen || kind == ModelChangeKind.Removed)
            {
                Release();
            }
        }
        else if (ReferenceEquals(node, connection))
        {
            if (!connection.IsConnected() || kind == ModelChangeKind.Removed)
            {
                Release();
            }
        }
        switch (kind)
        {
            case ModelChangeKind.Added:
            case ModelChangeKind.Removed:
            case ModelChangeKind.Renamed:
                if (node is ICollectionStore)
                {
                    finished?.Invoke();
                }
                break;
        }
    }

    /// <summary>
    /// Chooses the shell binary from the server build and connection security. A "3.2.0-rc" build
    /// has its own binary. Plain connections pick by version, and only on 64-bit for the newer
    /// binaries. GSSAPI, X.509 or SSL require 64-bit and otherwise throw. For example, a 3.4 server
    /// on 32-bit without SSL fails the 3.6, 3.4 and 3.2 checks because they need 64-bit, and gets
    /// "m30.dll".
    /// </summary>
    private void GetShellStartInfo(out string executablePath, out string arguments)
    {
        IDocumentEntity entity = connection ?? database.Connection;
        MongoConnectionSettings settings = entity.Document.GetSettings();
        if (entity.BuildInfo.GetVersion().StartsWith("3.2.0-rc"))
        {
            executablePath = "m30.dll";
        }
        else if (settings.GetAuthMechanism() != AuthMechanism.Gssapi && settings.GetAuthMechanism() != AuthMechanism.X509 && !settings.GetUseSsl())
        {
            if (entity.BuildInfo.IsAtLeast36() && EnvironmentInfo.Is64Bit())
            {
                executablePath = Path.Combine("lib36", "m36e.dll");
            }
            else if (entity.BuildInfo.IsAtLeast34() && EnvironmentInfo.Is64Bit())
            {
                executablePath = Path.Combine("lib34", "m34e.dll");
            }
            else if (entity.BuildInfo.IsAtLeast32() && EnvironmentInfo.Is64Bit())
            {
                executablePath = "m32e.dll";
            }
            else if (entity.BuildInfo.IsAtLeast30())
            {
                executablePath = "m30.dll";
            }
            else if (entity.BuildInfo.IsAtLeast26())
            {
                executablePath = "m26.dll";
            }
            else
            {
                executablePath = "m24.dll";
            }
        }
        else
        {
            // On 32-bit, SSL is reported before the auth mechanism, even when both apply.
            if (!EnvironmentInfo.Is64Bit())
            {
                if (settings.GetUseSsl())
                {
                    throw new SslRequires64BitException();
                }
                throw new AuthMechanismRequires64BitException(settings.GetAuthMechanism());
            }
            if (entity.BuildInfo.IsAtLeast36())
            {
                executablePath = Path.Combine("lib36", "m36e.dll");
            }
            else if (entity.BuildInfo.IsAtLeast34())
            {
                executablePath = Path.Combine("lib34", "m34e.dll");
            }
            else
            {
                executablePath = "m32e.dll";
            }
        }
        // The relative choice is resolved against the application's base directory.
        executablePath = Path.Combine(EnvironmentInfo.GetBaseDirectory(), executablePath);
        arguments = BuildShellArguments();
    }

    /// <summary>
    /// Uses the connection's entity name as the target. --quiet suppresses the shell banner and
    /// --norc skips the user's rc file, so output holds only statement results.
    /// </summary>
    private string BuildShellArguments()
    {
        StringBuilder arguments = new StringBuilder();
        IDocumentEntity entity = database != null ? database.Connection : connection;
        arguments.Append(entity.GetEntityName());
        arguments.Append(" --quiet");
        arguments.Append(" --norc");
        return arguments.ToString();
    }

    /// <summary>
    /// Handles one output chunk from the shell. The counter is bumped before locking so progress
    /// reflects every chunk, including log lines hidden by the options. With a result file open,
    /// text goes only to the file and is never parsed into documents.
    /// </summary>
    private void OnShellOutput(string text)
    {
        receivedLineCount++;
        lock (syncRoot)
        {
            bool isLogMessage = IsShellLogMessage(text);
            if (isLogMessage && Options.GetHideLogMessages())
            {
                return;
            }
            // The execution time is measured when the first visible chunk arrives, not when the
            // statement finishes.
            if (writeResultHeader && !workareaModel.GetMetadataSet().GetShellOptions().GetOmitResultHeaders())
            {
                output.AppendLine(string.Format("// Execution time: {0:F1}s", (DateTime.Now - statementStartTime).TotalSeconds));
                output.AppendLine("// Result:");
                writeResultHeader = false;
            }
            if (resultFileWriter != null)
            {
                resultFileWriter.Write(text);
            }
            else
            {
                output.Append(text);
                if (resultDocuments != null && !isLogMessage)
                {
                    // Each chunk must parse as a whole document. The first chunk that does not
                    // parse drops the whole list, so the run falls back to text output only.
                    try
                    {
                        BsonDocument document = BsonConverter.ParseDocument(text);
                        resultDocuments.Add(document);
                    }
                    catch
                    {
                        resultDocuments = null;
                    }
                }
            }
        }
        RefreshProgress(false);
    }

    /// <summary>
    /// Treats a line as shell log noise if it is the readMode downgrade notice or starts with a
    /// timestamp of the current UTC month. Such a timestamp looks like
    /// "YYYY-MM-DDThh:mm:ss.fff+zzzz I ", followed by severity I, W or D. The "2" check is a quick
    /// rejection before building the regex.
    /// </summary>
    public static bool IsShellLogMessage(string text)
    {
        string trimmed = text.Trim();
        if (trimmed.StartsWith("Cannot use 'commands' readMode, degrading to 'legacy' mode"))
        {
            return true;
        }
        if (!trimmed.StartsWith("2"))
        {
            return false;
        }
        string month = DateTime.UtcNow.ToString("yyyy-MM");
        string pattern = string.Format("{0}-\\d\\dT\\d\\d:\\d\\d:\\d\\d\\.\\d\\d\\d[+-]\\d\\d\\d\\d\\s[IWD]\\s", month);
        return Regex.IsMatch(trimmed, pattern);
    }

    /// <summary>
    /// Runs on the captured context with Send, so it blocks until the UI side is done. It sends the
    /// next statement only when asked to continue and the current statement is not the last.
    /// Otherwise it publishes results and clears the busy state. With three statements, completing
    /// index 2 always ends the run.
    /// </summary>
    private void FinishStatement(bool continueWithNext)
    {
        syncContext.Send(state =>
        {
            if (continueWithNext && statementsPending && currentStatementIndex != statements.Length - 1)
            {
                RefreshProgress(true);
                currentStatementIndex = currentStatementIndex + 1;
                ExecuteCurrentStatement();
                return;
            }
            CompleteExecution();
            SetBusyState(string.Empty, false);
        }, null);
    }

    /// <summary>
    /// Unforced calls raise rowsReceived at most about every 500 ms. Forced calls, used at
    /// statement boundaries, always raise it.
    /// </summary>
    private void RefreshProgress(bool force)
    {
        if (force || (DateTime.Now - lastRefreshTime).TotalMilliseconds > 500d)
        {
            syncContext.Send(new SendOrPostCallback(OnRefreshProgress), null);
        }
    }

    /// <summary>
    /// Clears writeResultHeader so a later chunk does not write the execution-time and result lines
    /// after the error.
    /// </summary>
    private void OnShellError(string message)
    {
        writeResultHeader = false;
        lock (syncRoot)
        {
            output.Append("Error: " + message);
        }
    }

    /// <summary>
    /// A stop request turns normal completion into the end of the run.
    /// </summary>
    private void OnShellCompleted()
    {
        FinishStatement(!stopRequested);
    }

    /// <summary>
    /// Dropping the shell makes the next ExecuteStatements fail with ShellNotStartedException until
    /// the session is initialized again.
    /// </summary>
    private void OnShellClosed()
    {
        shell = null;
        FinishStatement(false);
    }

    /// <summary>
    /// Does nothing unless output to a file is enabled, and throws when no file name is set.
    /// Overwrite truncates the file with FileMode.Create. Otherwise output is appended, after a
    /// blank-line separator when the file already exists.
    /// </summary>
    private void OpenResultFile()
    {
        if (!OutputToFile.GetValue())
        {
            return;
        }
        if (OutputFileName.IsEmpty())
        {
            throw new Exception("File name cannot be empty.");
        }
        bool appendSeparator = !OverwriteOutputFile.GetValue() && File.Exists(OutputFileName.GetValue());
        FileMode mode = OverwriteOutputFile.GetValue() ? FileMode.Create : FileMode.Append;
        resultFileWriter = new StreamWriter(File.Open(OutputFileName.GetValue(), mode), Encoding.UTF8);
        if (appendSeparator)
        {
            resultFileWriter.Write("\r\n\r\n");
        }
    }

    /// <summary>
    /// Flushes and closes the writer, then nulls it so OnShellOutput goes back to the in-memory
    /// buffer.
    /// </summary>
    private void CloseResultFile()
    {
        if (resultFileWriter == null)
        {
            return;
        }
        resultFileWriter.Flush();
        resultFileWriter.Close();
        resultFileWriter = null;
    }

    /// <summary>
    /// Ends a run. It disables Stop, forces a final progress update, notes the result file when one
    /// was used, closes the file and pushes the collected text to the output. It then reports
    /// whether documents are available. Documents exist only when the last statement ran in memory
    /// and every chunk parsed.
    /// </summary>
    private void CompleteExecution()
    {
        GetStopCommand().SetIsOpen(false);
        RefreshProgress(true);
        lock (syncRoot)
        {
            if (resultFileWriter != null)
            {
                output.AppendLine(string.Format("Please find results in '{0}' file.", OutputFileName.GetValue()));
            }
            CloseResultFile();
            AppendOutput(output.ToString());
            bool hasDocuments = resultDocuments != null && resultDocuments.Count != 0;
            resultsAvailable?.Invoke(hasDocuments);
            if (hasDocuments)
            {
                // Editing is tied to a collection only when bound to a database and the statement
                // names an existing collection. Otherwise the editor gets a null mapping.
                ICollectionStore collection = null;
                if (database != null)
                {
                    TextMatch statement = statements[currentStatementIndex];
                    ScriptSession session = new ScriptSession();
                    string collectionName = session.ExtractCollectionName(statement.GetText());
                    collection = collectionName != string.Empty ? database.Collections.FindByName(collectionName) : null;
                }
                dataEditorModel.AddMapping(collection != null ? new FieldEditService(this, collection) : null);
                dataEditorModel.SetIndexes(database != null ? database.Connection : connection, null);
                dataEditorModel.SetDocumentList(resultDocuments);
                // The caption shows the count, for example "Documents fetched: 3".
                string caption = string.Format("Documents fetched: {0}", resultDocuments.Count);
                dataEditorModel.RenameCollection(string.Empty, caption);
            }
            output.Clear();
        }
    }

    /// <summary>
    /// Scripts, favorites and the output file name are stored per database, keyed by connection and
    /// database title. They are stored per connection when no database is bound.
    /// </summary>
    private ShellState GetShellState()
    {
        if (database != null)
        {
            return Options.GetStates().GetDatabaseState(database.Connection.Title, database.Title);
        }
        return Options.GetStates().GetConnectionState(connection.Title);
    }

    /// <summary>
    /// Clears the base run-mode flags, then wraps the statement under the cursor in an explain
    /// call. For example "db.c.find({a:1});" becomes db.c.find({a:1}).explain("executionStats"). An
    /// empty statement only shows a message.
    /// </summary>
    private void ExplainCurrentStatement(ExplainMode explainMode)
    {
        executeCurrent = false;
        executeAll = false;
        executeSelection = false;
        // Trailing semicolons are stripped so explain() chains onto the expression itself.
        string statement = GetCurrentStatement().Trim().TrimEnd(';');
        if (statement == string.Empty)
        {
            messageBox.ShowMessage("There isn't a statement under the cursor.", "OK", "Information");
            return;
        }
        string verbosity;
        switch (explainMode)
        {
            case ExplainMode.QueryPlanner:
                verbosity = "queryPlanner";
                break;
            case ExplainMode.AllPlansExecution:
                verbosity = "allPlansExecution";
                break;
            case ExplainMode.ExecutionStats:
                verbosity = "executionStats";
                break;
            default:
                throw new ArgumentOutOfRangeException("explainMode");
        }
        string script = string.Format("{0}.explain(\"{1}\")", statement, verbosity);
        ExecuteScript(script);
    }

    /// <summary>
    /// Falls back to result.txt in the application data directory when no file name was saved.
    /// </summary>
    private void LoadOutputFileName()
    {
        ShellState state = GetShellState();
        OutputFileName.SetValue(state.GetOutputFileName());
        if (OutputFileName.GetValue() == string.Empty)
        {
            OutputFileName.SetValue(Path.Combine(appConsts.DataDirectory(), "result.txt"));
        }
    }

    private void SaveOutputFileName()
    {
        GetShellState().SetOutputFileName(OutputFileName.GetValue());
    }

    private void OnShellOptionsChanged()
    {
        ApplyEditorSettings();
    }

    public IBulkWriter DataEditorModel
    {
        get { return dataEditorModel; }
    }

    public IDocument ExplainCommand
    {
        get { return explainCommand; }
        private set { explainCommand = value; }
    }

    public IDocument ExplainQueryPlannerCommand
    {
        get { return explainQueryPlannerCommand; }
        private set { explainQueryPlannerCommand = value; }
    }

    public IDocument ExplainExecutionStatsCommand
    {
        get { return explainExecutionStatsCommand; }
        private set { explainExecutionStatsCommand = value; }
    }

    public IDocument ExplainAllPlansCommand
    {
        get { return explainAllPlansCommand; }
        private set { explainAllPlansCommand = value; }
    }

    public BoolSetting OutputToFile
    {
        get { return outputToFile; }
    }

    public ColorBrush OutputFileName
    {
        get { return outputFileName; }
    }

    public BoolSetting OverwriteOutputFile
    {
        get { return overwriteOutputFile; }
    }

    public override System.Drawing.Color? Color
    {
        get
        {
            if (database == null)
            {
                return connection?.Document?.GetColor();
            }
            return database.Connection?.Document?.GetColor();
        }
    }

    public override IProcessorController Info
    {
        get
        {
            if (database == null)
            {
                return connection;
            }
            return database;
        }
    }

    private ShellOptions Options
    {
        get { return workareaModel.GetMetadataSet().GetShellOptions(); }
    }

    public void AddRowsReceivedHandler(RowsReceivedHandler handler)
    {
        rowsReceived += handler;
    }

    public void RemoveRowsReceivedHandler(RowsReceivedHandler handler)
    {
        rowsReceived -= handler;
    }

    public void AddResultsAvailableHandler(ResultsAvailableHandler handler)
    {
        resultsAvailable += handler;
    }

    public void RemoveResultsAvailableHandler(ResultsAvailableHandler handler)
    {
        resultsAvailable -= handler;
    }

    public void AddFinishedHandler(ShellFinishedHandler handler)
    {
        finished += handler;
    }

    public void RemoveFinishedHandler(ShellFinishedHandler handler)
    {
        finished -= handler;
    }

    public void AddMessageHandler(ShellMessageHandler handler)
    {
        messageReceived += handler;
    }

    public void RemoveMessageHandler(ShellMessageHandler handler)
    {
        messageReceived -= handler;
    }

    public void AddOutputHandler(StatementResultHandler handler)
    {
        outputReceived += handler;
    }

    public void RemoveOutputHandler(StatementResultHandler handler)
    {
        outputReceived -= handler;
    }

    public void AddProgressHandler(ExecutionProgressHandler handler)
    {
        progressChanged += handler;
    }

    public void RemoveProgressHandler(ExecutionProgressHandler handler)
    {
        progressChanged -= handler;
    }

    /// <summary>
    /// Forwards to messageReceived with the text first and the line second.
    /// </summary>
    void ICursorReader.SetCount(int line, string text)
    {
        messageReceived?.Invoke(text, line);
    }

    void ICursorReader.SetFlags(int line, string text, bool isError, bool isLast)
    {
        outputReceived?.Invoke(line, text, isError, isLast);
    }

    string ICursorReader.Release
    {
        get { return string.Empty; }
    }

    private void ExplainAllPlans()
    {
        ExplainCurrentStatement(ExplainMode.AllPlansExecution);
    }

    private void ExplainExecutionStats()
    {
        ExplainCurrentStatement(ExplainMode.ExecutionStats);
    }

    private void ExplainQueryPlanner()
    {
        ExplainCurrentStatement(ExplainMode.QueryPlanner);
    }

    private void OnOutputToFileChanged(bool value)
    {
        UpdateOutputFileControls();
    }

    /// <summary>
    /// Runs when engine start-up ends. On failure the shell is dropped, so later runs fail with
    /// ShellNotStartedException. On success the output, error, completion and close handlers are
    /// attached. Either way initializing ends and commands are re-enabled.
    /// </summary>
    private void OnShellStarted(string message, bool failed)
    {
        AppendOutput(message);
        if (failed)
        {
            shell = null;
        }
        else
        {
            AppendOutput("Shell engine initialized successfully.\r\n");
            shell.AddErrorHandler(new ErrorHandler(OnShellError));
            shell.AddOutputHandler(new OutputHandler2(OnShellOutput));
            shell.AddCompletedHandler(new CompletedHandler2(OnShellCompleted));
            shell.AddClosedHandler(new ClosedHandler(OnShellClosed));
        }
        isInitializing = false;
        UpdateCommandStates();
    }

    /// <summary>
    /// Publishes the chunk count for the current statement and restarts the 500 ms throttle window.
    /// </summary>
    private void OnRefreshProgress(object state)
    {
        rowsReceived?.Invoke(receivedLineCount);
        lastRefreshTime = DateTime.Now;
    }
}
