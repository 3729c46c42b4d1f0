using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;

internal sealed class QueryConsoleSession : SessionBase, IPageController, IPageEditor, IDataNode, IEventLogger, IQueryRunner
{
	private readonly IStorageService mStorage;
	private readonly IConverterRegistry mConverters;
	private readonly ISettingsProvider mSettingsProvider;
	private readonly IErrorReporter2 mErrorReporter;
	private IUserStore mUserStore;
	private IDocumentEntry mDocumentEntry;
	private readonly IPageDocumentStore mDocumentStore;
	private ConsoleSession mConsoleSession;
	private int mUIThreadId;
	private System.Threading.SynchronizationContext mUIThreadSynchronizationContext;
	private System.Collections.Generic.List<BsonDocument> mExecuteScriptFileBsonDocumentList;
	private string mExecuteScriptFileBestChoice;
	private int mExecuteScriptFileCountPercentage;
	private DateTime mExecuteScriptFileLastCallCountEvent;
	private int mExecuteFilePartCount;
	private System.IO.StreamWriter mExecuteFileWriter;
	private string mExecuteFileName;
	private bool mExecuteFileNameLargeFile;
	private long mExecuteFileFileSize;
	private bool mExecuteFileDocumentsOnly;
	private bool mSessionStarting;
	private volatile bool mCancelScriptExecution;
	private readonly object mLockObj = new object();

	public event LevelCallback ProgressChanged;
	public event ToggleHandler2 Finished;
	public event PageResetHandler Refreshed;
	public event PairHandler StatusChanged;
	public event FlagsHandler ItemChanged;
	public event IntPairHandler ItemStarting;

	public QueryConsoleSession(IStorageService storage, IAffixSettings connectionSettings, IPageSettings2 pageSettings, IPageTextWriter textWriter, IPageDocumentStore documentStore, IConverterRegistry converters, IValueReader valueReader, IErrorLogger2 errorLogger, ISchemaLookup schemaLookup, ISettingsProvider settingsProvider, IPageInfo pageInfo, IRenameable2 renameable, IErrorReporter2 errorReporter)
		: base(storage, connectionSettings, pageSettings, textWriter, valueReader, errorLogger, schemaLookup, pageInfo, renameable)
	{
		mStorage = storage ?? throw new ArgumentNullException(StringLookup.GetString(-1399402222));
		mConverters = converters ?? throw new ArgumentNullException(StringLookup.GetString(-1399402203));
		mSettingsProvider = settingsProvider ?? throw new ArgumentNullException(StringLookup.GetString(-1399402200));
		mErrorReporter = errorReporter ?? throw new ArgumentNullException(StringLookup.GetString(-1399402189));
		mDocumentStore = documentStore ?? throw new ArgumentNullException(StringLookup.GetString(-1399402170));
		mDocumentStore.SetFlag(true);
		string User = StringLookup.GetString(-1399772387);
		pageSettings.SetUser(User);
		connectionSettings.SetSuffix(User);
		string Password = StringLookup.GetString(-1399402167);
		pageSettings.SetPassword(Password);
		connectionSettings.SetSeparator(Password);
		ResultsPane = new StateNotifier();
		// Each pane's end handler starts an explain in a different verbosity mode.
		StatusPane = new StateNotifier(new PageEndHandler(ExplainExecutionStats));
		ErrorPane = new StateNotifier(new PageEndHandler(ExplainAllPlans));
		ToolbarPane = new StateNotifier(new PageEndHandler(ExplainQueryPlanner));
		PreferenceStore = new BoolSetting();
		PreferenceStore.AddChangedHandler(new ValueChangedHandler<bool>(OnPreferenceChanged));
		ReportCache = new TextObservable();
		ContextPreferences = new BoolSetting();
		ApplyPreferences();
		LockedFlag().SetValue(mStorage.Host().GetSettings().IsEnabled());
		OptionField.SetValue(false);
		OptionField.SetSelected(false);
		StatusField().SetSelected(false);
		MessageField().SetValue(StringLookup.GetString(-1399400832));
	}

	public IPageDocumentStore Host { get { return mDocumentStore; } }
	public IEditorState ResultsPane { get; private set; }
	public IEditorState ToolbarPane { get; private set; }
	public IEditorState ErrorPane { get; private set; }
	public IEditorState StatusPane { get; private set; }
	public BoolSetting PreferenceStore { get; }
	public TextObservable ReportCache { get; }
	public BoolSetting ContextPreferences { get; }

	// IPageController's accessor and subscription methods over the properties and events above.
	IPageDocumentStore IPageController.Host() => Host;
	IEditorState IPageController.ResultsPane() => ResultsPane;
	IEditorState IPageController.ToolbarPane() => ToolbarPane;
	IEditorState IPageController.ErrorPane() => ErrorPane;
	IEditorState IPageController.StatusPane() => StatusPane;
	BoolSetting IPageController.PreferenceStore() => PreferenceStore;
	TextObservable IPageController.ReportCache() => ReportCache;
	BoolSetting IPageController.ContextPreferences() => ContextPreferences;
	void IPageController.AddProgressChanged(LevelCallback handler) => ProgressChanged += handler;
	void IPageController.RemoveProgressChanged(LevelCallback handler) => ProgressChanged -= handler;
	void IPageController.AddFinished(ToggleHandler2 handler) => Finished += handler;
	void IPageController.RemoveFinished(ToggleHandler2 handler) => Finished -= handler;
	void IPageController.AddRefreshed(PageResetHandler handler) => Refreshed += handler;
	void IPageController.RemoveRefreshed(PageResetHandler handler) => Refreshed -= handler;
	void IPageController.AddStatusChanged(PairHandler handler) => StatusChanged += handler;
	void IPageController.RemoveStatusChanged(PairHandler handler) => StatusChanged -= handler;
	void IPageController.AddItemChanged(FlagsHandler handler) => ItemChanged += handler;
	void IPageController.RemoveItemChanged(FlagsHandler handler) => ItemChanged -= handler;
	void IPageController.AddItemStarting(IntPairHandler handler) => ItemStarting += handler;
	void IPageController.RemoveItemStarting(IntPairHandler handler) => ItemStarting -= handler;

	public override bool IsNamed() { return mStorage.Host().GetSettings().IsVerbose(); }
	public override string DisplayName() { return mStorage.Host().GetSettings().GetFontFamily(); }
	public override int MaxItems() { return mStorage.Host().GetSettings().GetFontSize(); }

	public override Color? GetColor()
	{
		if(mDocumentEntry == null)
			return mUserStore?.GetConnection()?.GetHighlightColor();
		return mDocumentEntry.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
	}

	public override Account GetStyle()
	{
		if(mDocumentEntry == null)
			return mUserStore;
		return mDocumentEntry;
	}

	public void Load(IUserStore userStore)
	{
		mUserStore = userStore;
		Reset();
	}

	public void Load(IDocumentEntry documentEntry)
	{
		mDocumentEntry = documentEntry;
		Reset();
	}

	public IEnumerable<string> EnumerateChildNames()
	{
		if(mDocumentEntry != null)
			foreach(IUserEditor c in mDocumentEntry.GetDocuments())
				yield return c.GetTooltip();
	}

	public IEnumerable<string> EnumerateItemNames()
	{
		if(mDocumentEntry != null)
			foreach(ICollectionHandle c in mDocumentEntry.GetFunctions())
				yield return c.GetTooltip();
	}

	public override CommandResult GetResult()
	{
		if(mDocumentEntry == null)
			return ConnectionEntry.CreateSelectableLink(GetLabel(), mUserStore);
		return ConnectionEntry.CreateSessionLink(GetLabel(), mDocumentEntry);
	}

	public override void Reset()
	{
		// Captures the context and thread of the caller, which UpdateProgress later uses to
		// marshal progress events. Reset must therefore run on the UI thread.
		mUIThreadSynchronizationContext = System.Threading.SynchronizationContext.Current;
		mUIThreadId = Environment.CurrentManagedThreadId;
		mStorage.AddChangedHandler(new EntryCallback(OnEntryChanged));
		mStorage.Host().GetSettings().AddChangedHandler(new SettingChangedHandler(OnSettingsChanged));
		SetText((mUserStore != null ? mUserStore.GetTooltip() : mDocumentEntry.GetTooltip()) + StringLookup.GetString(-1399400907));
		LoadState();
		Refreshed?.Invoke();
		base.Reset();
		StartSession();
	}

	private async void StartSession()
	{
		mSessionStarting = true;
		UpdateCommands();
		RaiseError(StringLookup.GetString(-1399402387));
		IUserStore Store = mUserStore ?? mDocumentEntry.GetClusterSettings();
		ConnectionSettings7 Settings = Store.GetConnection().Options;
		// The shown code never clears mSessionStarting before the finally block, so CanEdit stays
		// false until the start-up scripts have finished or failed.
		try
		{
			try
			{
				RequestContext Context = CreateRequestContext();
				// KeepAliveSeconds is in seconds and the session takes milliseconds. For example,
				// 30 becomes 30000.
				mConsoleSession = new ConsoleSession(Context, Store.GetLogger(), Settings.KeepAliveSeconds * 1000);
				mConsoleSession.AddExitHandler(new SessionExitHandler(RaiseError));
				// Each await can resume after the page has begun disposing. The IsDisposing checks
				// stop it from writing to a page that is being torn down.
				string StartResult = await mConsoleSession.StartSession(GetAppSettings().IsCompact());
				if(IsDisposing())
					return;
				if(StartResult != string.Empty)
					RaiseError(StartResult);
				bool Detected = false;
				// Commands run in the order GetInitialCommands builds them, and each one waits for
				// the previous one. A later command can depend on an earlier one, such as scripts
				// that expect the database to be selected.
				foreach(AuthenticationInfo Info in GetInitialCommands(Context.GetRepository()))
				{
					if(Info.GetValue() != string.Empty)
						RaiseError(Info.GetValue() + StringLookup.GetString(-1399676686));
					CommandBuffer Output = await mConsoleSession.ExecuteCommand(Info.GetName(), false);
					if(IsDisposing())
						return;
					// Output is echoed only for entries whose third constructor argument was
					// false: the label, database and script entries. Repository init commands pass
					// true, so their output is not shown.
					if(!Info.IsEnabled())
					{
						string Text = Output.GetText(!GetAppSettings().IsCompact());
						if(Text == string.Empty)
							Text = StringLookup.GetString(-1399681836);
						RaiseError(Text);
					}
					if(Output.IsPromptDetected())
						Detected = true;
				}
				// Detected is set if any start-up command reported a prompt, and it picks which of
				// the two summary messages is shown.
				RaiseError(!Detected ? StringLookup.GetString(-1399402040) : StringLookup.GetString(-1399402081));
				// The progress handler is attached only after start-up, so the init commands do
				// not raise progress counts.
				mConsoleSession.AddOutputHandler(new OutputLineHandler(OnOutputProgress));
			}
			catch(Exception ex)
			{
				// The flag is also cleared in the finally block. Clearing it here first means the
				// session is no longer marked as starting while the error is reported.
				mSessionStarting = false;
				mConsoleSession?.CloseSession();
				string Message = ex.Message;
				if(GetAppSettings().IsCompact())
				{
					INameProvider Named = (object)ex as INameProvider;
					if(Named != null)
						Message = Message + StringLookup.GetString(-1399676686) + Named.GetName();
				}
				RaiseResultFound(Message);
				ReportError(ex, StringLookup.GetString(-1399401985), Settings.GetSummary());
			}
		}
		finally
		{
			mSessionStarting = false;
			UpdateCommands();
		}
	}

	private void OnOutputProgress(int count)
	{
		mExecuteScriptFileCountPercentage += count;
		UpdateProgress(false);
	}

	/// <summary>
	/// Order matters: label command, then database selection, then each existing start-up script
	/// path, then repository init commands. Empty or missing script paths are skipped. An
	/// ArgumentException from path handling drops only that one script.
	/// </summary>
	private List<AuthenticationInfo> GetInitialCommands(DescriptorBase repository)
	{
		List<AuthenticationInfo> Commands = new List<AuthenticationInfo>();
		ConnectionSettings7 Settings = (mUserStore ?? mDocumentEntry.GetClusterSettings()).GetConnection().Options;
		if(Settings.ProxyKind == MongoRole.Custom && Settings.Label.Length != 0)
			Commands.Add(new AuthenticationInfo(string.Format(StringLookup.GetString(-1399400902), (object)Settings.Label), StringLookup.GetString(-1399400539), false));
		string DocumentName = mDocumentEntry != null ? mDocumentEntry.GetTooltip() : string.Empty;
		if(DocumentName != string.Empty)
			Commands.Add(new AuthenticationInfo(StringLookup.GetString(-1399400505) + DocumentName, StringLookup.GetString(-1399400502) + DocumentName + StringLookup.GetString(-1399655142), false));
		IList<string> ScanPaths = mStorage.Host().GetSettings().GetScanPaths();
		if(ScanPaths.Count != 0)
		{
			foreach(string ScriptPath in ScanPaths)
			{
				if(ScriptPath != string.Empty && File.Exists(ScriptPath))
				{
					try
					{
						Commands.Add(new AuthenticationInfo(StringLookup.GetString(-1399400465) + TextHelpers2.QuoteDouble(PathUtil.NormalizeSlashes(ScriptPath)) + StringLookup.GetString(-1399400461), StringLookup.GetString(-1399400700) + System.IO.Path.GetFileName(ScriptPath) + StringLookup.GetString(-1399655142), false));
					}
					catch(ArgumentException)
					{
					}
				}
			}
		}
		foreach(string Command in repository.GetDefaults())
		{
			Commands.Add(new AuthenticationInfo(Command, string.Empty, true));
		}
		return Commands;
	}

	protected override void Execute()
	{
		SaveState();
		base.Execute();
		// The handlers are removed with new delegate instances. Delegate equality compares target
		// and method, so these match the ones added in Reset.
		mStorage.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
		mStorage.Host().GetSettings().RemoveChangedHandler(new SettingChangedHandler(OnSettingsChanged));
		mDocumentStore.Flush();
		if(mConsoleSession != null)
		{
			mConsoleSession.RemoveOutputHandler(new OutputLineHandler(OnOutputProgress));
			mConsoleSession.CancelAll();
			mConsoleSession.CloseSession();
		}
		ResultsPane.Deactivate();
		StatusPane.Deactivate();
		ErrorPane.Deactivate();
		ToolbarPane.Deactivate();
		PreferenceStore.Deactivate();
		ReportCache.Deactivate();
		ContextPreferences.Deactivate();
		ProgressChanged = null;
		Finished = null;
		Refreshed = null;
		StatusChanged = null;
		ItemChanged = null;
		ItemStarting = null;
		mStorage.SaveItem(string.Empty);
	}

	protected override string GetTitle2()
	{
		return ElementHelpers.BuildDescription(GetStyle());
	}

	protected override IEnumerable<ScriptReference> GetFiles()
	{
		var Entries = new List<ScriptReference>();
		foreach(NamedReference2 CHE in LoadPersistentState().Entries())
		{
			Entries.Add(new ScriptReference(CHE.GetVersion(), CHE.GetName(), CHE.GetPath()));
		}
		return Entries;
	}

	protected override IEnumerable<ValueDescriptor> GetEntries()
	{
		var Entries = new List<ValueDescriptor>();
		foreach(Message2 FE in LoadPersistentState().Links())
		{
			Entries.Add(new ValueDescriptor(FE.GetCode(), FE.GetBody(), FE.GetTitle()));
		}
		return Entries;
	}

	protected override void SaveFiles(IList<ScriptReference> newEntries)
	{
		PersistentState State = LoadPersistentState();
		// The stored list is cleared and rebuilt, so the new entries replace it in the given
		// order.
		State.Entries().Clear();
		foreach(ScriptReference HE in newEntries)
		{
			State.Entries().Add(new NamedReference2(HE.Id, HE.Text, HE.FilePath()));
		}
	}

	protected override void SaveEntries(IList<ValueDescriptor> newEntries)
	{
		PersistentState State = LoadPersistentState();
		State.Links().Clear();
		foreach(ValueDescriptor HE in newEntries)
		{
			State.Links().Add(new Message2(HE.GetSortOrder(), HE.GetServerName(), HE.GetDisplayName()));
		}
	}

	protected override bool TryScan(string command, out IList<ScanState> CmdList)
	{
		bool Result;
		int ErrorLine;
		string ErrorMsg;
		try
		{
			SourceTextSpan Parser = new SourceTextSpan();
			CmdList = Parser.GetFilters(command, null);
			// When running from an anchored selection, statement lines are shifted by the anchor's
			// start line, so positions refer to the whole editor text.
			if(IsFindAll && AnchorRange().GetLine() != -1)
			{
				foreach(ScanState Item in CmdList)
				{
					Item.Advance(AnchorRange().GetLine());
				}
			}
			Result = true;
		}
		catch(PositionException EPosition)
		{
			CmdList = new ScanState[] { };
			// Error lines get the same anchor shift. One is added for display: an anchor at line
			// 10 and a parse error at line 2 give line 12, shown as 13.
			ErrorLine = IsFindAll && AnchorRange().GetLine() != -1 ? EPosition.GetLine() + AnchorRange().GetLine() : EPosition.GetLine();
			ErrorMsg = StringLookup.GetString(-1399400693) + TextHelpers2.IntToInvariantString(ErrorLine + 1) + StringLookup.GetString(-1399715818) + EPosition.GetFileName();
			RaiseResultFound(ErrorMsg);
			RaiseProgress(ErrorMsg, ErrorLine);
			Result = false;
		}
		return Result;
	}

	protected override CommandPump CreatePump(StreamReader FileReader, StreamWriter FileWriter)
	{
		mCancelScriptExecution = false;
		mExecuteFilePartCount = 0;
		mExecuteScriptFileLastCallCountEvent = DateTime.Now;
		mExecuteScriptFileCountPercentage = 0;
		mExecuteFileDocumentsOnly = false;
		OnExecuteFileCreateFileMemoryBuffer();
		return new CommandPump(FileReader, FileWriter, LockedFlag().GetValue(), new TaskRunner(new SourceTextSpan()), this);
	}

	public ItemInfo3 ProcessItem(ScanState Sqlcommand, CancellationToken cancellationToken)
	{
		// The counter is incremented first, so the 0-based index passed on is
		// mExecuteFilePartCount - 1.
		mExecuteFilePartCount++;
		ItemStarting?.Invoke(mExecuteFilePartCount - 1, 0);
		Stopwatch Stopwatch = System.Diagnostics.Stopwatch.StartNew();
		System.Threading.Tasks.Task<CommandBuffer> ExecTask = mConsoleSession.ExecuteCommand(Sqlcommand.GetSourceName(), false);
		// Blocks the calling thread until the shell command completes, because ProcessItem must
		// return a result synchronously.
		ExecTask.Wait();
		Stopwatch.Stop();
		string WriteLog = CreateExecuteFileAllLogText(Sqlcommand, mExecuteFilePartCount - 1, 0, Stopwatch.ElapsedTicks, ExecTask.Result);
		// The writer can be null here, so output is written only when a file is open. The size is
		// counted in characters, not bytes.
		if(mExecuteFileWriter != null)
		{
			mExecuteFileWriter.Write(WriteLog);
			mExecuteFileFileSize += WriteLog.Length;
		}
		return new ItemInfo3(string.Empty, ExecTask.Result.IsPromptDetected());
	}

	protected override void OnFinished()
	{
		CloseOutputWriter();
		ShowOutput();
	}

	protected override async void ShowMatches(IList<ScanState> Commands)
	{
		mCancelScriptExecution = false;
		mExecuteScriptFileBsonDocumentList = null;
		mExecuteScriptFileBestChoice = string.Empty;
		mExecuteScriptFileLastCallCountEvent = DateTime.Now;
		mExecuteFileName = string.Empty;
		mExecuteFileDocumentsOnly = false;
		mDocumentStore.Clear();
		try
		{
			try
			{
				if(mConsoleSession == null || !mConsoleSession.IsConnected())
					throw new EmptyResultException();
				OnExecuteFileCreateFileMemoryBuffer();
				// TempOutput reflects the choice made when the writer was opened: output goes to a
				// temp file rather than the user's log file.
				bool TempOutput = mExecuteFileNameLargeFile;
				for(int i = 0; i < Commands.Count; i++)
				{
					mExecuteScriptFileCountPercentage = 0;
					ItemStarting?.Invoke(i, Commands.Count);
					ScanState SqlCommand = Commands[i];
					Stopwatch Stopwatch = System.Diagnostics.Stopwatch.StartNew();
					// Each statement is awaited in turn, so statements never overlap on the one
					// shell session.
					CommandBuffer ExecRes = await mConsoleSession.ExecuteCommand(SqlCommand.GetSourceName(), TempOutput);
					Stopwatch.Stop();
					UpdateProgress(true);
					WriteExecuteFileAllLogText(SqlCommand, i, Commands.Count, Stopwatch.ElapsedTicks, ExecRes);
					if(ExecRes.IsPromptDetected() && IsStopOnErrorEnabled())
					{
						RaiseResultFound(StringLookup.GetString(-1399402435));
						break;
					}
					// Only the documents of the last statement that returned any are kept for the
					// grid. mExecuteFileDocumentsOnly becomes true only for a single statement
					// with a non-empty result.
					if(TempOutput && ExecRes.HasDocuments())
					{
						mExecuteScriptFileBsonDocumentList = ExecRes.GetDocuments();
						StatementSplitter Splitter = new StatementSplitter();
						mExecuteScriptFileBestChoice = Splitter.ReadDirective(SqlCommand.GetSourceName());
						mExecuteFileDocumentsOnly = Commands.Count == 1 && mExecuteScriptFileBsonDocumentList.Count != 0;
					}
					// Cancellation is checked only after the current statement returns. CancelAll
					// in RunOperation is what shortens a running statement.
					if(mCancelScriptExecution)
					{
						RaiseResultFound(StringLookup.GetString(-1399402410));
						break;
					}
				}
				CloseOutputWriter();
				ShowOutput();
				ShowDocuments();
			}
			catch(Exception ex)
			{
				ReportFailure(ex.Message);
			}
		}
		finally
		{
			StopCommand().SetLocked(false);
			// CloseOutputWriter does nothing once the writer is null, so calling it again here is
			// harmless after the normal path. This call closes the file when an exception skipped
			// the earlier close.
			CloseOutputWriter();
		}
		FinishOperation(string.Empty, false);
	}

	private string CreateExecuteFileAllLogText(ScanState Sqlcommand, int Command, int Count, long ExecutionTicks, CommandBuffer ExecuteRes)
	{
		System.Text.StringBuilder SB = new System.Text.StringBuilder();
		// The per-statement header (1-based number, 1-based start and end, elapsed time) is
		// written only when notices are off, there is more than one statement, and not at an end
		// marker.
		if(!GetAppSettings().ShowNoticeEnabled() && Count != 1 && !IsOnEndMarker)
		{
			SB.Append($"{StringLookup.GetString(-1399400657)}{Command + 1}");
			if(Sqlcommand.GetPosition() != -1)
				SB.Append(StringLookup.GetString(-1399676288) + TextHelpers2.IntToInvariantString(Sqlcommand.GetPosition() + 1) + StringLookup.GetString(-1399684180) + TextHelpers2.IntToInvariantString(Sqlcommand.GetEndIndex() + 1));
			SB.AppendLine(StringLookup.GetString(-1399676288) + TextHelpers2.FormatTicks(ExecutionTicks));
		}
		if(ExecuteRes.IsPromptDetected())
		{
			ExecuteRes.AppendLocatedOutput(SB, Sqlcommand.GetPosition());
		}
		else
		{
			ExecuteRes.AppendOutput(SB, !IsOnEndMarker && (!GetAppSettings().ShowNoticeEnabled() || Count == 1));
		}
		return SB.ToString();
	}

	private void WriteExecuteFileAllLogText(ScanState Sqlcommand, int Command, int Count, long ExecutionTicks, CommandBuffer ExecuteRes)
	{
		string ExecuteLogMessage = CreateExecuteFileAllLogText(Sqlcommand, Command, Count, ExecutionTicks, ExecuteRes);
		mExecuteFileWriter.Write(ExecuteLogMessage);
		mExecuteFileFileSize += ExecuteLogMessage.Length;
		// Maps the error line reported by the shell to an editor line by adding the statement's
		// start position. This happens only when both values are known, that is, not -1.
		if(ExecuteRes.IsPromptDetected() && !IsOnEndMarker && ExecuteRes.GetLineNumber() != -1 && Sqlcommand.GetPosition() != -1)
			RaiseProgress(ExecuteLogMessage, ExecuteRes.GetLineNumber() + Sqlcommand.GetPosition());
	}

	protected override void RunOperation()
	{
		// Sets the flag checked between statements and cancels whatever is running in the shell.
		mCancelScriptExecution = true;
		mConsoleSession?.CancelAll();
	}

	protected override void UpdateCommands()
	{
		base.UpdateCommands();
		bool Locked = GetBusyState().IsLocked();
		ResultsPane.SetLocked(Locked);
		StatusPane.SetLocked(Locked);
		ErrorPane.SetLocked(Locked);
		ToolbarPane.SetLocked(Locked);
	}

	protected override bool CanEdit()
	{
		return base.CanEdit() && !mSessionStarting;
	}

	private void ApplyPreferences()
	{
		ReportCache.SetEnabled(PreferenceStore.GetValue());
		ContextPreferences.SetEnabled(PreferenceStore.GetValue());
	}

	private void OnEntryChanged(INodeBase node, ChangeKind kind)
	{
		// The page closes when its database or connection is removed, or when it is no longer
		// privileged or enabled. Adds, removals and renames of collections or functions refresh
		// the name lists.
		if((object)node == mDocumentEntry)
		{
			if(!mDocumentEntry.IsPrivileged() || kind == ChangeKind.Removed)
				Deactivate();
		}
		else if((object)node == mUserStore)
		{
			if(!mUserStore.IsEnabled() || kind == ChangeKind.Removed)
				Deactivate();
		}
		if(kind == ChangeKind.Added || kind == ChangeKind.Removed || kind == ChangeKind.Renamed)
		{
			if(node is IUserEditor || node is ICollectionHandle)
				Refreshed?.Invoke();
		}
	}

	private RequestContext CreateRequestContext()
	{
		// A 64-bit process is required; otherwise the context creation aborts.
		if(!ProcessHelper.Is64Bit())
			throw new AbortException();
		IUserStore Store = mUserStore ?? mDocumentEntry.GetClusterSettings();
		ConnectionSettings7 Settings = Store.GetConnection().Options;
		RequestContext Context;
		if(Store.GetLogger().UsesAlternateShell())
			Context = new RequestContext(System.IO.Path.Combine(StringLookup.GetString(-1399400646), StringLookup.GetString(-1399400626)), new SessionIdentifier(), ServerVersion2.Version200_3_9());
		else if(Settings.ProxyKind == MongoRole.Sharded || Settings.ProxyKind == MongoRole.Replica)
			Context = new RequestContext(System.IO.Path.Combine(StringLookup.GetString(-1399400609), StringLookup.GetString(-1399400596)), new KeyResolver(), ServerVersion2.Version4_2_0());
		else
			Context = new RequestContext(System.IO.Path.Combine(StringLookup.GetString(-1399400589), StringLookup.GetString(-1399401337)), new StatementFormatter(), ServerVersion2.Version4_0_0());
		// The shell path chosen above is relative and is resolved against the application base
		// directory.
		Context.SetName(System.IO.Path.Combine(ProcessHelper.GetBaseDirectory(), Context.GetName()));
		ConfigureContext(Context);
		return Context;
	}

	private void ConfigureContext(RequestContext context)
	{
		StringBuilder Builder = new StringBuilder();
		IUserStore Store = mDocumentEntry != null ? mDocumentEntry.GetClusterSettings() : mUserStore;
		Builder.Append(Store.ExecuteQuery(new ExprKindChecker(context.GetLogger(), ExprKind.Default), Store.GetLogger()));
		Builder.Append(StringLookup.GetString(-1399401323));
		if(context.GetRepository().GetValue() != string.Empty)
			Builder.Append(StringLookup.GetString(-1399401317) + context.GetRepository().GetValue());
		context.SetTag(Builder.ToString());
	}

	private void UpdateProgress(bool force)
	{
		// Throttles progress to at most one event per 500 ms unless forced. RaiseProgressChanged
		// resets the timestamp, so the window restarts after each sent event. Send blocks the
		// calling thread until the UI thread has handled it.
		if(force || (DateTime.Now - mExecuteScriptFileLastCallCountEvent).TotalMilliseconds > 500d)
			mUIThreadSynchronizationContext.Send(new SendOrPostCallback(RaiseProgressChanged), null);
	}

	private void ReportFailure(string message)
	{
		// The same lock as ShowDocuments, so a failure message is not interleaved with loading the
		// grid.
		lock(mLockObj)
		{
			RaiseResultFound(StringLookup.GetString(-1399402262) + message);
		}
	}

	private void OnExecuteFileCreateFileMemoryBuffer()
	{
		System.IO.FileMode FileMode = System.IO.FileMode.Create;
		bool Append = false;
		// When the preference is off, output goes to a temp file with a changed extension. When it
		// is on, it goes to the user's log path, which is rejected when ReportCache.HasText is
		// true.
		mExecuteFileNameLargeFile = !PreferenceStore.GetValue();
		if(mExecuteFileNameLargeFile)
		{
			mExecuteFileName = System.IO.Path.GetTempFileName();
			mExecuteFileName = System.IO.Path.ChangeExtension(mExecuteFileName, StringLookup.GetString(-1399401290));
		}
		else
		{
			if(ReportCache.HasText())
				throw (new Exception(StringLookup.GetString(-1399401287)));
			mExecuteFileName = ReportCache.GetValue();
			// With ContextPreferences off the log is appended to. A separator is written first
			// only if the file already exists and is non-empty.
			if(!ContextPreferences.GetValue())
			{
				FileMode = System.IO.FileMode.Append;
				System.IO.FileInfo InfoFile = new System.IO.FileInfo(mExecuteFileName);
				Append = InfoFile.Exists && InfoFile.Length != 0;
			}
		}
		mExecuteFileFileSize = 0;
		this.mExecuteFileWriter = new System.IO.StreamWriter(new System.IO.FileStream(mExecuteFileName, FileMode), Encoding.UTF8);
		if(Append)
			mExecuteFileWriter.Write(StringLookup.GetString(-1399666877));
	}

	private void CloseOutputWriter()
	{
		if(mExecuteFileWriter == null)
			return;
		mExecuteFileWriter.Flush();
		mExecuteFileWriter.Close();
		mExecuteFileWriter = null;
	}

	private void ShowOutput()
	{
		if(!mExecuteFileNameLargeFile)
		{
			RaiseError(StringLookup.GetString(-1399401248) + mExecuteFileName + StringLookup.GetString(-1399401465));
			return;
		}
		// A single statement that returned only documents shows a count instead of text, and its
		// temp file is deleted.
		if(mExecuteFileDocumentsOnly)
		{
			File.Delete(mExecuteFileName);
			RaiseError($"{mExecuteScriptFileBsonDocumentList.Count}{StringLookup.GetString(-1399401449)}");
			return;
		}
		// Temp output under 200000 characters is shown inline and deleted. Larger output is left
		// on disk and its path is passed to RaiseInfo.
		if(mExecuteFileFileSize < 200000L)
		{
			string Text = File.ReadAllText(mExecuteFileName, Encoding.UTF8);
			RaiseError(Text);
			File.Delete(mExecuteFileName);
			return;
		}
		RaiseInfo(mExecuteFileName);
	}

	private void ShowDocuments()
	{
		lock(mLockObj)
		{
			// Finished is raised even when there are no documents, so listeners can reset the
			// grid.
			bool documentsAvailable = mExecuteScriptFileBsonDocumentList != null && mExecuteScriptFileBsonDocumentList.Count != 0;
			Finished?.Invoke(documentsAvailable);
			if(!documentsAvailable)
			{
				return;
			}
			// A target collection is resolved only for a database page with a collection name read
			// from the statement. Otherwise the grid gets no collection writer.
			IUserEditor Collection = mDocumentEntry != null && mExecuteScriptFileBestChoice != string.Empty ? mDocumentEntry.GetDocuments().Find(mExecuteScriptFileBestChoice) : null;
			mDocumentStore.SetMode(Collection != null ? new AsyncCollectionWriter(this, Collection) : null);
			mDocumentStore.CreateIndex(mDocumentEntry != null ? mDocumentEntry.GetClusterSettings() : mUserStore, (IEnumerable<string>)null);
			mDocumentStore.InsertBatch(mExecuteScriptFileBsonDocumentList);
			mDocumentStore.SetLimit(string.Empty, -1L);
		}
	}

	private PersistentState LoadPersistentState()
	{
		if(mDocumentEntry != null)
			return GetAppSettings().GetProviders().FindOrAdd(mDocumentEntry.GetClusterSettings().GetTooltip(), mDocumentEntry.GetTooltip());
		return GetAppSettings().GetProviders().FindOrAdd(mUserStore.GetTooltip());
	}

	private void RunExplain(ExplainMode mode)
	{
		IsOnEndMarker = false;
		IsFindAll = false;
		IsFindOne = false;
		BeginOperation(StringLookup.GetString(-1399681110));
		// Null and ScanState.Empty are different cases, each ending with its own message.
		ScanState Statement = FindMatchAtCaret();
		if(Statement == null)
		{
			FinishOperation(StringLookup.GetString(-1399401385), false);
			return;
		}
		if((object)Statement == ScanState.Empty)
		{
			FinishOperation(StringLookup.GetString(-1399681610), false);
			return;
		}
		string Verbosity;
		switch(mode)
		{
			case ExplainMode.QueryPlanner:
				Verbosity = StringLookup.GetString(-1399401022);
				break;
			case ExplainMode.ExecutionStats:
				Verbosity = StringLookup.GetString(-1399400995);
				break;
			case ExplainMode.AllPlansExecution:
				Verbosity = StringLookup.GetString(-1399400971);
				break;
			default:
				throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399401214));
		}
		// Trailing blanks and semicolons are removed before the explain suffix is appended, so the
		// suffix joins the statement itself. The original positions are kept so errors still map
		// to the editor.
		ScanState Explained = new ScanState(Statement.GetSourceName().TrimEnd(new char[] { ' ', '\r', '\n', '\t', ';' }) + StringLookup.GetString(-1399401195) + Verbosity + StringLookup.GetString(-1399599078), Statement.GetStartIndex(), Statement.GetPosition(), Statement.GetEndIndex());
		ApplyMatches((IList<ScanState>)new ScanState[] { Explained });
	}

	private void LoadState()
	{
		PersistentState State = LoadPersistentState();
		ReportCache.SetValue(State.GetTitle());
		if(ReportCache.GetValue() == string.Empty)
			ReportCache.SetValue(System.IO.Path.Combine(mSettingsProvider.GetLogPath(), StringLookup.GetString(-1399788048)));
		// A stored limit is applied only when positive, so zero or negative keeps the store's
		// current cursor value.
		if(State.GetLimit() > 0)
			mDocumentStore.GetCursor().SetValue(State.GetLimit());
	}

	private void SaveState()
	{
		PersistentState State = LoadPersistentState();
		State.SetTitle(ReportCache.GetValue());
		State.SetLimit(mDocumentStore.GetCursor().GetValue());
	}

	private void OnSettingsChanged()
	{
		RaiseCleared();
	}

	private void ReportError(Exception ex, string context, string details)
	{
		mErrorReporter.SendReportAsync(ex, context, details);
	}

	private ShellOptions GetAppSettings()
	{
		return mStorage.Host().GetSettings();
	}

	private bool IsStopOnErrorEnabled()
	{
		return mStorage.Host().GetSettings().IsEnabled();
	}

	void IEventLogger.SetBarText(int code, string message)
	{
		StatusChanged?.Invoke(message, code);
	}

	void IEventLogger.ReplaceBarContent(int code, string message, bool first, bool second)
	{
		ItemChanged?.Invoke(code, message, first, second);
	}

	public IEnumerable<TemplateInfo> GetCompletions(string text, string statement)
	{
		List<TemplateInfo> Completions = new List<TemplateInfo>();
		// Completions need a database page and a collection named in the statement. Any failure
		// while listing names yields what was gathered so far.
		if(mDocumentEntry == null)
			return Completions;
		StatementSplitter Splitter = new StatementSplitter();
		string CollectionName = Splitter.ReadSetting(statement);
		if(CollectionName == string.Empty)
			return Completions;
		IUserEditor Collection = mDocumentEntry.GetDocuments().Find(CollectionName);
		if(Collection == null)
			return Completions;
		try
		{
			foreach(string Name in Collection.GetUserNames(true))
			{
				Completions.Add(new TemplateInfo(Name, CollectionName, string.Empty));
			}
		}
		catch(Exception)
		{
		}
		return Completions;
	}

	string IEventLogger.KeysText()
	{
		return string.Empty;
	}

	private void ExplainExecutionStats()
	{
		RunExplain(ExplainMode.ExecutionStats);
	}

	private void ExplainAllPlans()
	{
		RunExplain(ExplainMode.AllPlansExecution);
	}

	private void ExplainQueryPlanner()
	{
		RunExplain(ExplainMode.QueryPlanner);
	}

	private void OnPreferenceChanged(bool value)
	{
		ApplyPreferences();
	}

	private void RaiseProgressChanged(object state)
	{
		ProgressChanged?.Invoke(mExecuteScriptFileCountPercentage);
		mExecuteScriptFileLastCallCountEvent = DateTime.Now;
	}
}
