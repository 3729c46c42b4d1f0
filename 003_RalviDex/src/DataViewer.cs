/*
 * Runs two MongoDB tasks: a one-shot background query whose single BSON result is shown in a
 * result set, and a running mongotop process whose text output is parsed into per-namespace rows.
 * DataLoader2 starts its query when its ObservableState fires, runs the store call on a worker
 * task and handles the outcome on the caller's synchronization context. TopOutputParser2 is fed
 * one output line at a time by MongoTopTool2 and returns whole blocks of NamespaceActivity rows.
 * MongoTopTool2 filters those rows by the selected database and raises a change notification.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;

/// <summary>
/// Shares isRunning and isCancelled between the UI thread and the worker task, which is why both
/// are volatile.
/// </summary>
internal class DataLoader2 : IPipelineRunner
{
	private readonly BoolSetting settings;

	private readonly BoolSetting options;

	private readonly ObservableState stage;

	private StartingHandler starting;

	private StatusHandler status;

	private readonly IResultSet dataViewerModel;

	private IMongoStore store;

	private volatile bool isRunning;

	private volatile bool isCancelled;

	public DataLoader2(IResultSet dataViewerModel)
	{
		if (dataViewerModel == null)
		{
			throw new ArgumentNullException("dataViewerModel");
		}
		this.dataViewerModel = dataViewerModel;
		settings = new BoolSetting(false);
		options = new BoolSetting(true);
		// The stage is built with CreateQuery as its callback, so firing the stage is what starts
		// a load.
		stage = new ObservableState(CreateQuery);
	}

	/// <summary>
	/// Must be called before the stage fires; otherwise LoadStats fails on a null store and only
	/// the exception message reaches the status handlers.
	/// </summary>
	public void Add(IMongoStore store)
	{
		this.store = store;
	}

	/// <summary>
	/// Does not stop a task already started; it raises the cancel flag so OnStatsLoaded drops the
	/// result, and clears the model at once.
	/// </summary>
	public void Run()
	{
		isCancelled = true;
		dataViewerModel.Clear();
	}

	private void CreateQuery()
	{
		// The task is created unstarted so the continuation and the flags are in place before any
		// work runs.
		Task<object> task = new Task<object>(LoadStats);
		// FromCurrentSynchronizationContext throws if the calling thread has no synchronization
		// context, so CreateQuery has to run on such a thread.
		TaskScheduler fromCurrentSynchronizationContext = TaskScheduler.FromCurrentSynchronizationContext();
		task.ContinueWith(OnStatsLoaded, fromCurrentSynchronizationContext);
		// Clears any earlier cancel so a new load is not dropped because of a Run call made before
		// it started.
		isCancelled = false;
		isRunning = true;
		starting?.Invoke();
		UpdateStage();
		task.Start();
	}

	/// <summary>
	/// Keeps the stage closed while a load runs, so it cannot start a second overlapping query.
	/// </summary>
	private void UpdateStage()
	{
		GetStage().SetIsOpen(!isRunning);
	}

	public BoolSetting GetSettings()
	{
		return settings;
	}

	public BoolSetting GetOptions()
	{
		return options;
	}

	public ObservableState GetStage()
	{
		return stage;
	}

	public IResultSet GetResultHandler()
	{
		return dataViewerModel;
	}

	public bool IsRunning()
	{
		return isRunning;
	}

	/// <summary>
	/// Swaps the delegate with compare-exchange and retries if another thread changed it in
	/// between; the three methods below work the same way.
	/// </summary>
	public void AddRunHandler(StartingHandler handler)
	{
		StartingHandler @delegate = starting;
		StartingHandler value;
		StartingHandler comparand;
		do
		{
			value = @delegate;
			comparand = (StartingHandler)Delegate.Combine(value, handler);
			@delegate = Interlocked.CompareExchange(ref starting, comparand, value);
		}
		while (@delegate != value);
	}

	public void RemoveRunHandler(StartingHandler handler)
	{
		StartingHandler @delegate = starting;
		StartingHandler value;
		StartingHandler comparand;
		do
		{
			value = @delegate;
			comparand = (StartingHandler)Delegate.Remove(value, handler);
			@delegate = Interlocked.CompareExchange(ref starting, comparand, value);
		}
		while (@delegate != value);
	}

	public void AddStageHandler(StatusHandler handler)
	{
		StatusHandler @delegate = status;
		StatusHandler value;
		StatusHandler comparand;
		do
		{
			value = @delegate;
			comparand = (StatusHandler)Delegate.Combine(value, handler);
			@delegate = Interlocked.CompareExchange(ref status, comparand, value);
		}
		while (@delegate != value);
	}

	public void RemoveStageHandler(StatusHandler handler)
	{
		StatusHandler @delegate = status;
		StatusHandler value;
		StatusHandler comparand;
		do
		{
			value = @delegate;
			comparand = (StatusHandler)Delegate.Remove(value, handler);
			@delegate = Interlocked.CompareExchange(ref status, comparand, value);
		}
		while (@delegate != value);
	}

	/// <summary>
	/// Returns any exception as the result instead of throwing, so OnStatsLoaded can tell failure
	/// from success with a type test rather than by reading task.Exception.
	/// </summary>
	private object LoadStats()
	{
		try
		{
			return store.Describe(GetSettings().GetValue(), GetOptions().GetValue());
		}
		catch (Exception ex)
		{
			return ex;
		}
	}

	/// <summary>
	/// Runs on the synchronization context captured in CreateQuery and always clears isRunning and
	/// reopens the stage, on every path.
	/// </summary>
	private void OnStatsLoaded(Task<object> task)
	{
		if (isCancelled)
		{
			isRunning = false;
			UpdateStage();
			return;
		}
		// The status handler gets the message and false on failure, or an empty string and true on
		// success.
		if (task.Result is Exception)
		{
			Exception ex = (Exception)task.Result;
			status?.Invoke(ex.Message, false);
		}
		else
		{
			status?.Invoke(string.Empty, true);
			// A successful result must be a BsonDocument; the model gets a list holding just that
			// one document.
			BsonDocument item = (BsonDocument)task.Result;
			dataViewerModel.SetEmpty(true);
			dataViewerModel.SetDocuments(new List<BsonDocument>
			{
				item
			});
		}
		isRunning = false;
		UpdateStage();
	}
}

/// <summary>
/// Holds one parsed output row as four trimmed strings; the constructor throws on any null value.
/// </summary>
internal class NamespaceActivity
{
	private readonly string ns;

	private readonly string total;

	private readonly string read;

	private readonly string write;

	internal string Namespace
	{
		get
		{
			return ns;
		}
	}

	internal string Total
	{
		get
		{
			return total;
		}
	}

	internal string Read
	{
		get
		{
			return read;
		}
	}

	internal string Write
	{
		get
		{
			return write;
		}
	}

	internal NamespaceActivity(string ns, string total, string read, string write)
	{
		if (ns == null)
		{
			throw new ArgumentNullException("ns");
		}
		if (total == null)
		{
			throw new ArgumentNullException("total");
		}
		if (read == null)
		{
			throw new ArgumentNullException("read");
		}
		if (write == null)
		{
			throw new ArgumentNullException("write");
		}
		this.ns = ns;
		this.total = total;
		this.read = read;
		this.write = write;
	}
}

/// <summary>
/// Keeps state across calls: whether a block is open, the rows gathered so far, whether it is still
/// the first block, and the column ends taken from the last header.
/// </summary>
internal class TopOutputParser2
{
	/// <summary>
	/// Matches a header made of the column titles followed by text starting with four digits, a
	/// dash, two digits, a dash and two digits; group 5, the text from those digits to the end of
	/// the line, becomes lastRefresh.
	/// </summary>
	private readonly Regex namespaceHeader = new Regex("^\\s*(ns)\\s+(total)\\s+(read)\\s+(write)\\s+(\\d\\d\\d\\d-\\d\\d-\\d\\d.+)", RegexOptions.Compiled);

	private readonly Regex databaseHeader = new Regex("^\\s*(db)\\s+(total)\\s+(read)\\s+(write)\\s+(\\d\\d\\d\\d-\\d\\d-\\d\\d.+)", RegexOptions.Compiled);

	private string lastRefresh;

	private readonly bool locks;

	private bool inBlock;

	private List<NamespaceActivity> rows;

	private bool firstBlock;

	/// <summary>
	/// Inclusive end index of each header title; each title marks the right edge of its column.
	/// </summary>
	private int nsEnd;

	private int totalEnd;

	private int readEnd;

	private int writeEnd;

	internal TopOutputParser2(bool locks)
	{
		this.locks = locks;
		rows = new List<NamespaceActivity>();
		SetLastRefresh(string.Empty);
		inBlock = false;
		firstBlock = true;
	}

	/// <summary>
	/// Returns true when the line is a header, a blank line or a row, and false otherwise so the
	/// caller can treat it as plain output. topList is set only when rows are ready to show.
	/// </summary>
	internal bool TryParseLine(string line, out List<NamespaceActivity> topList)
	{
		topList = null;
		if (IsHeaderLine(line))
		{
			// Hands over the gathered rows when a new header follows a block with no blank line
			// between them.
			if (inBlock)
			{
				topList = rows;
				rows = new List<NamespaceActivity>();
				firstBlock = false;
			}
			inBlock = true;
			return true;
		}
		if (line == string.Empty)
		{
			if (inBlock)
			{
				topList = rows;
				rows = new List<NamespaceActivity>();
				firstBlock = false;
			}
			inBlock = false;
			return true;
		}
		if (!inBlock)
		{
			return false;
		}
		if (!ParseRow(line))
		{
			return false;
		}
		// In the first block the live list is returned after each row, so rows show up one by one;
		// later blocks are returned only when they end.
		if (firstBlock)
		{
			topList = rows;
		}
		return true;
	}

	internal string LastRefresh()
	{
		return lastRefresh;
	}

	private void SetLastRefresh(string value)
	{
		lastRefresh = value;
	}

	private bool IsHeaderLine(string line)
	{
		Match match = (locks ? databaseHeader : namespaceHeader).Match(line);
		if (!match.Success)
		{
			return false;
		}
		// Index plus Length minus one gives the last character of the title; for "    ns" ns
		// starts at 4, so nsEnd is 5.
		nsEnd = match.Groups[1].Index + match.Groups[1].Length - 1;
		totalEnd = match.Groups[2].Index + match.Groups[2].Length - 1;
		readEnd = match.Groups[3].Index + match.Groups[3].Length - 1;
		writeEnd = match.Groups[4].Index + match.Groups[4].Length - 1;
		SetLastRefresh(match.Groups[5].Value);
		return true;
	}

	/// <summary>
	/// With titles ending at 5, 12, 18 and 25, the fields are characters 0–5, 6–12, 13–18 and
	/// 19–25. A line of 25 characters or fewer is rejected and passed through as plain output.
	/// </summary>
	private bool ParseRow(string line)
	{
		if (line.Length <= writeEnd)
		{
			return false;
		}
		string text = line;
		string value = text.Substring(0, nsEnd + 1);
		string value2 = text.Substring(nsEnd + 1, totalEnd - nsEnd);
		string value3 = text.Substring(totalEnd + 1, readEnd - totalEnd);
		string value4 = text.Substring(readEnd + 1, writeEnd - readEnd);
		NamespaceActivity item = new NamespaceActivity(value.Trim(), value2.Trim(), value3.Trim(), value4.Trim());
		rows.Add(item);
		return true;
	}
}

/// <summary>
/// Runs mongotop as a single command and shows the filtered rows from each block the parser
/// completes.
/// </summary>
internal class MongoTopTool2 : ToolRunnerBase, IEntityEvents, IEntityCollectionEvents, IColorSource
{
	private readonly IntValue interval;

	private readonly BoolSetting locks;

	private readonly ChoiceProperty namespaceFilter;

	private readonly ColorBrush status;

	private DataChangedHandler dataChanged;

	private bool commandIssued;

	private TopOutputParser2 parser;

	private readonly List<NamespaceActivity> rows;

	private readonly IStatusInfo appInfo;

	private readonly INotifier notFreewareFeatureAction;

	private const string ShowAll = "<show all>";

	public MongoTopTool2(IDatabaseSession2 session, IMessageBox messageBox, ILogger logger, IStatusInfo appInfo, INotifier notFreewareFeatureAction)
		: base(session, messageBox, logger)
	{
		if (appInfo == null)
		{
			throw new ArgumentNullException("appInfo");
		}
		if (notFreewareFeatureAction == null)
		{
			throw new ArgumentNullException("notFreewareFeatureAction");
		}
		this.appInfo = appInfo;
		this.notFreewareFeatureAction = notFreewareFeatureAction;
		interval = new IntValue();
		locks = new BoolSetting();
		// Turning locks on or off updates which controls are enabled.
		GetOwnerName().AddValueChangedHandler(new ValueChangedHandler<bool>(OnLocksChanged));
		namespaceFilter = new ChoiceProperty(string.Empty);
		status = new ColorBrush();
		rows = new List<NamespaceActivity>();
	}

	public override void Initialize()
	{
		GetOwnerSet().SetValue(GetWorkareaModel().GetMetadataSet().GetToolSettings().GetTopInterval());
		// Fills the filter choices with "<show all>" plus the server's database names, and selects
		// the package model's name if there is one.
		IServer entity = GetProjectModel() ?? GetPackageModel().Entity;
		List<string> list = new List<string>
		{
			ShowAll
		};
		list.AddRange(entity.Databases.GetNames());
		GetOwnerRole().SetChoices(list.ToArray());
		GetOwnerRole().SetValue(GetPackageModel() != null ? GetPackageModel().Name : ShowAll);
		base.Initialize();
		GetSavingEvent().Activate();
	}

	protected override void UpdateMenuState()
	{
		base.UpdateMenuState();
		GetOwnerName().SetEnabled(GetSavingEvent().GetIsOpen());
		GetOwnerSet().SetEnabled(GetSavingEvent().GetIsOpen());
		// The database filter is disabled in locks mode, since OnOutputReceived ignores it there.
		GetOwnerRole().SetEnabled(GetSavingEvent().GetIsOpen() && !GetOwnerName().GetValue());
	}

	/// <summary>
	/// Creates a new parser for each run so the header type follows the current locks value and no
	/// block state is kept from an earlier run.
	/// </summary>
	protected override bool EnsureToolExists()
	{
		if (appInfo.GetIsBusy())
		{
			notFreewareFeatureAction.Notify("mongotop utility");
			return false;
		}
		parser = new TopOutputParser2(GetOwnerName().GetValue());
		rows.Clear();
		dataChanged?.Invoke();
		GetOwnerRoles().SetValue(string.Format("NOTE: mongotop gets result in {0} sec.", GetOwnerSet().GetValue()));
		return base.EnsureToolExists();
	}

	protected override void OnBeforeRun()
	{
		commandIssued = false;
	}

	/// <summary>
	/// Returns true once per run and then false, so each run issues exactly one command.
	/// </summary>
	protected override bool HasNextCommand()
	{
		if (commandIssued)
		{
			return false;
		}
		commandIssued = true;
		return true;
	}

	protected override string GetExecutableName()
	{
		return "mongotop.exe";
	}

	protected override string GetToolDirectory()
	{
		return GetWorkareaModel().GetMetadataSet().GetToolSettings()
			.GetToolDirectory();
	}

	protected override void SetToolDirectory(string directory)
	{
		GetWorkareaModel().GetMetadataSet().GetToolSettings()
			.SetToolDirectory(directory);
	}

	protected override string GetArguments()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// The interval goes first as the positional argument, then the connection options, then
		// --locks if it is on.
		stringBuilder.Append(string.Format("{0} ", GetOwnerSet().GetValue()));
		AppendConnectionArguments(stringBuilder);
		if (GetOwnerName().GetValue())
		{
			stringBuilder.Append(" --locks");
		}
		return stringBuilder.ToString();
	}

	protected override bool OnClosing()
	{
		return true;
	}

	protected override void OnClosed()
	{
		base.OnClosed();
		// Saves the interval so the next Initialize loads it again.
		GetWorkareaModel().GetMetadataSet().GetToolSettings()
			.SetTopInterval(GetOwnerSet().GetValue());
	}

	protected override string ComputeDisplayName()
	{
		return NodeHelper.BuildNodeSummary(get_Info());
	}

	protected override void OnOutputReceived(string line)
	{
		// Lines the parser accepts are kept here; all other lines go to the base output handling.
		if (parser.TryParseLine(line, out var topList))
		{
			if (topList != null)
			{
				rows.Clear();
				foreach (NamespaceActivity top in topList)
				{
					// The filter needs the database name plus a dot, so "shop" keeps "shop.orders"
					// but not "shopping.orders".
					if (GetOwnerName().GetValue() || GetOwnerRole().GetValue() == ShowAll || top.Namespace.StartsWith(GetOwnerRole().GetValue() + "."))
					{
						rows.Add(top);
					}
				}
				dataChanged?.Invoke();
				GetOwnerRoles().SetValue((parser.LastRefresh() != string.Empty) ? ("Last refresh: " + parser.LastRefresh()) : string.Empty);
			}
			return;
		}
		base.OnOutputReceived(line);
	}

	public IntValue GetOwnerSet()
	{
		return interval;
	}

	public BoolSetting GetOwnerName()
	{
		return locks;
	}

	public ChoiceProperty GetOwnerRole()
	{
		return namespaceFilter;
	}

	public ColorBrush GetOwnerRoles()
	{
		return status;
	}

	/// <summary>
	/// Returns the live list, which OnOutputReceived and EnsureToolExists clear and refill before
	/// raising dataChanged.
	/// </summary>
	public IEnumerable<NamespaceActivity> GetMembers()
	{
		return rows;
	}

	public void AddMemberHandler(DataChangedHandler handler)
	{
		DataChangedHandler @delegate = dataChanged;
		DataChangedHandler value;
		DataChangedHandler comparand;
		do
		{
			value = @delegate;
			comparand = (DataChangedHandler)Delegate.Combine(value, handler);
			@delegate = Interlocked.CompareExchange(ref dataChanged, comparand, value);
		}
		while (@delegate != value);
	}

	public void RemoveMemberHandler(DataChangedHandler handler)
	{
		DataChangedHandler @delegate = dataChanged;
		DataChangedHandler value;
		DataChangedHandler comparand;
		do
		{
			value = @delegate;
			comparand = (DataChangedHandler)Delegate.Remove(value, handler);
			@delegate = Interlocked.CompareExchange(ref dataChanged, comparand, value);
		}
		while (@delegate != value);
	}

	private void OnLocksChanged(bool value)
	{
		UpdateMenuState();
	}
}
