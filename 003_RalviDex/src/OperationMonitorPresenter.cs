using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using MongoDB.Bson;
using MongoDB.Bson.IO;

/// <summary>
/// Operation monitor window model for one server: the currentOp rows (refreshed on the options'
/// delay), the focused operation's message, document, locks and lock stats, killOp, and a filter
/// (a currentOp query document) with the recent filters. Row fields are kept in OperationProgress
/// the way ReportEditBinding reads them: Index op id, Title op id text, Description, StartTicks
/// thread id, SelectedIndex connection id, IsCancelled active, EndTicks duration (ms), Source op
/// type, Target namespace, Scope client, Label app name, Completed/Total progress, IsRunning
/// kill pending.
/// </summary>
internal class OperationMonitorPresenter : ViewModelBase, IDataGridModel, IStyledControl
{
	private static readonly List<string> recentFilters = new List<string>();

	private const int MaxRecentFilters = 10;

	private readonly IWorkspace workspace;

	private readonly IErrorLogger errorLogger;

	private readonly IDiContainer diContainer;

	private readonly ChangeNotifier refreshCommand;

	private readonly ChangeNotifier killCommand;

	private readonly ChangeNotifier applyFilterCommand;

	private readonly ChangeNotifier discardFilterCommand;

	private readonly ChangeNotifier optionsCommand;

	private readonly StringValue message = new StringValue(string.Empty);

	private readonly StringValue document = new StringValue(string.Empty);

	private readonly StringValue locks = new StringValue(string.Empty);

	private readonly StringValue lockStats = new StringValue(string.Empty);

	private readonly StringValue filterText = new StringValue(string.Empty);

	private readonly BooleanValue ownOnly = new BooleanValue(false);

	private readonly BooleanValue activeOnly = new BooleanValue(true);

	private readonly List<OperationProgress> rows = new List<OperationProgress>();

	private readonly Dictionary<int, BsonDocument> operations = new Dictionary<int, BsonDocument>();

	private readonly System.Windows.Forms.Timer timer;

	private IServer server;

	private BsonDocument filter;

	private int focusedId = -1;

	private RowHandler rowsChanged;

	private PageHandler focusChanged;

	private AddPageHandler recentFiltersChanged;

	public OperationMonitorPresenter(IWorkspace workspace, IErrorLogger errorLogger, IDiContainer diContainer)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workspace");
		}
		if (errorLogger == null)
		{
			throw new ArgumentNullException("errorLogger");
		}
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.workspace = workspace;
		this.errorLogger = errorLogger;
		this.diContainer = diContainer;
		this.refreshCommand = new ChangeNotifier(this.Refresh);
		this.killCommand = new ChangeNotifier(this.KillOperation);
		this.applyFilterCommand = new ChangeNotifier(this.ApplyFilter);
		this.discardFilterCommand = new ChangeNotifier(this.DiscardFilter);
		this.optionsCommand = new ChangeNotifier(this.ShowOptions);
		this.ownOnly.AddChanging(delegate { this.Refresh(); });
		this.activeOnly.AddChanging(delegate { this.Refresh(); });
		this.timer = new System.Windows.Forms.Timer();
		this.timer.Tick += delegate { this.Refresh(); };
	}

	/// <summary>
	/// Opens the monitor for a server; false when its operations cannot be read (not connected or
	/// currentOp refused), so no window is opened.
	/// </summary>
	public bool ContainsItem(IServer server)
	{
		if (server == null || !server.IsConnected)
		{
			return false;
		}
		this.server = server;
		try
		{
			this.Load();
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
			return false;
		}
		this.SetName(server.Title + ".Operation Monitor");
		this.workspace.AddStateChanged(this.OnConnectionChanged);
		this.SetIsPaged(true);
		this.UpdateCommands();
		this.RaiseCompleted();
		return true;
	}

	private void OnConnectionChanged(IItem item, ConnectionEventKind kind)
	{
		if (item == this.server && (kind == ConnectionEventKind.Removed || !this.server.IsConnected))
		{
			this.Text();
		}
	}

	/// <summary>
	/// Applies a recent filter by its position in the list.
	/// </summary>
	public void SetPageSize(int pageSize)
	{
		if (pageSize >= 0 && pageSize < recentFilters.Count)
		{
			this.filterText.SetCurrent(recentFilters[pageSize]);
			this.ApplyFilter();
		}
	}

	public IToggleControl GetPrimaryGrid()
	{
		return this.refreshCommand;
	}

	public IToggleControl GetSecondaryGrid()
	{
		return this.killCommand;
	}

	public StringValue GetFirstRow()
	{
		return this.message;
	}

	public StringValue GetSecondRow()
	{
		return this.document;
	}

	public StringValue GetThirdRow()
	{
		return this.locks;
	}

	public StringValue GetFourthRow()
	{
		return this.lockStats;
	}

	public BooleanValue GetFirstCell()
	{
		return this.ownOnly;
	}

	public BooleanValue GetSecondCell()
	{
		return this.activeOnly;
	}

	public StringValue GetHeaderRow()
	{
		return this.filterText;
	}

	public ChangeNotifier GetFirstColumnSet()
	{
		return this.applyFilterCommand;
	}

	public ChangeNotifier GetSecondColumnSet()
	{
		return this.discardFilterCommand;
	}

	public ChangeNotifier GetThirdColumnSet()
	{
		return this.optionsCommand;
	}

	/// <summary>
	/// Whether the rows refresh by themselves on the options' delay.
	/// </summary>
	public bool GetIsPaged()
	{
		return this.timer.Enabled;
	}

	public void SetIsPaged(bool isPaged)
	{
		this.timer.Interval = Math.Max(100, this.workspace.GetOptions().GetOperationMonitorOptions().GetDelay());
		this.timer.Enabled = isPaged;
	}

	/// <summary>
	/// The focused operation id (-1 for none).
	/// </summary>
	public int GetPageSize()
	{
		return this.focusedId;
	}

	public void SetPageSize2(int pageSize)
	{
		if (this.focusedId == pageSize)
		{
			return;
		}
		this.focusedId = pageSize;
		this.ShowFocused();
		this.UpdateCommands();
	}

	public IEnumerable<OperationProgress> GetRowItems()
	{
		return this.rows;
	}

	public IEnumerable<string> GetRowNames()
	{
		return recentFilters;
	}

	public void AddRowHandler(RowHandler handler) { this.rowsChanged += handler; }
	public void RemoveRowHandler(RowHandler handler) { this.rowsChanged -= handler; }
	public void AddPageHandler(PageHandler handler) { this.focusChanged += handler; }
	public void RemoveAddPageHandler(PageHandler handler) { this.focusChanged -= handler; }
	public void AddSortHandler(AddPageHandler handler) { this.recentFiltersChanged += handler; }
	public void RemoveSortHandler(AddPageHandler handler) { this.recentFiltersChanged -= handler; }

	public override Color? HighlightColor()
	{
		return this.server == null || this.server.Properties == null ? null : this.server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.server as IPaintHandler;
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Finish()
	{
		this.timer.Enabled = false;
		this.workspace.RemoveStateChanged(this.OnConnectionChanged);
	}

	private void Refresh()
	{
		if (this.server == null)
		{
			return;
		}
		try
		{
			this.Load();
		}
		catch (Exception ex)
		{
			// A failing refresh stops the automatic one so the error is not repeated every tick.
			this.timer.Enabled = false;
			this.errorLogger.LogException(ex);
		}
	}

	/// <summary>
	/// Runs currentOp with the filter, $ownOps and (unless active only) $all, and rebuilds the rows.
	/// </summary>
	private void Load()
	{
		BsonDocument command = new BsonDocument("currentOp", 1);
		if (!this.activeOnly.Current())
		{
			command.Add("$all", true);
		}
		if (this.ownOnly.Current())
		{
			command.Add("$ownOps", true);
		}
		if (this.filter != null)
		{
			command.Merge(this.filter, true);
		}
		BsonDocument result = this.server.RunDatabaseCommand(command);
		this.rows.Clear();
		this.operations.Clear();
		BsonValue inprog;
		if (result.TryGetValue("inprog", out inprog) && inprog.IsBsonArray)
		{
			foreach (BsonValue entry in inprog.AsBsonArray)
			{
				if (!entry.IsBsonDocument)
				{
					continue;
				}
				BsonDocument op = entry.AsBsonDocument;
				int id = (int)ToLong(op, "opid");
				if (this.operations.ContainsKey(id))
				{
					continue;
				}
				this.operations.Add(id, op);
				this.rows.Add(ToRow(id, op));
			}
		}
		if (!this.operations.ContainsKey(this.focusedId))
		{
			this.focusedId = -1;
		}
		this.ShowFocused();
		this.UpdateCommands();
		if (this.rowsChanged != null)
		{
			this.rowsChanged();
		}
	}

	private static OperationProgress ToRow(int id, BsonDocument op)
	{
		OperationProgress row = new OperationProgress(id);
		row.Title = op.Contains("opid") ? op["opid"].ToString() : id.ToString(CultureInfo.InvariantCulture);
		row.Description = ToText(op, "desc");
		row.StartTicks = ToLong(op, "threadId");
		row.SelectedIndex = (int)ToLong(op, "connectionId");
		row.IsCancelled = op.Contains("active") && op["active"].ToBoolean();
		row.EndTicks = op.Contains("microsecs_running") ? ToLong(op, "microsecs_running") / 1000 : ToLong(op, "secs_running") * 1000;
		row.Source = ToText(op, "op");
		row.Target = ToText(op, "ns");
		row.Scope = ToText(op, "client");
		row.Label = ToText(op, "appName");
		row.IsRunning = op.Contains("killPending") && op["killPending"].ToBoolean();
		BsonValue progress;
		if (op.TryGetValue("progress", out progress) && progress.IsBsonDocument)
		{
			row.Completed = ToLong(progress.AsBsonDocument, "done");
			row.Total = ToLong(progress.AsBsonDocument, "total");
		}
		return row;
	}

	private static string ToText(BsonDocument document, string name)
	{
		BsonValue value;
		return document.TryGetValue(name, out value) && !value.IsBsonNull ? (value.IsString ? value.AsString : value.ToString()) : string.Empty;
	}

	/// <summary>
	/// Numbers as they are; a numeric string (some servers give thread ids as text) parsed; anything
	/// else 0.
	/// </summary>
	private static long ToLong(BsonDocument document, string name)
	{
		BsonValue value;
		if (!document.TryGetValue(name, out value))
		{
			return 0;
		}
		if (value.IsNumeric)
		{
			return value.ToInt64();
		}
		long number;
		return value.IsString && long.TryParse(value.AsString, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
	}

	private void ShowFocused()
	{
		BsonDocument op;
		if (this.operations.TryGetValue(this.focusedId, out op))
		{
			this.message.SetCurrent(ToText(op, "msg"));
			this.document.SetCurrent(ToJson(op));
			this.locks.SetCurrent(op.Contains("locks") ? ToJson(op["locks"]) : string.Empty);
			this.lockStats.SetCurrent(op.Contains("lockStats") ? ToJson(op["lockStats"]) : string.Empty);
		}
		else
		{
			this.message.SetCurrent(string.Empty);
			this.document.SetCurrent(string.Empty);
			this.locks.SetCurrent(string.Empty);
			this.lockStats.SetCurrent(string.Empty);
		}
		if (this.focusChanged != null)
		{
			this.focusChanged();
		}
	}

	private static string ToJson(BsonValue value)
	{
		return value.ToJson(new JsonWriterSettings { Indent = true });
	}

	private void UpdateCommands()
	{
		this.refreshCommand.SetChecked(this.server != null);
		this.killCommand.SetChecked(this.operations.ContainsKey(this.focusedId));
		this.discardFilterCommand.SetChecked(this.filter != null);
	}

	private void KillOperation()
	{
		if (!this.operations.ContainsKey(this.focusedId))
		{
			return;
		}
		try
		{
			BsonDocument command = new BsonDocument("killOp", 1);
			command.Add("op", this.operations[this.focusedId]["opid"]);
			this.server.RunDatabaseCommand(command);
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
		}
		this.Refresh();
	}

	/// <summary>
	/// The filter text is a query document over the currentOp fields, e.g. { "op": "query" }.
	/// </summary>
	private void ApplyFilter()
	{
		string text = this.filterText.Current() == null ? string.Empty : this.filterText.Current().Trim();
		if (text == string.Empty)
		{
			this.DiscardFilter();
			return;
		}
		try
		{
			this.filter = BsonDocument.Parse(text);
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
			return;
		}
		recentFilters.Remove(text);
		recentFilters.Insert(0, text);
		if (recentFilters.Count > MaxRecentFilters)
		{
			recentFilters.RemoveAt(recentFilters.Count - 1);
		}
		if (this.recentFiltersChanged != null)
		{
			this.recentFiltersChanged();
		}
		this.Refresh();
	}

	private void DiscardFilter()
	{
		this.filter = null;
		this.filterText.SetCurrent(string.Empty);
		this.Refresh();
	}

	/// <summary>
	/// Opens the options dialog; a changed refresh delay applies at once.
	/// </summary>
	private void ShowOptions()
	{
		this.diContainer.Resolve<ISettingsPresenter>().Provider().ShowForm();
		this.SetIsPaged(this.timer.Enabled);
	}
}
