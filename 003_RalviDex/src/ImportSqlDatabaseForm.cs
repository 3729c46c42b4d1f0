/*
 * Drives a multi-page import wizard inside a child form: seven full-size panels are stacked in one
 * area, and SetState shows one at a time by bringing it to the front. Outside code fills the pages
 * through Include (the table picker), Replace (the source-to-destination name grid) and Exclude
 * (the progress grid). It then streams status through Merge, which converts items to
 * RequestOptions and has SetConditions route each one either to the message log or to a grid row
 * found by name. Exclude must run before Merge, because it builds the name-to-row map that the
 * progress updates look up. User actions flow back out through three handler lists, and the
 * toolbar buttons, option editors and connection controls are exposed through accessors filled by
 * the factory constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

/// <summary>
/// A wizard view whose pages all occupy the same docked region. Callers switch pages, fill lists
/// and report progress through its public methods, and they read user input through the binding
/// accessors.
/// </summary>
internal class ImportSqlDatabaseForm : BaseChildForm, 
	IWidget, IEditableRange
{
	private IColumnView nextButton;
	private IColumnView prevButton;
	private IColumnView executeButton;
	private IColumnView abortButton;
	private ICheckBinding sqlServerCheck;
	private ICheckBinding mySqlCheck;
	private INumericBinding batchSizeEdit;
	private INumericBinding threadCountEdit;
	private ICheckBinding replaceExistingCheck;
	/// <summary>
	/// Fired when the user moves a table from the available list to the selected list, unless
	/// Include is repopulating the picker.
	/// </summary>
	private ChangingHandler importCollectionStarted;
	/// <summary>
	/// Fired when the user moves a table back to the available list, under the same suppression as
	/// importCollectionStarted.
	/// </summary>
	private ModifiedHandler importCollectionFinished;
	/// <summary>
	/// Fired with the source table name and the new destination name whenever a cell in the name
	/// grid changes.
	/// </summary>
	private InvalidatedHandler destinationCollectionNameChanged;
	/// <summary>
	/// Maps each collection name given to Exclude to its row in tlLog. It is rebuilt on every
	/// Exclude call and stays null until the first one.
	/// </summary>
	private Dictionary<string, TreeListNode> logNodes;
	/// <summary>
	/// Nesting counter, nonzero while Include rebuilds the table picker. It makes OnTableAdded and
	/// OnTableRemoved ignore the moves that the rebuild itself causes.
	/// </summary>
	private decimal updateLock;
	/// <summary>
	/// The page last chosen by SetFilterMode. GetHelpTopicId uses it to pick a help topic.
	/// </summary>
	private ViewPageKind currentPage;

	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.PanelControl paSourceDatabaseType;
	private DevExpress.XtraBars.BarManager barManager;
	private DevExpress.XtraBars.Bar bar;
	private DevExpress.XtraBars.BarDockControl barDockControlTop;
	private DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private DevExpress.XtraBars.BarDockControl barDockControlRight;
	private DevExpress.XtraBars.PopupMenu pmData;
	private DevExpress.Utils.ImageCollection ilMain;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
	private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
	private DevExpress.XtraBars.BarButtonItem bbExecute;
	private DevExpress.XtraBars.BarButtonItem bbAbort;
	private DevExpress.XtraBars.BarButtonItem bbPrev;
	private DevExpress.XtraEditors.LabelControl laMySQLHint;
	private DevExpress.XtraEditors.CheckEdit edMySQL;
	private DevExpress.XtraEditors.LabelControl laSQLServerHint;
	private DevExpress.XtraEditors.CheckEdit edSQLServer;
	private DevExpress.XtraBars.BarButtonItem bbNext;
	private DevExpress.XtraEditors.PanelControl paLog;
	private DevExpress.XtraEditors.PanelControl paSourceObjects;
	private DevExpress.XtraEditors.PanelControl paSqlServerDatabase;
	private SqlServerConnectionControl sqlServerConnectionControl;
	private DevExpress.XtraEditors.PanelControl paImportType;
	private DualList edTables;
	private WizardInfoPanel paStep1;
	private WizardInfoPanel paStep2;
	private WizardInfoPanel paStep3;
	private WizardInfoPanel paLogInfo;
	private WizardInfoPanel paStep4;
	private DevExpress.XtraEditors.SplitContainerControl spLog;
	private DevExpress.XtraTreeList.TreeList tlLog;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogName;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogStatus;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogRowsCount;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogProgress;
	private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
	private LogControl edMessages;
	private DevExpress.XtraEditors.LabelControl laLogMessages;
	private DevExpress.XtraEditors.GroupControl gbPerformanceOptions;
	public DevExpress.XtraEditors.SpinEdit edThreadCount;
	private DevExpress.XtraEditors.LabelControl laThreadCount1;
	public DevExpress.XtraEditors.SpinEdit edBatchSize;
	private DevExpress.XtraEditors.LabelControl laBatchSize;
	private DevExpress.XtraEditors.GroupControl gbImportOptions;
	private DevExpress.XtraEditors.CheckEdit edReplaceExistingCollections;
	private DevExpress.XtraEditors.PanelControl paMySqlDatabase;
	private WizardInfoPanel wizardInfoPanel1;
	private MySqlConnectionControl mySqlConnectionControl;
	private DevExpress.XtraEditors.PanelControl paSelectedTables;
	private WizardInfoPanel paStepNames;
	private DevExpress.XtraTreeList.TreeList tlSelectedTables;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlSourceTableName;
	private DevExpress.XtraTreeList.Columns.TreeListColumn tlMongoCollectionName;

	/// <summary>
	/// Builds only the layout. The binding fields stay null here, so every accessor except Range
	/// and Window returns null.
	/// </summary>
	public ImportSqlDatabaseForm()
	{
		InitializeComponent();
	}
	/// <summary>
	/// Wraps each toolbar button and option editor in a binding from the factory, so callers work
	/// through the accessors rather than the controls. It also hands the factory to both connection
	/// controls.
	/// </summary>
	public ImportSqlDatabaseForm(IControlBinder controlFactory)
	{
		InitializeComponent();
		this.SetExecuteButton(controlFactory.CreateBarItemBinding(bbExecute));
		this.SetAbortButton(controlFactory.CreateBarItemBinding(bbAbort));
		this.SetNextButton(controlFactory.CreateBarItemBinding(bbNext));
		this.SetPrevButton(controlFactory.CreateBarItemBinding(bbPrev));
		this.SetSqlServerCheck(controlFactory.CreateCheckBinding(edSQLServer, null));
		this.SetMySqlCheck(controlFactory.CreateCheckBinding(edMySQL, null));
		this.SetBatchSizeEdit(controlFactory.CreateSpinEditBinding(edBatchSize, null));
		this.SetThreadCountEdit(controlFactory.CreateSpinEditBinding(edThreadCount, null));
		this.SetReplaceExistingCheck(controlFactory.CreateCheckBinding(edReplaceExistingCollections, null));
		this.sqlServerConnectionControl.BindSettings(controlFactory);
		this.mySqlConnectionControl.ReadSettings(controlFactory);
	}

	/// <summary>
	/// The model's steps in order: source type, SQL Server connection, MySQL connection, source
	/// objects, selected tables, import options, log.
	/// </summary>
	public void SetState(WorkState state)
	{
		// The cast goes through the integer value, so the WorkState and ViewPageKind members must
		// share numbering for each step to open the right panel.
		this.SetFilterMode((ViewPageKind)(int)state);
	}

	/// <summary>
	/// Every page panel is docked to fill the same area below the toolbar. Bringing one to the
	/// front is therefore enough to hide the others.
	/// </summary>
	private void SetFilterMode(ViewPageKind page)
	{
		this.currentPage = page;
		switch (page)
		{
			default:
				throw new ArgumentOutOfRangeException("page");
			case ViewPageKind.SourceDatabaseType:
				this.paSourceDatabaseType.BringToFront();
				break;
			case ViewPageKind.SqlServerDatabase:
				this.paSqlServerDatabase.BringToFront();
				break;
			case ViewPageKind.MySqlDatabase:
				this.paMySqlDatabase.BringToFront();
				break;
			case ViewPageKind.SourceObjects:
				this.paSourceObjects.BringToFront();
				break;
			case ViewPageKind.SelectedTables:
				this.paSelectedTables.BringToFront();
				break;
			case ViewPageKind.ImportOptions:
				this.paImportType.BringToFront();
				break;
			case ViewPageKind.ImportLog:
				this.paLog.BringToFront();
				break;
		}
	}
	/// <summary>
	/// Refills the available side of the picker with the given names, giving them indices 0, 1, 2
	/// in input order. The counter is raised first and lowered in finally, so moves raised during
	/// the rebuild, or after an exception, never reach the handlers.
	/// </summary>
	public void Include(IEnumerable<string> itemNames)
	{
		this.updateLock += 1m;
		this.edTables.BeginUpdateBoth();
		try
		{
			this.edTables.ClearAllNodes();
			int num = 0;
			foreach (var current in itemNames)
			{
				this.edTables.AddLeftNode(current, 0, num++);
			}
		}
		finally
		{
			this.edTables.EndUpdateBoth();
			this.updateLock -= 1m;
		}
	}
	/// <summary>
	/// Pairs the two sequences by position: row i gets source name i and destination name i.
	/// destinationNames needs at least as many items as sourceNames, and any extra destination
	/// names are ignored.
	/// </summary>
	public void Replace(IEnumerable<string> sourceNames, IEnumerable<string> destinationNames)
	{
		List<string> list = new List<string>(sourceNames);
		List<string> list2 = new List<string>(destinationNames);
		this.tlSelectedTables.BeginUpdate();
		try
		{
			this.tlSelectedTables.ClearNodes();
			for (int i = 0; i < list.Count; i++)
			{
				TreeListNode treeListNode = this.tlSelectedTables.AppendNode(null, null);
				treeListNode.SetValue(this.tlSourceTableName, list[i]);
				treeListNode.SetValue(this.tlMongoCollectionName, list2[i]);
			}
		}
		finally
		{
			this.tlSelectedTables.EndUpdate();
		}
	}
	/// <summary>
	/// Resets the progress grid to one "Waiting" row per name and clears the message log. If a name
	/// appears twice, the dictionary keeps the later row, so updates reach only that one.
	/// </summary>
	public void Exclude(IEnumerable<string> collectionNames)
	{
		this.logNodes = new Dictionary<string, TreeListNode>();
		this.tlLog.BeginUnboundLoad();
		try
		{
			this.tlLog.ClearNodes();
			foreach (string name in collectionNames)
			{
				TreeListNode treeListNode = this.tlLog.AppendNode(null, null);
				treeListNode.SetValue(this.tlLogName, name);
				treeListNode.SetValue(this.tlLogStatus, "Waiting");
				logNodes[name] = treeListNode;
			}
			edMessages.GetEditor().Clear();
		}
		finally
		{
			this.tlLog.EndUnboundLoad();
		}
	}
	/// <summary>
	/// Both connection pages share one help topic. A page value not listed falls to the default.
	/// </summary>
	protected override int GetHelpTopicId()
	{
		switch (this.currentPage)
		{
			default:
				return 430;
			case ViewPageKind.SourceDatabaseType:
				return 700;
			case ViewPageKind.SqlServerDatabase:
			case ViewPageKind.MySqlDatabase:
				return 730;
			case ViewPageKind.SourceObjects:
				return 740;
			case ViewPageKind.SelectedTables:
				return 750;
			case ViewPageKind.ImportOptions:
				return 760;
			case ViewPageKind.ImportLog:
				return 770;
		}
	}

	/// <summary>
	/// Routes each entry: hidden ones go to the message log as plain lines; ones neither read-only
	/// nor enabled go to the log as text or as an error, depending on IsRecursive; the rest update
	/// that table's row in the progress grid.
	/// </summary>
	/// <summary>
	/// Log items as the log shows them (RequestOptions' shape).
	/// </summary>
	public void Merge(IEnumerable<ItemInfo2> items)
	{
		List<RequestOptions> entries = new List<RequestOptions>();
		foreach (ItemInfo2 item in items)
		{
			if (item.Expanded())
				entries.Add(RequestOptions.FromPathAndFlag(item.Description()));
			else if (item.Pinned())
				entries.Add(RequestOptions.FromPathAndRange(item.Title(), item.Offset(), item.Length()));
			else if (item.Visible())
				entries.Add(RequestOptions.FromPathAndPattern(item.Title(), item.WindowType()));
			else if (item.Selectable())
				entries.Add(RequestOptions.FromPathAndRecursive(item.Description()));
			else
				entries.Add(RequestOptions.FromPath(item.Description()));
		}
		this.SetConditions(entries);
	}

	/// <summary>
	/// Batches grid and log changes between Begin/EndUpdate. Focus moves only after EndUpdate, to
	/// the last row whose status became "Importing" in this batch.
	/// </summary>
	private void SetConditions(IEnumerable<RequestOptions> entries)
	{
		this.tlLog.BeginUpdate();
		this.edMessages.GetEditor().BeginUpdate();
		TreeListNode treeListNode = null;
		try
		{
			foreach (var current in entries)
			{
				if (current.IsHidden())
				{
					this.edMessages.AppendText(current.Path() + "\r\n");
					this.edMessages.ClearAndGoToEnd();
				}
				else
				{
					// Entries that are neither read-only nor enabled carry no row update. They
					// become a log line, with IsRecursive choosing between the warning and
					// coloured styles.
					if (!current.IsReadOnly() && !current.IsEnabled())
					{
						if (!current.IsRecursive())
						{
							this.edMessages.AppendWarning(current.Path() + "\r\n");
							this.edMessages.ClearAndGoToEnd();
						}
						else
						{
							this.edMessages.AppendColoredText(current.Path() + "\r\n");
							this.edMessages.ClearAndGoToEnd();
						}
					}
					else
					{
						TreeListNode treeListNode2;
						// Rows are found by name in logNodes, so Exclude must have run
						// first. Entries for names it did not list are dropped.
						if (logNodes.TryGetValue(current.Name(), out treeListNode2))
						{
							// IsReadOnly marks a status change and IsEnabled a progress change, so
							// a single entry can update both cells of the same row.
							if (current.IsReadOnly())
							{
								treeListNode2.SetValue(this.tlLogStatus, current.Pattern());
								if (current.Pattern() == "Importing")
								{
									treeListNode = treeListNode2;
								}
							}
							if (current.IsEnabled())
							{
								treeListNode2.SetValue(this.tlLogProgress, current.Timeout());
								// A negative Limit leaves the Rows Count cell as it was, so an
								// entry can move progress without restating the total.
								if (current.Limit() >= 0L)
								{
									treeListNode2.SetValue(this.tlLogRowsCount, current.Limit());
								}
							}
						}
					}
				}
			}
		}
		finally
		{
			this.edMessages.GetEditor().EndUpdate();
			this.tlLog.EndUpdate();
		}
		if (treeListNode != null)
		{
			this.tlLog.SetFocusedNode(treeListNode);
		}
	}
	/// <summary>
	/// Forwards a user move to subscribers, except while Include holds updateLock.
	/// </summary>
	private void OnTableAdded(string tableName)
	{
		if (this.updateLock != decimal.Zero)
		{
			return;
		}
		if (this.importCollectionStarted != null)
		{
			this.importCollectionStarted(tableName);
		}
	}
	private void OnTableRemoved(string tableName)
	{
		if (this.updateLock != decimal.Zero)
		{
			return;
		}
		if (this.importCollectionFinished != null)
		{
			this.importCollectionFinished(tableName);
		}
	}
	/// <summary>
	/// Paints the Rows Processed cell as a bar scaled against Rows Count and then draws the cell
	/// text over it. Both values are unboxed as long, so whatever is stored in those cells must be
	/// a long.
	/// </summary>
	private void tlLog_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
	{
		if (e.Column != this.tlLogProgress)
		{
			return;
		}
		long num = 0L;
		object value = e.Node.GetValue(this.tlLogRowsCount);
		if (value != null)
		{
			num = (long)value;
		}
		long num2 = 0L;
		object value2 = e.Node.GetValue(this.tlLogProgress);
		if (value2 != null)
		{
			num2 = (long)value2;
		}
		Rectangle bounds = e.Bounds;
		int progressWidth;
		// If either count is zero or missing, no green part is drawn and the whole cell is painted
		// white.
		if (num2 > 0L && num > 0L)
		{
			// The product is computed in long before dividing, which keeps precision. For example,
			// a 110-pixel cell with 250 of 1000 rows gives 110 * 250 / 1000 = 27 pixels.
			progressWidth = (int)(bounds.Width * num2 / num);
		}
		else
		{
			progressWidth = 0;
		}
		if (progressWidth != 0)
		{
			SolidBrush solidBrush = new SolidBrush(Color.Green);
			Rectangle rectangle = new Rectangle(bounds.X, bounds.Y, progressWidth, bounds.Height);
			e.Graphics.FillRectangle(solidBrush, rectangle);
		}
		// The remainder of the cell is painted white. Setting Handled then stops the tree list
		// from painting the cell again over this drawing.
		SolidBrush solidBrush2 = new SolidBrush(Color.White);
		Rectangle rectangle2 = new Rectangle(bounds.X + progressWidth, bounds.Y, bounds.Width - progressWidth, bounds.Height);
		e.Graphics.FillRectangle(solidBrush2, rectangle2);
		Brush black = Brushes.Black;
		e.Graphics.DrawString(e.CellText, e.Appearance.Font, black, e.Bounds, e.Appearance.GetStringFormat());
		e.Handled = true;
	}
	private void tlSelectedTables_CellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		// The handler list is called with the edited row's source name and its current destination
		// name.
		this.destinationCollectionNameChanged((string)e.Node.GetValue(this.tlSourceTableName), (string)e.Node.GetValue(this.tlMongoCollectionName));
	}
	/// <summary>
	/// Only switching the option on asks for confirmation. Answering no cancels the change, so the
	/// check box keeps its old value, while switching it off passes without a prompt.
	/// </summary>
	private void edReplaceExistingCollections_EditValueChanging(object sender, ChangingEventArgs e)
	{
		if (!(bool)e.NewValue)
		{
			return;
		}
		if (!new ConfirmationDialog(null).AskYesNo("Warning: If the destination database collection has the same name as an imported collection, the existing collection and data will be deleted.\r\nDo you really wish to replace existing collections with the new ones?"))
		{
			e.Cancel = true;
		}
	}

	protected override Image GetIconImage()
	{
		return ImageResources9.ImportSqlDatabaseIcon();
	}

	/// <summary>
	/// The accessor names do not follow the controls: Start gives Next, Finish gives Back, Cursor
	/// gives Execute, Anchor gives Stop, Head and Tail give the SQL Server and MySQL choices, Begin
	/// gives batch size, End gives thread count, and Middle gives the replace option.
	/// </summary>
	public IColumnView Start()
	{
		return this.nextButton;
	}

	private void SetNextButton(IColumnView value)
	{
		this.nextButton = value;
	}

	public IColumnView Finish()
	{
		return this.prevButton;
	}

	private void SetPrevButton(IColumnView value)
	{
		this.prevButton = value;
	}

	public IColumnView Cursor()
	{
		return this.executeButton;
	}

	private void SetExecuteButton(IColumnView value)
	{
		this.executeButton = value;
	}

	public IColumnView Anchor()
	{
		return this.abortButton;
	}

	private void SetAbortButton(IColumnView value)
	{
		this.abortButton = value;
	}

	public ICheckBinding Head()
	{
		return this.sqlServerCheck;
	}

	private void SetSqlServerCheck(ICheckBinding value)
	{
		this.sqlServerCheck = value;
	}

	public ICheckBinding Tail()
	{
		return this.mySqlCheck;
	}

	private void SetMySqlCheck(ICheckBinding value)
	{
		this.mySqlCheck = value;
	}

	public INumericBinding Begin()
	{
		return this.batchSizeEdit;
	}

	private void SetBatchSizeEdit(INumericBinding value)
	{
		this.batchSizeEdit = value;
	}

	public INumericBinding End()
	{
		return this.threadCountEdit;
	}

	private void SetThreadCountEdit(INumericBinding value)
	{
		this.threadCountEdit = value;
	}

	public ICheckBinding Middle()
	{
		return this.replaceExistingCheck;
	}

	private void SetReplaceExistingCheck(ICheckBinding value)
	{
		this.replaceExistingCheck = value;
	}

	/// <summary>
	/// Range returns the SQL Server connection control, and Window returns the MySQL one.
	/// </summary>
	public IExpandable Range()
	{
		return this.sqlServerConnectionControl;
	}

	public IMovable Window()
	{
		return this.mySqlConnectionControl;
	}

	/// <summary>
	/// Rewrites the captions that name the destination objects. For example, "table" gives "Replace
	/// existing tables", "Change destination table names if needed" and "Destination table name".
	/// </summary>
	public void Describe(string name)
	{
		this.edReplaceExistingCollections.Properties.Caption = string.Format("Replace existing {0}s", name);
		this.paStepNames.SetWizardCaption(string.Format("Step 4. {0} names", TextUtil.CapitalizeFirst(name)));
		this.paStepNames.SetComment(string.Format("Change destination {0} names if needed", name));
		this.tlMongoCollectionName.Caption = string.Format("Destination {0} name", name);
	}
	protected override BarManager[] GetBarManagers()
	{
		return new BarManager[]
		{
			this.barManager
		};
	}

	/// <summary>
	/// The add and remove pairs combine delegates, so several subscribers can listen and removing
	/// one leaves the others in place.
	/// </summary>
	public void AddChangingHandler(ChangingHandler handler)
	{
		this.importCollectionStarted += handler;
	}

	public void RemoveChangingHandler(ChangingHandler handler)
	{
		this.importCollectionStarted -= handler;
	}

	public void AddModifiedHandler(ModifiedHandler handler)
	{
		this.importCollectionFinished += handler;
	}

	public void RemoveModifiedHandler(ModifiedHandler handler)
	{
		this.importCollectionFinished -= handler;
	}

	public void AddInvalidatedHandler(InvalidatedHandler handler)
	{
		this.destinationCollectionNameChanged += handler;
	}

	public void RemoveInvalidatedHandler(InvalidatedHandler handler)
	{
		this.destinationCollectionNameChanged -= handler;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the seven page panels at the same location and size, so only the front one shows. It
	/// also wires the picker moves to OnTableAdded and OnTableRemoved, sets thread count to 1–20
	/// (default 2) and batch size to 1–1,000,000 (default 1000), and preselects the SQL Server
	/// option.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportSqlDatabaseForm));
        this.paSourceDatabaseType = new DevExpress.XtraEditors.PanelControl();
        this.paStep1 = new WizardInfoPanel();
        this.laMySQLHint = new DevExpress.XtraEditors.LabelControl();
        this.edMySQL = new DevExpress.XtraEditors.CheckEdit();
        this.barManager = new DevExpress.XtraBars.BarManager(this.components);
        this.bar = new DevExpress.XtraBars.Bar();
        this.bbPrev = new DevExpress.XtraBars.BarButtonItem();
        this.bbNext = new DevExpress.XtraBars.BarButtonItem();
        this.bbExecute = new DevExpress.XtraBars.BarButtonItem();
        this.bbAbort = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.ilMain = new DevExpress.Utils.ImageCollection(this.components);
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.laSQLServerHint = new DevExpress.XtraEditors.LabelControl();
        this.edSQLServer = new DevExpress.XtraEditors.CheckEdit();
        this.pmData = new DevExpress.XtraBars.PopupMenu(this.components);
        this.paSqlServerDatabase = new DevExpress.XtraEditors.PanelControl();
        this.paStep2 = new WizardInfoPanel();
        this.sqlServerConnectionControl = new SqlServerConnectionControl();
        this.paSourceObjects = new DevExpress.XtraEditors.PanelControl();
        this.paStep3 = new WizardInfoPanel();
        this.edTables = new DualList();
        this.paLog = new DevExpress.XtraEditors.PanelControl();
        this.spLog = new DevExpress.XtraEditors.SplitContainerControl();
        this.tlLog = new DevExpress.XtraTreeList.TreeList();
        this.tlLogName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlLogStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlLogRowsCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlLogProgress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.edMessages = new LogControl();
        this.laLogMessages = new DevExpress.XtraEditors.LabelControl();
        this.paLogInfo = new WizardInfoPanel();
        this.paImportType = new DevExpress.XtraEditors.PanelControl();
        this.gbImportOptions = new DevExpress.XtraEditors.GroupControl();
        this.edReplaceExistingCollections = new DevExpress.XtraEditors.CheckEdit();
        this.gbPerformanceOptions = new DevExpress.XtraEditors.GroupControl();
        this.edThreadCount = new DevExpress.XtraEditors.SpinEdit();
        this.laThreadCount1 = new DevExpress.XtraEditors.LabelControl();
        this.edBatchSize = new DevExpress.XtraEditors.SpinEdit();
        this.laBatchSize = new DevExpress.XtraEditors.LabelControl();
        this.paStep4 = new WizardInfoPanel();
        this.paMySqlDatabase = new DevExpress.XtraEditors.PanelControl();
        this.mySqlConnectionControl = new MySqlConnectionControl();
        this.wizardInfoPanel1 = new WizardInfoPanel();
        this.paSelectedTables = new DevExpress.XtraEditors.PanelControl();
        this.paStepNames = new WizardInfoPanel();
        this.tlSelectedTables = new DevExpress.XtraTreeList.TreeList();
        this.tlSourceTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlMongoCollectionName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(this.paSourceDatabaseType)).BeginInit();
        this.paSourceDatabaseType.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edMySQL.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edSQLServer.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paSqlServerDatabase)).BeginInit();
        this.paSqlServerDatabase.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paSourceObjects)).BeginInit();
        this.paSourceObjects.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paLog)).BeginInit();
        this.paLog.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spLog)).BeginInit();
        this.spLog.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tlLog)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paImportType)).BeginInit();
        this.paImportType.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gbImportOptions)).BeginInit();
        this.gbImportOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edReplaceExistingCollections.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gbPerformanceOptions)).BeginInit();
        this.gbPerformanceOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edThreadCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edBatchSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paMySqlDatabase)).BeginInit();
        this.paMySqlDatabase.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paSelectedTables)).BeginInit();
        this.paSelectedTables.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tlSelectedTables)).BeginInit();
        this.SuspendLayout();
        // 
        // paSourceDatabaseType
        // 
        this.paSourceDatabaseType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paSourceDatabaseType.Appearance.Options.UseFont = true;
        this.paSourceDatabaseType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paSourceDatabaseType.Controls.Add(this.paStep1);
        this.paSourceDatabaseType.Controls.Add(this.laMySQLHint);
        this.paSourceDatabaseType.Controls.Add(this.edMySQL);
        this.paSourceDatabaseType.Controls.Add(this.laSQLServerHint);
        this.paSourceDatabaseType.Controls.Add(this.edSQLServer);
        this.paSourceDatabaseType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paSourceDatabaseType.Location = new System.Drawing.Point(0, 31);
        this.paSourceDatabaseType.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paSourceDatabaseType.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paSourceDatabaseType.Name = "paSourceDatabaseType";
        this.paSourceDatabaseType.Size = new System.Drawing.Size(765, 434);
        this.paSourceDatabaseType.TabIndex = 0;
        // 
        // paStep1
        // 
        this.paStep1.SetWizardCaption("Step 1. Source Database Type");
        this.paStep1.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
        this.paStep1.SetComment("Specify the source database type and click 'Next >' button");
        this.paStep1.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
        this.paStep1.Dock = System.Windows.Forms.DockStyle.Top;
        this.paStep1.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paStep1.Location = new System.Drawing.Point(0, 0);
        this.paStep1.Margin = new System.Windows.Forms.Padding(5);
        this.paStep1.Name = "paStep1";
        this.paStep1.SetCommentIndex(0);
        this.paStep1.Size = new System.Drawing.Size(765, 68);
        this.paStep1.TabIndex = 34;
        // 
        // laMySQLHint
        // 
        this.laMySQLHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laMySQLHint.Location = new System.Drawing.Point(32, 156);
        this.laMySQLHint.Name = "laMySQLHint";
        this.laMySQLHint.Size = new System.Drawing.Size(212, 16);
        this.laMySQLHint.TabIndex = 33;
        this.laMySQLHint.Text = "Direct connection to MySQL database";
        // 
        // edMySQL
        // 
        this.edMySQL.Location = new System.Drawing.Point(15, 129);
        this.edMySQL.MenuManager = this.barManager;
        this.edMySQL.Name = "edMySQL";
        this.edMySQL.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        this.edMySQL.Properties.Appearance.Options.UseFont = true;
        this.edMySQL.Properties.Caption = "MySQL database";
        this.edMySQL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.edMySQL.Size = new System.Drawing.Size(289, 21);
        this.edMySQL.TabIndex = 32;
        // 
        // barManager
        // 
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.bar});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.ilMain;
        this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.bbExecute,
        this.bbAbort,
        this.bbPrev,
        this.bbNext});
        this.barManager.MaxItemId = 13;
        this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit1,
        this.repositoryItemComboBox1});
        // 
        // bar
        // 
        this.bar.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bar.Appearance.Options.UseFont = true;
        this.bar.BarName = "Toolbar";
        this.bar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this.bar.DockCol = 0;
        this.bar.DockRow = 0;
        this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar.FloatLocation = new System.Drawing.Point(49, 167);
        this.bar.FloatSize = new System.Drawing.Size(46, 24);
        this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bbPrev, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbNext, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbExecute, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbAbort)});
        this.bar.OptionsBar.AllowQuickCustomization = false;
        this.bar.OptionsBar.DisableClose = true;
        this.bar.OptionsBar.DisableCustomization = true;
        this.bar.OptionsBar.DrawDragBorder = false;
        this.bar.OptionsBar.UseWholeRow = true;
        this.bar.Text = "Toolbar";
        // 
        // bbPrev
        // 
        this.bbPrev.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bbPrev.Appearance.Options.UseFont = true;
        this.bbPrev.Caption = "Back";
        this.bbPrev.Hint = "Previous page";
        this.bbPrev.Id = 11;
        this.bbPrev.ImageIndex = 2;
        this.bbPrev.Name = "bbPrev";
        this.bbPrev.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // bbNext
        // 
        this.bbNext.Caption = "Next";
        this.bbNext.Hint = "Next page";
        this.bbNext.Id = 12;
        this.bbNext.ImageIndex = 3;
        this.bbNext.Name = "bbNext";
        this.bbNext.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // bbExecute
        // 
        this.bbExecute.Caption = "Execute";
        this.bbExecute.Hint = "Execute";
        this.bbExecute.Id = 7;
        this.bbExecute.ImageIndex = 0;
        this.bbExecute.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((int)System.Windows.Forms.Keys.F5)));
        this.bbExecute.Name = "bbExecute";
        this.bbExecute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // bbAbort
        // 
        this.bbAbort.Caption = "Stop";
        this.bbAbort.Hint = "Stop Execution";
        this.bbAbort.Id = 10;
        this.bbAbort.ImageIndex = 1;
        this.bbAbort.Name = "bbAbort";
        this.bbAbort.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(765, 31);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 465);
        this.barDockControlBottom.Size = new System.Drawing.Size(765, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 434);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(765, 31);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 434);
        // 
        // ilMain
        // 
        this.ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
        this.ilMain.Images.SetKeyName(0, "Execute.png");
        this.ilMain.Images.SetKeyName(1, "cancel.png");
        this.ilMain.Images.SetKeyName(2, "prev.png");
        this.ilMain.Images.SetKeyName(3, "next.png");
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // laSQLServerHint
        // 
        this.laSQLServerHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laSQLServerHint.Location = new System.Drawing.Point(32, 107);
        this.laSQLServerHint.Name = "laSQLServerHint";
        this.laSQLServerHint.Size = new System.Drawing.Size(260, 16);
        this.laSQLServerHint.TabIndex = 31;
        this.laSQLServerHint.Text = "Direct connection to MS SQL Server database";
        // 
        // edSQLServer
        // 
        this.edSQLServer.EditValue = true;
        this.edSQLServer.Location = new System.Drawing.Point(15, 80);
        this.edSQLServer.MenuManager = this.barManager;
        this.edSQLServer.Name = "edSQLServer";
        this.edSQLServer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        this.edSQLServer.Properties.Appearance.Options.UseFont = true;
        this.edSQLServer.Properties.Caption = "MS SQL Server database";
        this.edSQLServer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.edSQLServer.Size = new System.Drawing.Size(289, 21);
        this.edSQLServer.TabIndex = 30;
        // 
        // pmData
        // 
        this.pmData.Manager = this.barManager;
        this.pmData.Name = "pmData";
        // 
        // paSqlServerDatabase
        // 
        this.paSqlServerDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paSqlServerDatabase.Appearance.Options.UseFont = true;
        this.paSqlServerDatabase.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paSqlServerDatabase.Controls.Add(this.paStep2);
        this.paSqlServerDatabase.Controls.Add(this.sqlServerConnectionControl);
        this.paSqlServerDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paSqlServerDatabase.Location = new System.Drawing.Point(0, 31);
        this.paSqlServerDatabase.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paSqlServerDatabase.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paSqlServerDatabase.Name = "paSqlServerDatabase";
        this.paSqlServerDatabase.Size = new System.Drawing.Size(765, 434);
        this.paSqlServerDatabase.TabIndex = 5;
        // 
        // paStep2
        // 
        this.paStep2.SetWizardCaption("Step 2. Source Database");
        this.paStep2.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
        this.paStep2.SetComment("Select database you want to import data from");
        this.paStep2.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
        this.paStep2.Dock = System.Windows.Forms.DockStyle.Top;
        this.paStep2.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paStep2.Location = new System.Drawing.Point(0, 0);
        this.paStep2.Margin = new System.Windows.Forms.Padding(5);
        this.paStep2.Name = "paStep2";
        this.paStep2.SetCommentIndex(0);
        this.paStep2.Size = new System.Drawing.Size(765, 68);
        this.paStep2.TabIndex = 35;
        // 
        // sqlServerConnectionControl
        // 
        this.sqlServerConnectionControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.sqlServerConnectionControl.Location = new System.Drawing.Point(15, 77);
        this.sqlServerConnectionControl.Margin = new System.Windows.Forms.Padding(4);
        this.sqlServerConnectionControl.Name = "sqlServerConnectionControl";
        this.sqlServerConnectionControl.Size = new System.Drawing.Size(369, 211);
        this.sqlServerConnectionControl.TabIndex = 30;
        // 
        // paSourceObjects
        // 
        this.paSourceObjects.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paSourceObjects.Appearance.Options.UseFont = true;
        this.paSourceObjects.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paSourceObjects.Controls.Add(this.paStep3);
        this.paSourceObjects.Controls.Add(this.edTables);
        this.paSourceObjects.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paSourceObjects.Location = new System.Drawing.Point(0, 31);
        this.paSourceObjects.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paSourceObjects.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paSourceObjects.Name = "paSourceObjects";
        this.paSourceObjects.Size = new System.Drawing.Size(765, 434);
        this.paSourceObjects.TabIndex = 6;
        // 
        // paStep3
        // 
        this.paStep3.SetWizardCaption("Step 3. Tables");
        this.paStep3.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
        this.paStep3.SetComment("Select tables you want to import");
        this.paStep3.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
        this.paStep3.Dock = System.Windows.Forms.DockStyle.Top;
        this.paStep3.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paStep3.Location = new System.Drawing.Point(0, 0);
        this.paStep3.Margin = new System.Windows.Forms.Padding(5);
        this.paStep3.Name = "paStep3";
        this.paStep3.SetCommentIndex(0);
        this.paStep3.Size = new System.Drawing.Size(765, 68);
        this.paStep3.TabIndex = 36;
        // 
        // edTables
        // 
        this.edTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edTables.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edTables.SetSelectImages(null);
        this.edTables.SetLeftCaption("Available");
        this.edTables.Location = new System.Drawing.Point(15, 78);
        this.edTables.Margin = new System.Windows.Forms.Padding(0);
        this.edTables.Name = "edTables";
        this.edTables.SetCustomDrawEnabled(false);
        this.edTables.SetRightCaption("Selected");
        this.edTables.Size = new System.Drawing.Size(735, 347);
        this.edTables.TabIndex = 30;
        this.edTables.AddRightMovedHandler(new ItemMovedRightHandler(this.OnTableAdded));
        this.edTables.AddLeftMovedHandler(new ItemMovedLeftHandler(this.OnTableRemoved));
        // 
        // paLog
        // 
        this.paLog.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paLog.Appearance.Options.UseFont = true;
        this.paLog.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paLog.ContentImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.paLog.Controls.Add(this.spLog);
        this.paLog.Controls.Add(this.paLogInfo);
        this.paLog.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paLog.Location = new System.Drawing.Point(0, 31);
        this.paLog.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paLog.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paLog.Name = "paLog";
        this.paLog.Size = new System.Drawing.Size(765, 434);
        this.paLog.TabIndex = 7;
        // 
        // spLog
        // 
        this.spLog.Dock = System.Windows.Forms.DockStyle.Fill;
        this.spLog.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        this.spLog.Horizontal = false;
        this.spLog.Location = new System.Drawing.Point(0, 68);
        this.spLog.Name = "spLog";
        this.spLog.Panel1.Controls.Add(this.tlLog);
        this.spLog.Panel1.MinSize = 50;
        this.spLog.Panel1.Text = "Panel1";
        this.spLog.Panel2.Controls.Add(this.edMessages);
        this.spLog.Panel2.Controls.Add(this.laLogMessages);
        this.spLog.Panel2.MinSize = 50;
        this.spLog.Panel2.Text = "Panel2";
        this.spLog.Size = new System.Drawing.Size(765, 366);
        this.spLog.SplitterPosition = 206;
        this.spLog.TabIndex = 37;
        this.spLog.Text = "splitContainerControl1";
        // 
        // tlLog
        // 
        this.tlLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tlLog.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlLog.Appearance.HeaderPanel.Options.UseFont = true;
        this.tlLog.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlLog.Appearance.Row.Options.UseFont = true;
        this.tlLog.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.tlLogName,
        this.tlLogStatus,
        this.tlLogRowsCount,
        this.tlLogProgress});
        this.tlLog.Location = new System.Drawing.Point(12, 10);
        this.tlLog.Name = "tlLog";
        this.tlLog.OptionsBehavior.Editable = false;
        this.tlLog.OptionsMenu.EnableColumnMenu = false;
        this.tlLog.OptionsMenu.EnableFooterMenu = false;
        this.tlLog.OptionsView.ShowRoot = false;
        this.tlLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemProgressBar1});
        this.tlLog.Size = new System.Drawing.Size(740, 138);
        this.tlLog.TabIndex = 22;
        this.tlLog.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlLog_CustomDrawNodeCell);
        // 
        // tlLogName
        // 
        this.tlLogName.Caption = "Table Name";
        this.tlLogName.FieldName = "Table Name";
        this.tlLogName.Name = "tlLogName";
        this.tlLogName.Visible = true;
        this.tlLogName.VisibleIndex = 0;
        this.tlLogName.Width = 316;
        // 
        // tlLogStatus
        // 
        this.tlLogStatus.Caption = "Status";
        this.tlLogStatus.FieldName = "Status";
        this.tlLogStatus.Name = "tlLogStatus";
        this.tlLogStatus.OptionsColumn.FixedWidth = true;
        this.tlLogStatus.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlLogStatus.Visible = true;
        this.tlLogStatus.VisibleIndex = 1;
        this.tlLogStatus.Width = 120;
        // 
        // tlLogRowsCount
        // 
        this.tlLogRowsCount.AppearanceCell.Options.UseTextOptions = true;
        this.tlLogRowsCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlLogRowsCount.Caption = "Rows Count";
        this.tlLogRowsCount.FieldName = "rowsCount";
        this.tlLogRowsCount.Name = "tlLogRowsCount";
        this.tlLogRowsCount.OptionsColumn.FixedWidth = true;
        this.tlLogRowsCount.Visible = true;
        this.tlLogRowsCount.VisibleIndex = 2;
        this.tlLogRowsCount.Width = 110;
        // 
        // tlLogProgress
        // 
        this.tlLogProgress.AppearanceCell.Options.UseTextOptions = true;
        this.tlLogProgress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlLogProgress.Caption = "Rows Processed";
        this.tlLogProgress.FieldName = "Progress";
        this.tlLogProgress.Name = "tlLogProgress";
        this.tlLogProgress.OptionsColumn.FixedWidth = true;
        this.tlLogProgress.Visible = true;
        this.tlLogProgress.VisibleIndex = 3;
        this.tlLogProgress.Width = 110;
        // 
        // repositoryItemProgressBar1
        // 
        this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
        this.repositoryItemProgressBar1.PercentView = false;
        this.repositoryItemProgressBar1.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
        this.repositoryItemProgressBar1.ShowTitle = true;
        // 
        // edMessages
        // 
        this.edMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edMessages.Location = new System.Drawing.Point(13, 29);
        this.edMessages.Margin = new System.Windows.Forms.Padding(4);
        this.edMessages.Name = "edMessages";
        this.edMessages.SetReadOnly(true);
        this.edMessages.Size = new System.Drawing.Size(739, 164);
        this.edMessages.TabIndex = 24;
        // 
        // laLogMessages
        // 
        this.laLogMessages.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laLogMessages.Location = new System.Drawing.Point(12, 6);
        this.laLogMessages.Name = "laLogMessages";
        this.laLogMessages.Size = new System.Drawing.Size(20, 16);
        this.laLogMessages.TabIndex = 23;
        this.laLogMessages.Text = "Log";
        // 
        // paLogInfo
        // 
        this.paLogInfo.SetWizardCaption("Step 6. Import Progress");
        this.paLogInfo.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
        this.paLogInfo.SetComment("Data importing progress");
        this.paLogInfo.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
        this.paLogInfo.Dock = System.Windows.Forms.DockStyle.Top;
        this.paLogInfo.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paLogInfo.Location = new System.Drawing.Point(0, 0);
        this.paLogInfo.Margin = new System.Windows.Forms.Padding(5);
        this.paLogInfo.Name = "paLogInfo";
        this.paLogInfo.SetCommentIndex(0);
        this.paLogInfo.Size = new System.Drawing.Size(765, 68);
        this.paLogInfo.TabIndex = 36;
        // 
        // paImportType
        // 
        this.paImportType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paImportType.Appearance.Options.UseFont = true;
        this.paImportType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paImportType.Controls.Add(this.gbImportOptions);
        this.paImportType.Controls.Add(this.gbPerformanceOptions);
        this.paImportType.Controls.Add(this.paStep4);
        this.paImportType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paImportType.Location = new System.Drawing.Point(0, 31);
        this.paImportType.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paImportType.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paImportType.Name = "paImportType";
        this.paImportType.Size = new System.Drawing.Size(765, 434);
        this.paImportType.TabIndex = 12;
        // 
        // gbImportOptions
        // 
        this.gbImportOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gbImportOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbImportOptions.Appearance.Options.UseFont = true;
        this.gbImportOptions.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbImportOptions.AppearanceCaption.Options.UseFont = true;
        this.gbImportOptions.Controls.Add(this.edReplaceExistingCollections);
        this.gbImportOptions.Location = new System.Drawing.Point(15, 182);
        this.gbImportOptions.Name = "gbImportOptions";
        this.gbImportOptions.Size = new System.Drawing.Size(735, 62);
        this.gbImportOptions.TabIndex = 39;
        this.gbImportOptions.Text = "Data options";
        // 
        // edReplaceExistingCollections
        // 
        this.edReplaceExistingCollections.Location = new System.Drawing.Point(15, 28);
        this.edReplaceExistingCollections.MenuManager = this.barManager;
        this.edReplaceExistingCollections.Name = "edReplaceExistingCollections";
        this.edReplaceExistingCollections.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edReplaceExistingCollections.Properties.Appearance.Options.UseFont = true;
        this.edReplaceExistingCollections.Properties.Caption = "Replace existing collections";
        this.edReplaceExistingCollections.Size = new System.Drawing.Size(306, 21);
        this.edReplaceExistingCollections.TabIndex = 0;
        this.edReplaceExistingCollections.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.edReplaceExistingCollections_EditValueChanging);
        // 
        // gbPerformanceOptions
        // 
        this.gbPerformanceOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gbPerformanceOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbPerformanceOptions.Appearance.Options.UseFont = true;
        this.gbPerformanceOptions.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbPerformanceOptions.AppearanceCaption.Options.UseFont = true;
        this.gbPerformanceOptions.Controls.Add(this.edThreadCount);
        this.gbPerformanceOptions.Controls.Add(this.laThreadCount1);
        this.gbPerformanceOptions.Controls.Add(this.edBatchSize);
        this.gbPerformanceOptions.Controls.Add(this.laBatchSize);
        this.gbPerformanceOptions.Location = new System.Drawing.Point(15, 76);
        this.gbPerformanceOptions.Name = "gbPerformanceOptions";
        this.gbPerformanceOptions.Size = new System.Drawing.Size(735, 99);
        this.gbPerformanceOptions.TabIndex = 38;
        this.gbPerformanceOptions.Text = "Performance options";
        // 
        // edThreadCount
        // 
        this.edThreadCount.EditValue = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.edThreadCount.Location = new System.Drawing.Point(261, 61);
        this.edThreadCount.Margin = new System.Windows.Forms.Padding(4);
        this.edThreadCount.Name = "edThreadCount";
        this.edThreadCount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edThreadCount.Properties.Appearance.Options.UseFont = true;
        this.edThreadCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edThreadCount.Properties.IsFloatValue = false;
        this.edThreadCount.Properties.Mask.EditMask = "D";
        this.edThreadCount.Properties.MaxValue = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.edThreadCount.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edThreadCount.Size = new System.Drawing.Size(67, 23);
        this.edThreadCount.TabIndex = 3;
        // 
        // laThreadCount1
        // 
        this.laThreadCount1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laThreadCount1.Location = new System.Drawing.Point(17, 65);
        this.laThreadCount1.Name = "laThreadCount1";
        this.laThreadCount1.Size = new System.Drawing.Size(213, 16);
        this.laThreadCount1.TabIndex = 28;
        this.laThreadCount1.Text = "Number of tables imported in parallel";
        // 
        // edBatchSize
        // 
        this.edBatchSize.EditValue = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.edBatchSize.Location = new System.Drawing.Point(92, 28);
        this.edBatchSize.Margin = new System.Windows.Forms.Padding(4);
        this.edBatchSize.Name = "edBatchSize";
        this.edBatchSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edBatchSize.Properties.Appearance.Options.UseFont = true;
        this.edBatchSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edBatchSize.Properties.IsFloatValue = false;
        this.edBatchSize.Properties.Mask.EditMask = "D";
        this.edBatchSize.Properties.MaxValue = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this.edBatchSize.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edBatchSize.Size = new System.Drawing.Size(97, 23);
        this.edBatchSize.TabIndex = 2;
        // 
        // laBatchSize
        // 
        this.laBatchSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laBatchSize.Location = new System.Drawing.Point(15, 32);
        this.laBatchSize.Name = "laBatchSize";
        this.laBatchSize.Size = new System.Drawing.Size(57, 16);
        this.laBatchSize.TabIndex = 25;
        this.laBatchSize.Text = "Batch size";
        // 
        // paStep4
        // 
        this.paStep4.SetWizardCaption("Step 5. Options");
        this.paStep4.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
        this.paStep4.SetComment("Specify import options and click \'Execute\' to start");
        this.paStep4.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
        this.paStep4.Dock = System.Windows.Forms.DockStyle.Top;
        this.paStep4.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paStep4.Location = new System.Drawing.Point(0, 0);
        this.paStep4.Margin = new System.Windows.Forms.Padding(5);
        this.paStep4.Name = "paStep4";
        this.paStep4.SetCommentIndex(0);
        this.paStep4.Size = new System.Drawing.Size(765, 68);
        this.paStep4.TabIndex = 37;
        // 
        // paMySqlDatabase
        // 
        this.paMySqlDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paMySqlDatabase.Appearance.Options.UseFont = true;
        this.paMySqlDatabase.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paMySqlDatabase.Controls.Add(this.mySqlConnectionControl);
        this.paMySqlDatabase.Controls.Add(this.wizardInfoPanel1);
        this.paMySqlDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paMySqlDatabase.Location = new System.Drawing.Point(0, 31);
        this.paMySqlDatabase.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paMySqlDatabase.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paMySqlDatabase.Name = "paMySqlDatabase";
        this.paMySqlDatabase.Size = new System.Drawing.Size(765, 434);
        this.paMySqlDatabase.TabIndex = 17;
        // 
        // mySqlConnectionControl
        // 
        this.mySqlConnectionControl.SetTimeoutEditor(null);
        this.mySqlConnectionControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.mySqlConnectionControl.Location = new System.Drawing.Point(15, 77);
        this.mySqlConnectionControl.Margin = new System.Windows.Forms.Padding(4);
        this.mySqlConnectionControl.Name = "mySqlConnectionControl";
        this.mySqlConnectionControl.Size = new System.Drawing.Size(369, 199);
        this.mySqlConnectionControl.TabIndex = 36;
        // 
        // wizardInfoPanel1
        // 
        this.wizardInfoPanel1.SetWizardCaption("Step 2. Source Database");
        this.wizardInfoPanel1.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
        this.wizardInfoPanel1.SetComment("Select database you want to import data from");
        this.wizardInfoPanel1.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
        this.wizardInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.wizardInfoPanel1.Font = new System.Drawing.Font("Tahoma", 10F);
        this.wizardInfoPanel1.Location = new System.Drawing.Point(0, 0);
        this.wizardInfoPanel1.Margin = new System.Windows.Forms.Padding(5);
        this.wizardInfoPanel1.Name = "wizardInfoPanel1";
        this.wizardInfoPanel1.SetCommentIndex(0);
        this.wizardInfoPanel1.Size = new System.Drawing.Size(765, 68);
        this.wizardInfoPanel1.TabIndex = 35;
        // 
        // paSelectedTables
        // 
        this.paSelectedTables.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paSelectedTables.Appearance.Options.UseFont = true;
        this.paSelectedTables.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paSelectedTables.Controls.Add(this.paStepNames);
        this.paSelectedTables.Controls.Add(this.tlSelectedTables);
        this.paSelectedTables.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paSelectedTables.Location = new System.Drawing.Point(0, 31);
        this.paSelectedTables.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paSelectedTables.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paSelectedTables.Name = "paSelectedTables";
        this.paSelectedTables.Size = new System.Drawing.Size(765, 434);
        this.paSelectedTables.TabIndex = 22;
        // 
        // paStepNames
        // 
        this.paStepNames.SetWizardCaption("Step 4. Collection names");
        this.paStepNames.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
        this.paStepNames.SetComment("Change destination collection names if needed");
        this.paStepNames.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
        this.paStepNames.Dock = System.Windows.Forms.DockStyle.Top;
        this.paStepNames.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paStepNames.Location = new System.Drawing.Point(0, 0);
        this.paStepNames.Margin = new System.Windows.Forms.Padding(5);
        this.paStepNames.Name = "pa";
        this.paStepNames.SetCommentIndex(0);
        this.paStepNames.Size = new System.Drawing.Size(765, 68);
        this.paStepNames.TabIndex = 36;
        // 
        // tlSelectedTables
        // 
        this.tlSelectedTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tlSelectedTables.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlSelectedTables.Appearance.HeaderPanel.Options.UseFont = true;
        this.tlSelectedTables.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlSelectedTables.Appearance.Row.Options.UseFont = true;
        this.tlSelectedTables.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.tlSourceTableName,
        this.tlMongoCollectionName});
        this.tlSelectedTables.Location = new System.Drawing.Point(15, 78);
        this.tlSelectedTables.Name = "tlSelectedTables";
        this.tlSelectedTables.OptionsLayout.AddNewColumns = false;
        this.tlSelectedTables.OptionsMenu.EnableColumnMenu = false;
        this.tlSelectedTables.OptionsMenu.EnableFooterMenu = false;
        this.tlSelectedTables.OptionsView.ShowRoot = false;
        this.tlSelectedTables.Size = new System.Drawing.Size(735, 347);
        this.tlSelectedTables.TabIndex = 37;
        this.tlSelectedTables.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlSelectedTables_CellValueChanged);
        // 
        // tlSourceTableName
        // 
        this.tlSourceTableName.Caption = "Source table name";
        this.tlSourceTableName.FieldName = "Source table name";
        this.tlSourceTableName.Name = "tlSourceTableName";
        this.tlSourceTableName.OptionsColumn.AllowEdit = false;
        this.tlSourceTableName.OptionsColumn.AllowMove = false;
        this.tlSourceTableName.OptionsColumn.AllowMoveToCustomizationForm = false;
        this.tlSourceTableName.OptionsColumn.ReadOnly = true;
        this.tlSourceTableName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlSourceTableName.Visible = true;
        this.tlSourceTableName.VisibleIndex = 0;
        // 
        // tlMongoCollectionName
        // 
        this.tlMongoCollectionName.Caption = "MongoDB collection name";
        this.tlMongoCollectionName.FieldName = "MongoCollectionName";
        this.tlMongoCollectionName.Name = "tlMongoCollectionName";
        this.tlMongoCollectionName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlMongoCollectionName.Visible = true;
        this.tlMongoCollectionName.VisibleIndex = 1;
        // 
        // ImportSqlDatabaseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.paImportType);
        this.Controls.Add(this.paSqlServerDatabase);
        this.Controls.Add(this.paSourceDatabaseType);
        this.Controls.Add(this.paLog);
        this.Controls.Add(this.paMySqlDatabase);
        this.Controls.Add(this.paSourceObjects);
        this.Controls.Add(this.paSelectedTables);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "ImportSqlDatabaseForm";
        this.Size = new System.Drawing.Size(765, 465);
        ((System.ComponentModel.ISupportInitialize)(this.paSourceDatabaseType)).EndInit();
        this.paSourceDatabaseType.ResumeLayout(false);
        this.paSourceDatabaseType.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edMySQL.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edSQLServer.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paSqlServerDatabase)).EndInit();
        this.paSqlServerDatabase.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paSourceObjects)).EndInit();
        this.paSourceObjects.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paLog)).EndInit();
        this.paLog.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.spLog)).EndInit();
        this.spLog.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tlLog)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paImportType)).EndInit();
        this.paImportType.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gbImportOptions)).EndInit();
        this.gbImportOptions.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edReplaceExistingCollections.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gbPerformanceOptions)).EndInit();
        this.gbPerformanceOptions.ResumeLayout(false);
        this.gbPerformanceOptions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edThreadCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edBatchSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paMySqlDatabase)).EndInit();
        this.paMySqlDatabase.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paSelectedTables)).EndInit();
        this.paSelectedTables.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tlSelectedTables)).EndInit();
        this.ResumeLayout(false);
	}
}
