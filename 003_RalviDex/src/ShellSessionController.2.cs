/*
 * Runs an interactive Mongo shell session against one workspace server or database and feeds its
 * output to the editor and the document grid. UseConnection or UseServer stores the target and
 * calls RaiseCompleted, which captures the calling synchronization context and starts an external
 * shell engine with startup commands. ExecuteStatementsCore sends parsed statements one at a time.
 * Engine callbacks append output under syncRoot to a shared buffer, or to a result file. Each
 * finish is marshalled back through CompleteStatement, which either sends the next statement or
 * publishes the buffered text and any BSON documents parsed from the last statement to the query
 * executor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using MongoDB.Bson;

internal class ShellSessionController : FavoriteScriptsEditor, IDataRow, IRowWriter, IStyledControl, IFormSettings
{
	private IToggleControl explainCommand;

	private IToggleControl explainQueryPlannerCommand;

	private IToggleControl explainExecutionStatsCommand;

	private IToggleControl explainAllPlansCommand;

	/// <summary>
	/// Save-to-file switch. When true, OpenResultFile streams output to the path in footerRow
	/// instead of the buffer, and changing it shows or hides the path and overwrite options.
	/// </summary>
	private readonly BooleanValue headerRow;

	/// <summary>
	/// Result file path, restored from and saved to the per-connection shell configuration.
	/// </summary>
	private readonly StringValue footerRow;

	/// <summary>
	/// Overwrite flag for the result file: true opens it with FileMode.Create, false appends.
	/// </summary>
	private readonly BooleanValue detailRow;

	private RowCountHandler rowCountChanged;

	private ResultsFetchedHandler resultsFetched;

	/// <summary>
	/// Raised after startup and whenever a collection is added, removed or renamed, so listeners
	/// can refresh collection names.
	/// </summary>
	private ShellReadyHandler shellReady;

	private OutputReceivedHandler outputReceived;

	private OutputDetailHandler outputDetail;

	private readonly IWorkspace workspace;

	private readonly IMessageBox messageBox;

	private readonly IDiContainer container;

	private readonly IAppConsts appConsts;

	private IServer server;

	/// <summary>
	/// RaiseCompleted uses server when it is set and dereferences database otherwise, so one of the
	/// two must be assigned first.
	/// </summary>
	private IMongoRepository database;

	private ShellEngine shellEngine;

	private int ownerThreadId;

	/// <summary>
	/// Captured in RaiseCompleted; CompleteStatement and ReportProgress use Send through it, so
	/// statement chaining and progress events run on that context.
	/// </summary>
	private SynchronizationContext syncContext;

	/// <summary>
	/// Accumulates the text of a whole run. Engine callbacks write to it too, so every access holds
	/// syncRoot; it is cleared when a run starts and after publishing.
	/// </summary>
	private StringBuilder output;

	/// <summary>
	/// Non-null only while the last statement runs. Any output chunk that fails to parse sets it to
	/// null, which stops the grid from being filled.
	/// </summary>
	private List<BsonDocument> fetchedDocuments;

	/// <summary>
	/// Output callbacks counted for the current statement, including skipped noise; reported as the
	/// row count.
	/// </summary>
	private int outputCount;

	private DateTime lastProgressTime;

	private TextRange[] statements;

	private int statementIndex;

	private DateTime statementStartTime;

	/// <summary>
	/// Set for untagged statements in a multi-statement run; the first output line writes the
	/// timing and result header, then clears it.
	/// </summary>
	private bool writeResultHeader;

	private bool runAllStatements;

	private readonly object syncRoot = new object();

	private readonly IQueryExecutor queryExecutor;

	private StreamWriter resultWriter;

	/// <summary>
	/// True from engine launch until OnShellStarted; CanExecute2 returns false while it is set.
	/// </summary>
	private bool initializing;

	private bool stopRequested;

	public ShellSessionController(IWorkspace workspace, IAffixSettings affixSettings, IKeyValueSetting keyValueSetting, IMessageBox messageBox, IQueryExecutor queryExecutor, IDiContainer container, IPathResolver pathResolver, IErrorLogger errorLogger, ISettingLookup settingLookup, IAppConsts appConsts, IConnectionInfo connectionInfo, ILogger2 logger) : base(workspace, affixSettings, keyValueSetting, messageBox, pathResolver, errorLogger, settingLookup, connectionInfo, logger)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (queryExecutor == null)
		{
			throw new ArgumentNullException("dataEditorModel");
		}
		if (container == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (appConsts == null)
		{
			throw new ArgumentNullException("appConsts");
		}
		this.workspace = workspace;
		this.messageBox = messageBox;
		this.container = container;
		this.appConsts = appConsts;
		this.queryExecutor = queryExecutor;
		// Each value is passed to keyValueSetting first and then to affixSettings: a ".*" suffix,
		// then a file-dialog filter offering all files or .js files.
		IAffixSettings affix = affixSettings;
		string text;
		keyValueSetting.SetValue(text = ".*");
		affix.SetSuffix(text);
		IAffixSettings affix2 = affixSettings;
		keyValueSetting.SetDefault(text = "All Files (*.*)|*.*|JavaScript Files (*.js)|*.js");
		affix2.SetSeparator(text);
		// The plain explain toggle has no action; each mode toggle calls Explain with its own
		// mode.
		this.SetExplainCommand(new ChangeNotifier());
		this.SetExplainAllPlansCommand(new ChangeNotifier(new ActionHandler(ExplainAllPlansExecution)));
		this.SetExplainExecutionStatsCommand(new ChangeNotifier(new ActionHandler(ExplainExecutionStats)));
		this.SetExplainQueryPlannerCommand(new ChangeNotifier(new ActionHandler(ExplainQueryPlanner)));
		this.headerRow = new BooleanValue();
		this.HeaderRow.AddChanging(new ValueChangedHandler<bool>(OnSaveToFileChanged));
		this.footerRow = new StringValue();
		this.detailRow = new BooleanValue();
		// Applies the initial visibility of the file options from the save-to-file value.
		UpdateFileOptionsVisibility();
	}

	/// <summary>
	/// Each setter starts the session at once through RaiseCompleted. A second call would subscribe
	/// the workspace handlers again and launch another engine.
	/// </summary>
	public void UseConnection(IServer server)
	{
		this.server = server;
		RaiseCompleted();
	}

	public void UseServer(IMongoRepository database)
	{
		this.database = database;
		RaiseCompleted();
	}

	/// <summary>
	/// Lazy iterator, so the null check runs when enumeration starts; a server-only session yields
	/// nothing.
	/// </summary>
	public IEnumerable<string> EnumerateDatabaseNames()
	{
		if (this.database == null)
		{
			yield break;
		}
		foreach (IMongoStore collection in this.database.Collections)
		{
			yield return collection.Title;
		}
	}

	public override ConnectionDescriptor GetContext()
	{
		if (this.database == null)
		{
			return ShellFactory.ForServer(this.Caption(), this.server);
		}
		return ShellFactory.ForDatabase(this.Caption(), this.database);
	}

	/// <summary>
	/// The context and thread are captured first, so later marshalling targets the caller's thread.
	/// initializing is set after base.RaiseCompleted, and UpdateCommands then disables execution
	/// until OnShellStarted fires.
	/// </summary>
	public override void RaiseCompleted()
	{
		this.syncContext = SynchronizationContext.Current;
		this.ownerThreadId = Thread.CurrentThread.ManagedThreadId;
		this.workspace.AddStateChanged(new ConnectionChangedHandler(OnWorkspaceStateChanged));
		this.workspace.GetOptions().GetShellOptions().AddChangedHandler(new SettingChangedHandler(OnShellSettingsChanged));
		// A server titled "local" gives the name "local.Shell".
		this.SetName(string.Format("{0}.Shell", this.server != null ? this.server.Title : this.database.Title));
		this.LoadResultFileName();
		ShellReadyHandler readyHandler = this.shellReady;
		if (readyHandler != null)
		{
			readyHandler();
		}
		base.RaiseCompleted();
		this.initializing = true;
		UpdateCommands();
		this.output = new StringBuilder();
		this.RaiseStatus("Initializing shell engine, please wait...\r\n");
		string enginePath;
		string arguments;
		string initializeFile;
		this.GetShellStartInfo(out enginePath, out arguments, out initializeFile);
		ConnectionSettings settings = (this.server ?? this.database.Server).Properties.Settings;
		this.shellEngine = new ShellEngine();
		// The connect timeout is converted from seconds to milliseconds, so 30 becomes 30000.
		this.shellEngine.Run(enginePath, arguments, settings.ConnectTimeoutSeconds * 1000, this.BuildStartupCommands(initializeFile), new ShellStartHandler(OnShellStarted));
	}

	/// <summary>
	/// Each TextRange pairs a command with the progress text shown for it. An empty databaseName
	/// skips the "use" command; it is empty unless the lib34 engine was chosen for a database
	/// session.
	/// </summary>
	private List<TextRange> BuildStartupCommands(string databaseName)
	{
		List<TextRange> list = new List<TextRange>();
		ConnectionSettings settings = (this.server ?? this.database.Server).Properties.Settings;
		// X509 authentication runs only when a label is configured; the label becomes the user.
		if (settings.AuthMechanism == AuthMechanism.X509 && settings.Label.Length != 0)
		{
			list.Add(new TextRange(string.Format("db.getSiblingDB(\"$external\").auth(\r\n{{\r\n    mechanism: \"MONGODB-X509\",\r\n    user: \"{0}\"\r\n}})", settings.Label), "MONGODB-X509 authorizing..."));
		}
		if (databaseName != string.Empty)
		{
			list.Add(new TextRange(string.Format("use {0}", databaseName), string.Format("Switching database to {0}...", databaseName)));
		}
		IList<string> startupScripts = this.workspace.GetOptions().GetShellOptions().GetScanPaths();
		if (startupScripts.Count != 0)
		{
			foreach (string text in startupScripts)
			{
				// Startup scripts that don't exist are skipped silently. The rest are loaded with
				// forward-slash paths in double quotes, so C:\s\a.js becomes load("C:/s/a.js");.
				if (File.Exists(text))
				{
					list.Add(new TextRange(string.Format("load({0});", StringHelper.QuoteDouble(PathHelper.ToForwardSlashes(text))), string.Format("Loading {0}...", Path.GetFileName(text))));
				}
			}
		}
		return list;
	}

	/// <summary>
	/// The result path is saved before teardown. Engine events are removed before WaitAndStop, so
	/// stopping the engine sends no output, finish or exit callbacks back into this controller.
	/// </summary>
	protected override void Finish()
	{
		SaveResultFileName();
		base.Finish();
		this.workspace.RemoveStateChanged(new ConnectionChangedHandler(OnWorkspaceStateChanged));
		this.workspace.GetOptions().GetShellOptions().RemoveChangedHandler(new SettingChangedHandler(OnShellSettingsChanged));
		this.queryExecutor.Detach();
		if (this.shellEngine != null)
		{
			this.shellEngine.RemoveErrorReceived(new ShellErrorHandler(OnShellError));
			this.shellEngine.RemoveOutputReceived(new ShellOutputHandler(OnShellOutput));
			this.shellEngine.RemoveFinished(new ShellBusyHandler(OnShellFinished));
			this.shellEngine.RemoveExited(new ShellExitHandler(OnShellExited));
			this.shellEngine.WaitAndStop();
			this.shellEngine.Shutdown();
		}
	}

	protected override IEnumerable<ScriptReference> LoadScripts()
	{
		List<ScriptReference> list = new List<ScriptReference>();
		foreach (NamedReference2 entry in this.GetShellConfiguration().Entries())
		{
			list.Add(new ScriptReference(entry.GetVersion(), entry.GetName()));
		}
		return list;
	}

	protected override IEnumerable<Favorite> LoadFavorites()
	{
		List<Favorite> list = new List<Favorite>();
		foreach (Message2 entry in this.GetShellConfiguration().Links())
		{
			list.Add(new Favorite(entry.GetCode(), entry.GetBody(), entry.GetTitle()));
		}
		return list;
	}

	/// <summary>
	/// Replaces all stored entries with the given list; each gets an empty third field.
	/// </summary>
	protected override void SaveScripts(IList<ScriptReference> scripts)
	{
		PersistentState configuration = this.GetShellConfiguration();
		configuration.Entries().Clear();
		foreach (ScriptReference script in scripts)
		{
			configuration.Entries().Add(new NamedReference2(script.Id, script.Text, string.Empty));
		}
	}

	protected override void SaveFavorites(IList<Favorite> favorites)
	{
		PersistentState configuration = this.GetShellConfiguration();
		configuration.Links().Clear();
		foreach (Favorite favorite in favorites)
		{
			configuration.Links().Add(new Message2(favorite.Id(), favorite.FavoriteName(), favorite.Text()));
		}
	}

	protected override TextRange[] ParseStatements(string script)
	{
		ShellCommandParser parser = new ShellCommandParser();
		return parser.ExtractStatements(script);
	}

	/// <summary>
	/// Passes the Shell category to the subject of the resolved settings presenter.
	/// </summary>
	protected override void ResetEditor()
	{
		this.container.Resolve<ISettingsPresenter>().Subject().Category(SortKind.Shell);
	}

	/// <summary>
	/// Returns the shell options' verbose flag and is read fresh on every access; Title and
	/// CaretPosition likewise return the shell font family and size.
	/// </summary>
	[SpecialName]
	public override bool HasSelection
	{
		get { return this.workspace.GetOptions().GetShellOptions().IsVerbose(); }
	}

	[SpecialName]
	public override string Title
	{
		get { return this.workspace.GetOptions().GetShellOptions().GetFontFamily(); }
	}

	[SpecialName]
	public override int CaretPosition
	{
		get { return this.workspace.GetOptions().GetShellOptions().GetFontSize(); }
	}

	/// <summary>
	/// Resets the run state, then opens the result file and sends the first statement. A missing
	/// engine, an empty file name, a file error or an empty range array (index 0 out of range) is
	/// reported as error text, and the run ends without continuing.
	/// </summary>
	protected override void ExecuteStatementsCore(TextRange[] ranges)
	{
		this.statements = ranges;
		this.runAllStatements = true;
		this.statementIndex = 0;
		this.stopRequested = false;
		// Cleared so documents from an earlier run can't be published by this one.
		this.fetchedDocuments = null;
		this.output.Clear();
		try
		{
			if (this.shellEngine == null)
			{
				throw new ShellEngineInactiveException();
			}
			this.OpenResultFile();
			this.ExecuteCurrentStatement();
		}
		catch (Exception exception)
		{
			this.OnShellError(exception.Message);
			this.CompleteStatement(false);
		}
	}

	/// <summary>
	/// The flag is set before stopping, so OnShellFinished passes false and no further statement is
	/// sent. The engine is read into a local because OnShellExited may set the field to null.
	/// </summary>
	protected override void StopExecution()
	{
		this.stopRequested = true;
		ShellEngine engine = this.shellEngine;
		if (engine != null)
		{
			engine.WaitAndStop();
		}
	}

	/// <summary>
	/// All four explain toggles copy the checked state of the execute command.
	/// </summary>
	protected override void UpdateCommands()
	{
		base.UpdateCommands();
		bool flag = this.ExecuteStatementCommand.IsChecked();
		this.ExplainCommand.SetChecked(flag);
		this.ExplainAllPlansCommand.SetChecked(flag);
		this.ExplainExecutionStatsCommand.SetChecked(flag);
		this.ExplainQueryPlannerCommand.SetChecked(flag);
	}

	protected override bool CanExecute2()
	{
		return base.CanExecute2() && !this.initializing;
	}

	private void UpdateFileOptionsVisibility()
	{
		this.FooterRow.SetIsVisible(this.HeaderRow.Current());
		this.DetailRow.SetIsVisible(this.HeaderRow.Current());
	}

	/// <summary>
	/// A string Tag is printed in place of a header. Otherwise a header appears only when the run
	/// has more than one statement, so a single statement shows bare output. The document list
	/// exists only for the last statement; with three statements that is index 2.
	/// </summary>
	private void ExecuteCurrentStatement()
	{
		this.outputCount = 0;
		this.lastProgressTime = DateTime.Now;
		TextRange statement = this.statements[this.statementIndex];
		// Engine output callbacks may be writing the buffer and header flag at the same time.
		lock (this.syncRoot)
		{
			bool flag = statement.Tag is string;
			this.writeResultHeader = (this.statements.Length > 1 && !flag);
			if (flag)
			{
				this.output.AppendLine((string)statement.Tag);
			}
			else if (this.writeResultHeader)
			{
				this.output.Append(this.FormatCommandHeader(statement.Text));
			}
		}
		this.fetchedDocuments = ((this.statementIndex == this.statements.Length - 1) ? new List<BsonDocument>() : null);
		this.queryExecutor.BeginQuery();
		this.statementStartTime = DateTime.Now;
		this.shellEngine.SendInput(statement.Text);
	}

	/// <summary>
	/// Statements after the first start with a blank line. Numbering is 1-based, so index 1 gives
	/// "// Command #2:". The command is echoed as comment lines only when ShowNoticeEnabled is
	/// false, and empty lines are dropped.
	/// </summary>
	private string FormatCommandHeader(string command)
	{
		StringBuilder stringBuilder = new StringBuilder();
		if (this.statementIndex > 0)
		{
			stringBuilder.AppendLine();
		}
		stringBuilder.AppendLine(string.Format("// {0}", DateTime.Now));
		stringBuilder.AppendLine(string.Format("// Command #{0}:", this.statementIndex + 1));
		if (!this.workspace.GetOptions().GetShellOptions().ShowNoticeEnabled())
		{
			foreach (string text in command.Split(new string[]
			{
				"\r\n"
			}, StringSplitOptions.RemoveEmptyEntries))
			{
				stringBuilder.AppendLine(string.Format("// {0}", text));
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Calls Text() when this session's database is disabled or removed, or its server is
	/// disconnected or removed. Any collection added, removed or renamed raises shellReady.
	/// </summary>
	private void OnWorkspaceStateChanged(IItem item, ConnectionEventKind kind)
	{
		if (item == this.database)
		{
			if (!this.database.IsEnabled || kind == ConnectionEventKind.Removed)
			{
				this.Text();
			}
		}
		else if (item == this.server && (!this.server.IsConnected || kind == ConnectionEventKind.Removed))
		{
			this.Text();
		}
		bool flag = kind == ConnectionEventKind.Added || kind == ConnectionEventKind.Removed || kind == ConnectionEventKind.Renamed;
		if (flag && item is IMongoStore)
		{
			ShellReadyHandler readyHandler = this.shellReady;
			if (readyHandler != null)
			{
				readyHandler();
			}
		}
	}

	/// <summary>
	/// Picks the engine library by server version, bitness and auth. Talnelio, X509 or SSL need a
	/// 64-bit process, and only the lib34 engine receives the database as a "use" command.
	/// </summary>
	private void GetShellStartInfo(out string enginePath, out string arguments, out string initialDatabase)
	{
		IServer currentServer = this.server ?? this.database.Server;
		ConnectionSettings settings = currentServer.Properties.Settings;
		bool flag = false;
		// A server label starting with "3.2.0-rc" selects m30.dll, ahead of every auth, SSL and
		// bitness check.
		if (currentServer.ServerVersion.GetLabel().StartsWith("3.2.0-rc"))
		{
			enginePath = "m30.dll";
		}
		else if (settings.AuthMechanism != AuthMechanism.GSSAPI && settings.AuthMechanism != AuthMechanism.X509 && !settings.UseSsl)
		{
			if (currentServer.ServerVersion.IsAtLeast3_4() && EnvironmentInfo.Is64BitProcess())
			{
				enginePath = Path.Combine("lib34", "m34e.dll");
				flag = true;
			}
			else if (currentServer.ServerVersion.IsAtLeast3_2() && EnvironmentInfo.Is64BitProcess())
			{
				enginePath = "m32e.dll";
			}
			else if (currentServer.ServerVersion.IsAtLeast3())
			{
				enginePath = "m30.dll";
			}
			else if (currentServer.ServerVersion.IsAtLeast2_6())
			{
				enginePath = "m26.dll";
			}
			else
			{
				enginePath = "m24.dll";
			}
		}
		else
		{
			// GSSAPI, X509 and SSL connections throw in a 32-bit process, with SSL reported first.
			// In a 64-bit process, servers below 3.4 get m32e.dll whatever their version.
			if (!EnvironmentInfo.Is64BitProcess())
			{
				if (settings.UseSsl)
				{
					throw new UnsupportedSslException();
				}
				throw new UnsupportedAuthenticationException(settings.AuthMechanism);
			}
			else if (currentServer.ServerVersion.IsAtLeast3_4())
			{
				enginePath = Path.Combine("lib34", "m34e.dll");
				flag = true;
			}
			else
			{
				enginePath = "m32e.dll";
			}
		}
		// Engine paths are resolved against the application base directory.
		enginePath = Path.Combine(EnvironmentInfo.GetBaseDirectory(), enginePath);
		arguments = this.BuildShellArguments(flag);
		// The database name is returned only for the lib34 engine, which gets it through a startup
		// "use" command.
		initialDatabase = ((this.database != null & flag) ? this.database.Title : string.Empty);
	}

	/// <summary>
	/// Older engines take the database as a positional argument. For database "sales" this gives
	/// "&lt;server args&gt; sales --quiet --norc"; the new engine gets no name here.
	/// </summary>
	private string BuildShellArguments(bool useNewEngine)
	{
		StringBuilder stringBuilder = new StringBuilder();
		IServer targetServer = (this.database != null) ? this.database.Server : this.server;
		stringBuilder.Append(targetServer.GetShellArguments(useNewEngine));
		if (this.database != null && !useNewEngine)
		{
			stringBuilder.AppendFormat(" {0}", this.database.Title);
		}
		stringBuilder.Append(" --quiet");
		stringBuilder.Append(" --norc");
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Runs on engine callback threads. With a result file open, text goes only to the file and no
	/// documents are collected. Otherwise, for the last statement, each non-noise chunk is parsed
	/// as BSON, and a single failure drops the whole list so partial results are never published.
	/// </summary>
	private void OnShellOutput(string text)
	{
		this.outputCount++;
		lock (this.syncRoot)
		{
			bool flag = ShellSessionController.IsShellNoise(text);
			// In compact mode noise is skipped before the header, so a statement that prints only
			// noise gets no header.
			if (flag && this.GetShellOptions().IsCompact())
			{
				return;
			}
			if (this.writeResultHeader)
			{
				// An elapsed time of 2.04 s is written as "// Execution time: 2.0s".
				this.output.AppendLine(string.Format("// Execution time: {0:F1}s", (DateTime.Now - this.statementStartTime).TotalSeconds));
				this.output.AppendLine("// Result:");
				this.writeResultHeader = false;
			}
			if (this.resultWriter != null)
			{
				this.resultWriter.Write(text);
			}
			else
			{
				this.output.Append(text);
				if (this.fetchedDocuments != null && !flag)
				{
					try
					{
						BsonDocument bsonDocument = BsonConverter.ParseDocument(text);
						this.fetchedDocuments.Add(bsonDocument);
					}
					catch
					{
						this.fetchedDocuments = null;
					}
				}
			}
		}
		// Called after the lock is released, because ReportProgress blocks on a synchronous Send
		// to the owner context.
		this.ReportProgress(false);
	}

	/// <summary>
	/// Treats as noise the legacy readMode warning and shell log lines that start with the current
	/// UTC year and month in yyyy-MM form, followed by a time, a zone offset and an I, W or D
	/// severity. Lines stamped with another month are kept.
	/// </summary>
	public static bool IsShellNoise(string line)
	{
		string text = line.Trim();
		if (text.StartsWith("Cannot use 'commands' readMode, degrading to 'legacy' mode"))
		{
			return true;
		}
		// Quick filter: a log timestamp starts with the year, so anything not starting with "2" is
		// kept without building the regex.
		if (!text.StartsWith("2"))
		{
			return false;
		}
		DateTime utcNow = DateTime.UtcNow;
		string value = utcNow.ToString("yyyy-MM");
		string pattern = string.Format("{0}-\\d\\dT\\d\\d:\\d\\d:\\d\\d\\.\\d\\d\\d[+-]\\d\\d\\d\\d\\s[IWD]\\s", value);
		return Regex.IsMatch(text, pattern);
	}

	/// <summary>
	/// Runs synchronously on the owner context. With three statements, a normal finish at index 1
	/// sends index 2, while a finish at index 2, a stop or an error publishes and ends the run.
	/// </summary>
	private void CompleteStatement(bool continueWithNext)
	{
		this.syncContext.Send(delegate(object _)
		{
			if (continueWithNext && this.runAllStatements && this.statementIndex != this.statements.Length - 1)
			{
				this.ReportProgress(true);
				this.statementIndex++;
				this.ExecuteCurrentStatement();
				return;
			}
			this.PublishResults();
			this.FinishExecution();
		}, null);
	}

	/// <summary>
	/// Unless forced, a row-count event is raised at most about every 500 ms; RaiseRowCountChanged
	/// resets the timer.
	/// </summary>
	private void ReportProgress(bool force)
	{
		if (force || (DateTime.Now - this.lastProgressTime).TotalMilliseconds > 500.0)
		{
			this.syncContext.Send(new SendOrPostCallback(RaiseRowCountChanged), null);
		}
	}

	private void OnShellError(string message)
	{
		// Clearing the flag means no execution-time and result header follows the error text.
		this.writeResultHeader = false;
		lock (this.syncRoot)
		{
			this.output.Append("Error: " + message);
		}
	}

	private void OnShellFinished()
	{
		this.CompleteStatement(!this.stopRequested);
	}

	/// <summary>
	/// With the engine cleared, later runs fail with ShellEngineInactiveException until a new
	/// engine is started.
	/// </summary>
	private void OnShellExited()
	{
		this.shellEngine = null;
		this.CompleteStatement(false);
	}

	/// <summary>
	/// Does nothing unless save-to-file is on; an empty path throws into ExecuteStatementsCore.
	/// Existence is checked before opening because Append creates the file. Only appending to an
	/// existing file adds two blank lines to separate runs.
	/// </summary>
	private void OpenResultFile()
	{
		if (!this.HeaderRow.Current())
		{
			return;
		}
		if (this.FooterRow.IsEmpty())
		{
			throw new Exception("File name cannot be empty.");
		}
		bool flag = !this.DetailRow.Current() && File.Exists(this.FooterRow.Current());
		FileMode mode = this.DetailRow.Current() ? FileMode.Create : FileMode.Append;
		this.resultWriter = new StreamWriter(File.Open(this.FooterRow.Current(), mode), Encoding.UTF8);
		if (flag)
		{
			this.resultWriter.Write("\r\n\r\n");
		}
	}

	private void CloseResultFile()
	{
		if (this.resultWriter == null)
		{
			return;
		}
		this.resultWriter.Flush();
		this.resultWriter.Close();
		this.resultWriter = null;
	}

	/// <summary>
	/// The file notice is added before the writer is closed, then the whole buffer is raised as
	/// status. Documents exist only when the last statement filled them, so statementIndex points
	/// at that statement here.
	/// </summary>
	private void PublishResults()
	{
		this.StopCommand.SetChecked(false);
		this.ReportProgress(true);
		lock (this.syncRoot)
		{
			if (this.resultWriter != null)
			{
				this.output.AppendLine(string.Format("Please find results in '{0}' file.", this.FooterRow.Current()));
			}
			this.CloseResultFile();
			this.RaiseStatus(this.output.ToString());
			bool flag = this.fetchedDocuments != null && this.fetchedDocuments.Count != 0;
			ResultsFetchedHandler fetchedHandler = this.resultsFetched;
			if (fetchedHandler != null)
			{
				fetchedHandler(flag);
			}
			if (flag)
			{
				IMongoStore collection = null;
				if (this.database != null)
				{
					string collectionName = new ShellCommandParser().ExtractCollectionName(this.statements[this.statementIndex].Text);
					collection = ((collectionName != string.Empty) ? this.database.Collections.FindByName(collectionName) : null);
				}
				// Editing is enabled only when the statement names a collection found in the
				// session's database; server sessions get no updater.
				this.queryExecutor.SetUpdater((collection != null) ? new FieldUpdater(this, collection) : null);
				this.queryExecutor.SetSource((this.database != null) ? this.database.Server : this.server, null);
				this.queryExecutor.SetDocuments(this.fetchedDocuments);
				string text = string.Format("Documents fetched: {0}", this.fetchedDocuments.Count);
				this.queryExecutor.SetStatus(string.Empty, text);
			}
			this.output.Clear();
		}
	}

	/// <summary>
	/// Configuration is keyed by server title, plus the database title for a database session, so
	/// scripts, favorites and the result path are stored per target.
	/// </summary>
	private PersistentState GetShellConfiguration()
	{
		if (this.database != null)
		{
			return this.GetShellOptions().GetProviders().FindOrAdd(this.database.Server.Title, this.database.Title);
		}
		return this.GetShellOptions().GetProviders().FindOrAdd(this.server.Title);
	}

	/// <summary>
	/// Wraps the trimmed statement under the cursor, so db.c.find() with ExecutionStats becomes
	/// db.c.find().explain("executionStats"), and runs it through ExecuteText.
	/// </summary>
	private void Explain(ExplainMode explainMode)
	{
		string text = this.GetStatementUnderCursor().Trim();
		if (text == string.Empty)
		{
			this.messageBox.ShowMessage("There isn't a statement under the cursor.", "OK", "Information");
			return;
		}
		string text2;
		switch (explainMode)
		{
		case ExplainMode.QueryPlanner:
			text2 = "queryPlanner";
			break;
		case ExplainMode.AllPlansExecution:
			text2 = "allPlansExecution";
			break;
		case ExplainMode.ExecutionStats:
			text2 = "executionStats";
			break;
		default:
			throw new ArgumentOutOfRangeException("explainMode");
		}
		string statement = string.Format("{0}.explain(\"{1}\")", text, text2);
		this.ExecuteText(statement);
	}

	/// <summary>
	/// An empty stored path falls back to result.txt in the application data directory.
	/// </summary>
	private void LoadResultFileName()
	{
		PersistentState configuration = this.GetShellConfiguration();
		this.FooterRow.SetCurrent(configuration.GetTitle());
		if (this.FooterRow.Current() == string.Empty)
		{
			this.FooterRow.SetCurrent(Path.Combine(this.appConsts.GetDataDirectory(), "result.txt"));
		}
	}

	private void SaveResultFileName()
	{
		this.GetShellConfiguration().SetTitle(this.FooterRow.Current());
	}

	private void OnShellSettingsChanged()
	{
		this.RaiseContentChanged();
	}

	public IQueryExecutor QueryExecutor
	{
		get
		{
			return this.queryExecutor;
		}
	}

	public IToggleControl ExplainCommand
	{
		get
		{
			return this.explainCommand;
		}
	}

	[SpecialName]
	private void SetExplainCommand(IToggleControl command)
	{
		this.explainCommand = command;
	}

	public IToggleControl ExplainQueryPlannerCommand
	{
		get
		{
			return this.explainQueryPlannerCommand;
		}
	}

	[SpecialName]
	private void SetExplainQueryPlannerCommand(IToggleControl command)
	{
		this.explainQueryPlannerCommand = command;
	}

	public IToggleControl ExplainExecutionStatsCommand
	{
		get
		{
			return this.explainExecutionStatsCommand;
		}
	}

	[SpecialName]
	private void SetExplainExecutionStatsCommand(IToggleControl command)
	{
		this.explainExecutionStatsCommand = command;
	}

	public IToggleControl ExplainAllPlansCommand
	{
		get
		{
			return this.explainAllPlansCommand;
		}
	}

	[SpecialName]
	private void SetExplainAllPlansCommand(IToggleControl command)
	{
		this.explainAllPlansCommand = command;
	}

	public BooleanValue HeaderRow
	{
		get
		{
			return this.headerRow;
		}
	}

	public StringValue FooterRow
	{
		get
		{
			return this.footerRow;
		}
	}

	public BooleanValue DetailRow
	{
		get
		{
			return this.detailRow;
		}
	}

	/// <summary>
	/// Uses the tag color of the server that owns the session, or null when the server or its
	/// properties are absent.
	/// </summary>
	[SpecialName]
	public override Color? HighlightColor()
	{
		if (this.database == null)
		{
			return this.server == null || this.server.Properties == null ? null : this.server.Properties.TagColor;
		}
		return this.database.Server == null || this.database.Server.Properties == null ? null : this.database.Server.Properties.TagColor;
	}

	[SpecialName]
	public override IPaintHandler Host()
	{
		return this.database != null ? this.database : this.server;
	}

	[SpecialName]
	private ShellOptions GetShellOptions()
	{
		return this.workspace.GetOptions().GetShellOptions();
	}

	/// <summary>
	/// Lock-free subscription: the combined delegate is stored only if the field still holds the
	/// value read; otherwise the loop retries with the newer value. Every add and remove method
	/// below works the same way.
	/// </summary>
	[SpecialName]
	public void AddRowCountChanged(RowCountHandler handler)
	{
		RowCountHandler current = this.rowCountChanged;
		RowCountHandler previous;
		do
		{
			previous = current;
			RowCountHandler value = (RowCountHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<RowCountHandler>(ref this.rowCountChanged, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void RemoveRowCountChanged(RowCountHandler handler)
	{
		RowCountHandler current = this.rowCountChanged;
		RowCountHandler previous;
		do
		{
			previous = current;
			RowCountHandler value = (RowCountHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<RowCountHandler>(ref this.rowCountChanged, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void AddResultsFetched(ResultsFetchedHandler handler)
	{
		ResultsFetchedHandler current = this.resultsFetched;
		ResultsFetchedHandler previous;
		do
		{
			previous = current;
			ResultsFetchedHandler value = (ResultsFetchedHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<ResultsFetchedHandler>(ref this.resultsFetched, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void RemoveResultsFetched(ResultsFetchedHandler handler)
	{
		ResultsFetchedHandler current = this.resultsFetched;
		ResultsFetchedHandler previous;
		do
		{
			previous = current;
			ResultsFetchedHandler value = (ResultsFetchedHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<ResultsFetchedHandler>(ref this.resultsFetched, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void AddShellReady(ShellReadyHandler handler)
	{
		ShellReadyHandler current = this.shellReady;
		ShellReadyHandler previous;
		do
		{
			previous = current;
			ShellReadyHandler value = (ShellReadyHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<ShellReadyHandler>(ref this.shellReady, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void RemoveShellReady(ShellReadyHandler handler)
	{
		ShellReadyHandler current = this.shellReady;
		ShellReadyHandler previous;
		do
		{
			previous = current;
			ShellReadyHandler value = (ShellReadyHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<ShellReadyHandler>(ref this.shellReady, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void AddOutputReceived(OutputReceivedHandler handler)
	{
		OutputReceivedHandler current = this.outputReceived;
		OutputReceivedHandler previous;
		do
		{
			previous = current;
			OutputReceivedHandler value = (OutputReceivedHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<OutputReceivedHandler>(ref this.outputReceived, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void RemoveOutputReceived(OutputReceivedHandler handler)
	{
		OutputReceivedHandler current = this.outputReceived;
		OutputReceivedHandler previous;
		do
		{
			previous = current;
			OutputReceivedHandler value = (OutputReceivedHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<OutputReceivedHandler>(ref this.outputReceived, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void AddOutputDetail(OutputDetailHandler handler)
	{
		OutputDetailHandler current = this.outputDetail;
		OutputDetailHandler previous;
		do
		{
			previous = current;
			OutputDetailHandler value = (OutputDetailHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<OutputDetailHandler>(ref this.outputDetail, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void RemoveOutputDetail(OutputDetailHandler handler)
	{
		OutputDetailHandler current = this.outputDetail;
		OutputDetailHandler previous;
		do
		{
			previous = current;
			OutputDetailHandler value = (OutputDetailHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<OutputDetailHandler>(ref this.outputDetail, value, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Forwards to outputReceived with the arguments in (text, line) order.
	/// </summary>
	void IRowWriter.WriteRow(int line, string text)
	{
		OutputReceivedHandler handler = this.outputReceived;
		if (handler != null)
		{
			handler(text, line);
		}
	}

	void IRowWriter.WriteRow(int line, string text, bool isError, bool isLast)
	{
		OutputDetailHandler handler = this.outputDetail;
		if (handler != null)
		{
			handler(line, text, isError, isLast);
		}
	}

	[SpecialName]
	string IRowWriter.Text()
	{
		return string.Empty;
	}

	private void ExplainAllPlansExecution()
	{
		this.Explain(ExplainMode.AllPlansExecution);
	}

	private void ExplainExecutionStats()
	{
		this.Explain(ExplainMode.ExecutionStats);
	}

	private void ExplainQueryPlanner()
	{
		this.Explain(ExplainMode.QueryPlanner);
	}

	private void OnSaveToFileChanged(bool value)
	{
		this.UpdateFileOptionsVisibility();
	}

	/// <summary>
	/// On failure the engine is dropped, so execution reports it as inactive. On success the
	/// output, error, finish and exit handlers are attached. Either way initializing is cleared and
	/// the commands are refreshed.
	/// </summary>
	private void OnShellStarted(string message, bool failed)
	{
		this.RaiseStatus(message);
		if (failed)
		{
			this.shellEngine = null;
		}
		else
		{
			this.RaiseStatus("Shell engine initialized successfully.\r\n");
			this.shellEngine.AddErrorReceived(new ShellErrorHandler(OnShellError));
			this.shellEngine.AddOutputReceived(new ShellOutputHandler(OnShellOutput));
			this.shellEngine.AddFinished(new ShellBusyHandler(OnShellFinished));
			this.shellEngine.AddExited(new ShellExitHandler(OnShellExited));
		}
		this.initializing = false;
		UpdateCommands();
	}

	/// <summary>
	/// Runs on the owner context through ReportProgress and restarts the 500 ms throttle window.
	/// </summary>
	private void RaiseRowCountChanged(object state)
	{
		RowCountHandler handler = this.rowCountChanged;
		if (handler != null)
		{
			handler(this.outputCount);
		}
		this.lastProgressTime = DateTime.Now;
	}
}
