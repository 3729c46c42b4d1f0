/*
 * Shows a hierarchy of segment groups in a tree list. Each row has a name column, an overall ratio
 * column and one extra column per entry position, and each ratio is drawn as a green bar with a
 * percentage. The constructor that takes a dialog context wraps the option controls and the two
 * buttons in adapters, which callers read through the public getters. A caller uses Clear to reset
 * the view and show the start panel, SetLimit to update the count label from any thread, and
 * SetColumns to fill the tree or show an error banner. Each node stores a NodeUsageInfo in its
 * Tag, which the cell painter and the tooltip handler both read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

internal sealed class UsageTreeForm : ManagedUserControl, IUsageDisplay, IWidget
{
	/// <summary>
	/// Matches SetLimit's signature so SetLimit can queue itself onto the UI thread through
	/// BeginInvoke.
	/// </summary>
	private delegate void SetCountDelegate(int count);

	/// <summary>
	/// Per-node data kept in TreeListNode.Tag. It holds the group's own used/total pair plus one
	/// UsageRatio for each entry column that row filled.
	/// </summary>
	internal sealed class NodeUsageInfo
	{
		private readonly int usedCount;

		private readonly int totalCount;

		/// <summary>
		/// Keyed by the column object itself, so a lookup only succeeds for the same TreeListColumn
		/// instance that LoadNodes used when it filled the row.
		/// </summary>
		private Dictionary<TreeListColumn, UsageRatio> columnRatios;

		internal NodeUsageInfo(int used, int total)
		{
			usedCount = used;
			totalCount = total;
			columnRatios = new Dictionary<TreeListColumn, UsageRatio>();
		}

		/// <summary>
		/// Returns null rather than throwing when the row has no entry for this column, for example
		/// a group with fewer entries than the tree has columns. Both callers treat null as "leave
		/// the cell alone".
		/// </summary>
		internal UsageRatio GetColumnRatio(TreeListColumn column)
		{
			if (!columnRatios.TryGetValue(column, out var value))
			{
				return null;
			}
			return value;
		}

		/// <summary>
		/// Dictionary.Add throws if the same column is set twice for one node. LoadNodes sets each
		/// column once per node because it steps i upward across a single group's entries.
		/// </summary>
		internal void SetColumnRatio(TreeListColumn column, UsageRatio ratio)
		{
			columnRatios.Add(column, ratio);
		}

		internal int GetUsedCount()
		{
			return usedCount;
		}

		internal int GetTotalCount()
		{
			return totalCount;
		}
	}

	/// <summary>
	/// An integer numerator/denominator pair. Only the painter and tooltip turn it into a
	/// percentage, so the exact counts stay available for the tooltip text.
	/// </summary>
	internal sealed class UsageRatio
	{
		private readonly int numerator;

		private readonly int denominator;

		internal UsageRatio(int numerator, int denominator)
		{
			this.numerator = numerator;
			this.denominator = denominator;
		}

		internal int GetNumerator()
		{
			return numerator;
		}

		internal int GetDenominator()
		{
			return denominator;
		}
	}

	private IColumnView runAction;

	private IColumnView filterText;

	private IFieldList sortOrder;

	private CheckBinding selectedRows;

	private CheckBinding changedRows;

	private CheckBinding insertedRows;

	private CheckBinding deletedRows;

	private SpinBinding pageSize;

	private CheckBinding rowCount;

	private object extraState;

	private IContainer components;

	private BarManager barManager;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private DevExpress.Utils.ImageCollection imageCollection;

	private InfoBanner infoBanner;

	private RepositoryItemComboBox repositoryItemComboBox;

	private RepositoryItemCheckEdit repositoryItemCheckEdit;

	private PanelControl panelMain;

	private PanelControl panelContent;

	private DevExpress.Utils.ToolTipController toolTipController;

	private PanelControl panelResult;

	private PanelControl panelOptions;

	private CheckEdit checkDeletedRows;

	private CheckEdit checkInsertedRows;

	private CheckEdit checkChangedRows;

	private LabelControl labelMode;

	private CheckEdit checkSelectedRows;

	private SimpleButton buttonRun;

	private CheckEdit checkRowCount;

	private SpinEdit spinPageSize;

	private LabelControl labelPageSize;

	public ComboBoxEdit comboFilter;

	private LabelControl labelFilter;

	private PanelControl panelStart;

	private LabelControl labelCountCaption;

	private LabelControl labelCount;

	private SimpleButton buttonStart;

	private LabelControl labelTitle;

	private TreeListColumn columnName;

	private TreeListColumn columnRatio;

	private TreeList treeList;

	private LabelControl labelNoData;

	private RepositoryItemProgressBar repositoryItemProgressBar;

	public UsageTreeForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Without this constructor the adapter fields stay null and every getter below returns null.
	/// Here the result panels are hidden and the banner and no-data label are moved to the top-left
	/// of the result area, overriding the designer positions.
	/// </summary>
	public UsageTreeForm(DialogContext context)
	{
		InitializeComponent();
		SetRunAction(context.CreateSimpleButtonAdapter(buttonRun));
		SetFilterText(context.CreateSimpleButtonAdapter(buttonStart));
		SetSortOrder(context.CreateComboAdapter(comboFilter, labelFilter));
		SetSelectedRows(context.CreateCheckAdapter(checkSelectedRows, null));
		SetChangedRows(context.CreateCheckAdapter(checkChangedRows, null));
		SetInsertedRows(context.CreateCheckAdapter(checkInsertedRows, null));
		SetDeletedRows(context.CreateCheckAdapter(checkDeletedRows, null));
		SetPageSize(context.CreateSpinAdapter(spinPageSize, labelPageSize));
		SetRowCount(context.CreateCheckAdapter(checkRowCount, null));
		panelStart.Visible = false;
		infoBanner.Visible = false;
		infoBanner.Location = new Point(12, 0);
		infoBanner.InfoText = string.Empty;
		treeList.Visible = false;
		labelNoData.Visible = false;
		labelNoData.Location = new Point(12, 30);
	}

	protected override int HelpTopicId()
	{
		return -1;
	}

	protected override Image GetIcon()
	{
		return ImageResources7.LoadBitmap34();
	}

	/// <summary>
	/// Resets to the start state and zeroes the count label. It drops every column past index 2 so
	/// the next load re-creates entry columns to fit the new data.
	/// </summary>
	public void Clear()
	{
		infoBanner.Visible = false;
		infoBanner.InfoText = string.Empty;
		treeList.Visible = false;
		infoBanner.Visible = false;
		panelStart.Visible = true;
		labelNoData.Visible = false;
		SetLimit(0);
		treeList.ClearNodes();
		// Indices 0 and 1 are columnName and columnRatio, which InitializeComponent adds first.
		// Everything after them was added by LoadNodes.
		while (treeList.Columns.Count > 2)
		{
			treeList.Columns.RemoveAt(2);
		}
	}

	/// <summary>
	/// Only the exact empty string counts as success. Any other error text, including null, goes to
	/// the banner branch and the tree is left as it was.
	/// </summary>
	public void SetColumns(IReadOnlyList<SegmentGroup> groups, string error)
	{
		panelStart.Visible = false;
		if (error == string.Empty)
		{
			panelStart.Visible = false;
			LoadNodes(groups, null);
			labelNoData.Visible = groups.Count == 0;
			treeList.Visible = true;
		}
		else
		{
			infoBanner.Visible = true;
			infoBanner.InfoText = error;
		}
	}

	/// <summary>
	/// Appends one node per group under parentNode, then recurses into each group's children. Entry
	/// columns are shared by all depths, so column i+2 holds entry i of whichever group a row
	/// shows. The widest group sets the column count.
	/// </summary>
	private void LoadNodes(IEnumerable<SegmentGroup> groups, TreeListNode parentNode)
	{
		// The matching End calls sit in finally, so the tree leaves bulk-load mode even if reading
		// a group throws partway through.
		treeList.BeginUnboundLoad();
		treeList.BeginUpdate();
		try
		{
			foreach (SegmentGroup item in groups)
			{
				NodeUsageInfo usageInfo = new NodeUsageInfo(item.GetStartOffset(), item.GetEndOffset());
				TreeListNode treeListNode = treeList.AppendNode((object)null, parentNode);
				treeListNode.Tag = usageInfo;
				treeListNode.SetValue(columnName, (object)item.GetName());
				// Stored in ten-thousandths using integer math. For example, start offset 3 and
				// end offset 8 give 30000 / 8 = 3750.
				treeListNode.SetValue(columnRatio, (object)(10000 * item.GetStartOffset() / item.GetEndOffset()));
				// Sorting first fixes which entry lands in which column, so column i+2 holds the
				// i-th entry in sorted order.
				item.SortEntries();
				for (int i = 0; i < item.GetEntries().Count; i++)
				{
					ISortable entry = item.GetEntries()[i];
					TreeListColumn treeListColumn;
					if (i + 2 < treeList.Columns.Count)
					{
						treeListColumn = treeList.Columns[i + 2];
					}
					else
					{
						treeListColumn = treeList.Columns.Add();
						treeListColumn.UnboundType = UnboundColumnType.String;
						treeListColumn.Width = 140;
						treeListColumn.VisibleIndex = i + 2;
						treeListColumn.Visible = true;
						// Columns.Add has already run, so the count includes the new column. On
						// the first extra column (i = 0) the count is 3 and the field name ends in
						// "3", which keeps names unique.
						treeListColumn.FieldName = string.Format("{0}{1}", StringLookup.GetString(-1399599643), treeList.Columns.Count);
						treeListColumn.Caption = StringLookup.GetString(-1399599643);
						treeListColumn.OptionsColumn.AllowMove = false;
						treeListColumn.OptionsColumn.AllowSize = false;
						treeListColumn.OptionsColumn.AllowSort = false;
					}
					treeListNode.SetValue(treeListColumn, (object)entry.GetDisplayValue());
					usageInfo.SetColumnRatio(treeListColumn, new UsageRatio(entry.GetCount(), item.GetEndOffset()));
				}
				if (item.GetChildren() != null)
				{
					LoadNodes(item.GetChildren(), treeListNode);
				}
			}
			treeList.ExpandAll();
		}
		finally
		{
			treeList.EndUpdate();
			treeList.EndUnboundLoad();
		}
	}

	/// <summary>
	/// Supplies tooltips only for tree cells whose node carries usage info. The name and ratio
	/// columns show the node's used/total pair, and entry columns show that column's counts. Any
	/// cell with no ratio gets no tooltip.
	/// </summary>
	private void OnGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
	{
		if (e.SelectedControl != treeList)
		{
			return;
		}
		TreeListHitInfo treeListHitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
		if (treeListHitInfo.HitInfoType != HitInfoType.Cell)
		{
			return;
		}
		NodeUsageInfo usageInfo = treeListHitInfo.Node.Tag as NodeUsageInfo;
		if (usageInfo == null)
		{
			return;
		}
		string toolTip;
		if (treeListHitInfo.Column == columnName || treeListHitInfo.Column == columnRatio)
		{
			toolTip = $"{usageInfo.GetUsedCount()}{StringLookup.GetString(-1399656240)}{usageInfo.GetTotalCount()}";
		}
		else
		{
			UsageRatio ratio = usageInfo.GetColumnRatio(treeListHitInfo.Column);
			if (ratio == null)
			{
				return;
			}
			toolTip = $"{ratio.GetNumerator()}{StringLookup.GetString(-1399656240)}{ratio.GetDenominator()}";
		}
		TreeListCellToolTipInfo treeListCellToolTipInfo = new TreeListCellToolTipInfo(treeListHitInfo.Node, treeListHitInfo.Column, null);
		e.Info = new ToolTipControlInfo(treeListCellToolTipInfo, toolTip);
	}

	/// <summary>
	/// Takes over painting for every column except the name. Setting Handled tells the tree to skip
	/// its default drawing. Entry cells with no ratio fall through to normal drawing.
	/// </summary>
	private void OnCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
	{
		if (e.Column == columnName)
		{
			return;
		}
		if (e.Node == null || !(e.Node.Tag is NodeUsageInfo))
		{
			return;
		}
		NodeUsageInfo usageInfo = e.Node.Tag as NodeUsageInfo;
		Brush fillBrush = Brushes.Green;
		Brush textBrush = e.Cache.GetSolidBrush(ThemedForm.GetTextColor());
		if (e.Column == columnRatio)
		{
			// Multiplying before dividing keeps integer precision, and Math.Max keeps a visible
			// 1-pixel bar. For example, width 100 with 1 of 500 gives 0, which is raised to 1.
			int barWidth = Math.Max(e.Bounds.Width * usageInfo.GetUsedCount() / usageInfo.GetTotalCount(), 1);
			Rectangle barBounds = new Rectangle(e.Bounds.Location, new Size(barWidth, e.Bounds.Height));
			e.Cache.FillRectangle(fillBrush, barBounds);
			string text = FormatRatio(usageInfo.GetUsedCount(), usageInfo.GetTotalCount());
			SizeF textSize = e.Cache.CalcTextSize(text, e.Appearance.Font, StringFormat.GenericDefault, e.Bounds.Width);
			// Centres the text horizontally by offsetting the left edge by half the spare width.
			// If the text is wider than the cell, the offset goes negative.
			Rectangle textBounds = new Rectangle(e.Bounds.Left + (int)((e.Bounds.Width - textSize.Width) / 2f), e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
			e.Cache.DrawString(text, e.Appearance.Font, textBrush, textBounds, StringFormat.GenericDefault);
			e.Handled = true;
			return;
		}
		UsageRatio ratio = usageInfo.GetColumnRatio(e.Column);
		if (ratio != null)
		{
			// Splits the cell in two. The left half shows the entry's display text with a 2-pixel
			// inset, and the right half holds the bar and percentage.
			int half = e.Bounds.Width / 2;
			Rectangle valueBounds = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top, half - 2, e.Bounds.Height);
			e.Cache.DrawString(e.CellText, e.Appearance.Font, textBrush, valueBounds, StringFormat.GenericDefault);
			Rectangle ratioBounds = new Rectangle(e.Bounds.Left + half, e.Bounds.Top, e.Bounds.Width - half, e.Bounds.Height);
			int barWidth = Math.Max(ratioBounds.Width * ratio.GetNumerator() / ratio.GetDenominator(), 1);
			Rectangle barBounds = new Rectangle(ratioBounds.Location, new Size(barWidth, ratioBounds.Height));
			e.Cache.FillRectangle(fillBrush, barBounds);
			string text = FormatRatio(ratio.GetNumerator(), ratio.GetDenominator());
			SizeF textSize = e.Cache.CalcTextSize(text, e.Appearance.Font, StringFormat.GenericDefault, ratioBounds.Width);
			Rectangle textBounds = new Rectangle(ratioBounds.Left + (int)((ratioBounds.Width - textSize.Width) / 2f), ratioBounds.Top, ratioBounds.Width, ratioBounds.Height);
			e.Cache.DrawString(text, e.Appearance.Font, textBrush, textBounds, StringFormat.GenericDefault);
			e.Handled = true;
		}
	}

	/// <summary>
	/// Returns three fixed strings for the exact-equal, above-99.99 and below-0.01 cases. Otherwise
	/// it truncates, not rounds, to two decimals. For example, 1/3 gives 33.333…, times 100 is
	/// 3333.33…, truncated to 3333, divided by 100 is 33.33, then formatted and a suffix added.
	/// </summary>
	private static string FormatRatio(int numerator, int denominator)
	{
		if (numerator == denominator)
		{
			return StringLookup.GetString(-1399730929);
		}
		float percent = 100f * numerator / denominator;
		if (percent > 99.99)
		{
			return StringLookup.GetString(-1399730926);
		}
		if (percent < 0.01)
		{
			return StringLookup.GetString(-1399730912);
		}
		return (Math.Truncate((double)(percent * 100f)) / 100d).ToString(StringLookup.GetString(-1399730891)) + StringLookup.GetString(-1399723740);
	}

	/// <summary>
	/// Safe to call from a worker thread because it re-posts itself with BeginInvoke. That path is
	/// asynchronous, so it returns before the label changes. Update forces an immediate repaint
	/// instead of waiting for the message loop.
	/// </summary>
	public void SetLimit(int count)
	{
		if (base.InvokeRequired)
		{
			BeginInvoke(new SetCountDelegate(SetLimit), count);
			return;
		}
		labelCount.Text = count.ToString(System.Globalization.CultureInfo.InvariantCulture);
		labelCount.Update();
	}

	/// <summary>
	/// The refresh action is the adapter around buttonRun, and the filter-text action below is the
	/// adapter around buttonStart.
	/// </summary>
	public IColumnView GetRefreshAction()
	{
		return runAction;
	}

	private void SetRunAction(IColumnView value)
	{
		runAction = value;
	}

	public IColumnView GetFilterText()
	{
		return filterText;
	}

	private void SetFilterText(IColumnView value)
	{
		filterText = value;
	}

	public IFieldList GetSortOrder()
	{
		return sortOrder;
	}

	private void SetSortOrder(IFieldList value)
	{
		sortOrder = value;
	}

	public CheckBinding GetSelectedRows()
	{
		return selectedRows;
	}

	private void SetSelectedRows(CheckBinding value)
	{
		selectedRows = value;
	}

	public CheckBinding GetChangedRows()
	{
		return changedRows;
	}

	private void SetChangedRows(CheckBinding value)
	{
		changedRows = value;
	}

	public CheckBinding GetInsertedRows()
	{
		return insertedRows;
	}

	private void SetInsertedRows(CheckBinding value)
	{
		insertedRows = value;
	}

	public CheckBinding GetDeletedRows()
	{
		return deletedRows;
	}

	private void SetDeletedRows(CheckBinding value)
	{
		deletedRows = value;
	}

	public SpinBinding GetPageSize()
	{
		return pageSize;
	}

	private void SetPageSize(SpinBinding value)
	{
		pageSize = value;
	}

	public CheckBinding GetRowCount()
	{
		return rowCount;
	}

	private void SetRowCount(CheckBinding value)
	{
		rowCount = value;
	}

	protected override BarManager[] GetBarManagers()
	{
		return new BarManager[] { barManager };
	}

	public object ExtraState()
	{
		return extraState;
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
	/// Builds the layout. The option panel is docked on top of the result panel, and the result
	/// panel stacks the banner, no-data label, start panel and tree. The four mode check edits
	/// share radio group 1, so only one is on, with the changed-rows option checked at start. The
	/// page-size spinner runs from 10 to 1,000,000 in steps of 1000. The row-count check edit
	/// starts hidden. The cell painter and tooltip handler are hooked up here, and the tree is set
	/// to not editable.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(UsageTreeForm));
		barManager = new BarManager();
		barDockControlTop = new BarDockControl();
		barDockControlBottom = new BarDockControl();
		barDockControlLeft = new BarDockControl();
		barDockControlRight = new BarDockControl();
		imageCollection = new DevExpress.Utils.ImageCollection();
		repositoryItemCheckEdit = new RepositoryItemCheckEdit();
		repositoryItemComboBox = new RepositoryItemComboBox();
		panelMain = new PanelControl();
		panelContent = new PanelControl();
		panelResult = new PanelControl();
		labelNoData = new LabelControl();
		panelStart = new PanelControl();
		labelCount = new LabelControl();
		labelCountCaption = new LabelControl();
		buttonStart = new SimpleButton();
		labelTitle = new LabelControl();
		treeList = new TreeList();
		columnName = new TreeListColumn();
		columnRatio = new TreeListColumn();
		repositoryItemProgressBar = new RepositoryItemProgressBar();
		toolTipController = new DevExpress.Utils.ToolTipController();
		panelOptions = new PanelControl();
		checkDeletedRows = new CheckEdit();
		checkInsertedRows = new CheckEdit();
		checkChangedRows = new CheckEdit();
		labelMode = new LabelControl();
		checkSelectedRows = new CheckEdit();
		buttonRun = new SimpleButton();
		checkRowCount = new CheckEdit();
		spinPageSize = new SpinEdit();
		labelPageSize = new LabelControl();
		comboFilter = new ComboBoxEdit();
		labelFilter = new LabelControl();
		infoBanner = new InfoBanner();
		((ISupportInitialize)barManager).BeginInit();
		((ISupportInitialize)imageCollection).BeginInit();
		((ISupportInitialize)repositoryItemCheckEdit).BeginInit();
		((ISupportInitialize)repositoryItemComboBox).BeginInit();
		((ISupportInitialize)panelMain).BeginInit();
		panelMain.SuspendLayout();
		((ISupportInitialize)panelContent).BeginInit();
		panelContent.SuspendLayout();
		((ISupportInitialize)panelResult).BeginInit();
		panelResult.SuspendLayout();
		((ISupportInitialize)panelStart).BeginInit();
		panelStart.SuspendLayout();
		((ISupportInitialize)treeList).BeginInit();
		((ISupportInitialize)repositoryItemProgressBar).BeginInit();
		((ISupportInitialize)panelOptions).BeginInit();
		panelOptions.SuspendLayout();
		((ISupportInitialize)checkDeletedRows.Properties).BeginInit();
		((ISupportInitialize)checkInsertedRows.Properties).BeginInit();
		((ISupportInitialize)checkChangedRows.Properties).BeginInit();
		((ISupportInitialize)checkSelectedRows.Properties).BeginInit();
		((ISupportInitialize)checkRowCount.Properties).BeginInit();
		((ISupportInitialize)spinPageSize.Properties).BeginInit();
		((ISupportInitialize)comboFilter.Properties).BeginInit();
		SuspendLayout();
		barManager.AllowCustomization = false;
		barManager.AllowQuickCustomization = false;
		barManager.DockControls.Add(barDockControlTop);
		barManager.DockControls.Add(barDockControlBottom);
		barManager.DockControls.Add(barDockControlLeft);
		barManager.DockControls.Add(barDockControlRight);
		barManager.Form = this;
		barManager.Images = imageCollection;
		barManager.MaxItemId = 11;
		barManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit, repositoryItemComboBox });
		barDockControlTop.CausesValidation = false;
		barDockControlTop.Dock = DockStyle.Top;
		barDockControlTop.Location = new Point(0, 0);
		barDockControlTop.Margin = new Padding(4);
		barDockControlTop.Size = new Size(953, 0);
		barDockControlBottom.CausesValidation = false;
		barDockControlBottom.Dock = DockStyle.Bottom;
		barDockControlBottom.Location = new Point(0, 498);
		barDockControlBottom.Margin = new Padding(4);
		barDockControlBottom.Size = new Size(953, 0);
		barDockControlLeft.CausesValidation = false;
		barDockControlLeft.Dock = DockStyle.Left;
		barDockControlLeft.Location = new Point(0, 0);
		barDockControlLeft.Margin = new Padding(4);
		barDockControlLeft.Size = new Size(0, 498);
		barDockControlRight.CausesValidation = false;
		barDockControlRight.Dock = DockStyle.Right;
		barDockControlRight.Location = new Point(953, 0);
		barDockControlRight.Margin = new Padding(4);
		barDockControlRight.Size = new Size(0, 498);
		imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
		imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
		imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
		imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
		imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399740948));
		repositoryItemCheckEdit.AutoHeight = false;
		repositoryItemCheckEdit.Name = StringLookup.GetString(-1399663795);
		repositoryItemComboBox.AutoHeight = false;
		repositoryItemComboBox.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		repositoryItemComboBox.ImmediatePopup = true;
		repositoryItemComboBox.Name = StringLookup.GetString(-1399663764);
		repositoryItemComboBox.TextEditStyle = TextEditStyles.HideTextEditor;
		panelMain.BorderStyle = BorderStyles.NoBorder;
		panelMain.Controls.Add(panelContent);
		panelMain.Dock = DockStyle.Fill;
		panelMain.Location = new Point(0, 0);
		panelMain.Margin = new Padding(4);
		panelMain.Name = StringLookup.GetString(-1399741179);
		panelMain.Size = new Size(953, 498);
		panelMain.TabIndex = 2;
		panelContent.BorderStyle = BorderStyles.NoBorder;
		panelContent.Controls.Add(panelResult);
		panelContent.Controls.Add(panelOptions);
		panelContent.Dock = DockStyle.Fill;
		panelContent.Location = new Point(0, 0);
		panelContent.Margin = new Padding(4);
		panelContent.Name = StringLookup.GetString(-1399671170);
		panelContent.Size = new Size(953, 498);
		panelContent.TabIndex = 8;
		panelResult.BorderStyle = BorderStyles.NoBorder;
		panelResult.Controls.Add(infoBanner);
		panelResult.Controls.Add(labelNoData);
		panelResult.Controls.Add(panelStart);
		panelResult.Controls.Add(treeList);
		panelResult.Dock = DockStyle.Fill;
		panelResult.Location = new Point(0, 143);
		panelResult.MinimumSize = new Size(0, 100);
		panelResult.Name = StringLookup.GetString(-1399615792);
		panelResult.Size = new Size(953, 355);
		panelResult.TabIndex = 25;
		labelNoData.Appearance.BackColor = SystemColors.Window;
		labelNoData.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 12f);
		labelNoData.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		labelNoData.Location = new Point(12, 226);
		labelNoData.Name = StringLookup.GetString(-1399730882);
		labelNoData.Size = new Size(189, 19);
		labelNoData.TabIndex = 22;
		labelNoData.Text = StringLookup.GetString(-1399730858);
		panelStart.Controls.Add(labelCount);
		panelStart.Controls.Add(labelCountCaption);
		panelStart.Controls.Add(buttonStart);
		panelStart.Controls.Add(labelTitle);
		panelStart.Location = new Point(12, 0);
		panelStart.Name = StringLookup.GetString(-1399704586);
		panelStart.Size = new Size(400, 107);
		panelStart.TabIndex = 20;
		labelCount.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		labelCount.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		labelCount.Location = new Point(230, 39);
		labelCount.Name = StringLookup.GetString(-1399730832);
		labelCount.Size = new Size(7, 16);
		labelCount.TabIndex = 21;
		labelCount.Text = StringLookup.GetString(-1399671932);
		labelCountCaption.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		labelCountCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		labelCountCaption.Location = new Point(97, 39);
		labelCountCaption.Name = StringLookup.GetString(-1399733618);
		labelCountCaption.Size = new Size(130, 16);
		labelCountCaption.TabIndex = 20;
		labelCountCaption.Text = StringLookup.GetString(-1399733599);
		buttonStart.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		buttonStart.Appearance.Options.UseFont = true;
		buttonStart.ImageIndex = 6;
		buttonStart.ImageList = imageCollection;
		buttonStart.Location = new Point(157, 66);
		buttonStart.Name = StringLookup.GetString(-1399741174);
		buttonStart.Size = new Size(85, 25);
		buttonStart.TabIndex = 19;
		buttonStart.Text = StringLookup.GetString(-1399671547);
		labelTitle.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold);
		labelTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		labelTitle.AutoSizeMode = LabelAutoSizeMode.Vertical;
		labelTitle.Location = new Point(0, 17);
		labelTitle.Name = StringLookup.GetString(-1399733564);
		labelTitle.Size = new Size(400, 16);
		labelTitle.TabIndex = 18;
		labelTitle.Text = StringLookup.GetString(-1399733545);
		treeList.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		treeList.Appearance.HeaderPanel.Options.UseFont = true;
		treeList.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		treeList.Appearance.Row.Options.UseFont = true;
		treeList.BorderStyle = BorderStyles.NoBorder;
		treeList.Columns.AddRange(new TreeListColumn[] { columnName, columnRatio });
		treeList.Dock = DockStyle.Fill;
		treeList.Location = new Point(0, 0);
		treeList.Name = StringLookup.GetString(-1399733513);
		treeList.OptionsBehavior.AllowExpandOnDblClick = false;
		treeList.OptionsBehavior.Editable = false;
		treeList.OptionsBehavior.ImmediateEditor = false;
		treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
		treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
		treeList.OptionsView.AutoWidth = false;
		treeList.OptionsMenu.EnableColumnMenu = false;
		treeList.OptionsMenu.EnableFooterMenu = false;
		treeList.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemProgressBar });
		treeList.Size = new Size(953, 355);
		treeList.TabIndex = 2;
		treeList.ToolTipController = toolTipController;
		treeList.CustomDrawNodeCell += OnCustomDrawNodeCell;
		columnName.Caption = StringLookup.GetString(-1399744653);
		columnName.FieldName = StringLookup.GetString(-1399716211);
		columnName.Name = StringLookup.GetString(-1399733758);
		columnName.OptionsColumn.AllowEdit = false;
		columnName.OptionsColumn.AllowSort = false;
		columnName.OptionsColumn.ReadOnly = true;
		columnName.UnboundType = UnboundColumnType.String;
		columnName.Visible = true;
		columnName.VisibleIndex = 0;
		columnName.Width = 185;
		columnRatio.Caption = StringLookup.GetString(-1399733731);
		columnRatio.FieldName = StringLookup.GetString(-1399733731);
		columnRatio.Name = StringLookup.GetString(-1399733715);
		columnRatio.OptionsColumn.AllowMove = false;
		columnRatio.OptionsColumn.AllowMoveToCustomizationForm = false;
		columnRatio.OptionsColumn.AllowSize = false;
		columnRatio.OptionsColumn.AllowSort = false;
		columnRatio.OptionsColumn.FixedWidth = true;
		columnRatio.UnboundType = UnboundColumnType.Integer;
		columnRatio.Visible = true;
		columnRatio.VisibleIndex = 1;
		repositoryItemProgressBar.Maximum = 10000;
		repositoryItemProgressBar.Name = StringLookup.GetString(-1399662714);
		repositoryItemProgressBar.ProgressViewStyle = ProgressViewStyle.Solid;
		repositoryItemProgressBar.ShowTitle = true;
		toolTipController.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		toolTipController.Appearance.Options.UseFont = true;
		toolTipController.AppearanceTitle.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		toolTipController.AppearanceTitle.Options.UseFont = true;
		toolTipController.InitialDelay = 1000;
		toolTipController.ReshowDelay = 1000;
		toolTipController.GetActiveObjectInfo += OnGetActiveObjectInfo;
		panelOptions.BorderStyle = BorderStyles.NoBorder;
		panelOptions.Controls.Add(checkDeletedRows);
		panelOptions.Controls.Add(checkInsertedRows);
		panelOptions.Controls.Add(checkChangedRows);
		panelOptions.Controls.Add(labelMode);
		panelOptions.Controls.Add(checkSelectedRows);
		panelOptions.Controls.Add(buttonRun);
		panelOptions.Controls.Add(checkRowCount);
		panelOptions.Controls.Add(spinPageSize);
		panelOptions.Controls.Add(labelPageSize);
		panelOptions.Controls.Add(comboFilter);
		panelOptions.Controls.Add(labelFilter);
		panelOptions.Dock = DockStyle.Top;
		panelOptions.Location = new Point(0, 0);
		panelOptions.MinimumSize = new Size(0, 100);
		panelOptions.Name = StringLookup.GetString(-1399740360);
		panelOptions.Size = new Size(953, 143);
		panelOptions.TabIndex = 24;
		checkDeletedRows.Location = new Point(299, 42);
		checkDeletedRows.Name = StringLookup.GetString(-1399733704);
		checkDeletedRows.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		checkDeletedRows.Properties.Appearance.Options.UseFont = true;
		checkDeletedRows.Properties.Caption = StringLookup.GetString(-1399733681);
		checkDeletedRows.Properties.CheckStyle = CheckStyles.Radio;
		checkDeletedRows.Properties.RadioGroupIndex = 1;
		checkDeletedRows.Size = new Size(80, 21);
		checkDeletedRows.TabIndex = 23;
		checkDeletedRows.TabStop = false;
		checkInsertedRows.Location = new Point(218, 42);
		checkInsertedRows.Name = StringLookup.GetString(-1399733668);
		checkInsertedRows.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		checkInsertedRows.Properties.Appearance.Options.UseFont = true;
		checkInsertedRows.Properties.Caption = StringLookup.GetString(-1399733663);
		checkInsertedRows.Properties.CheckStyle = CheckStyles.Radio;
		checkInsertedRows.Properties.RadioGroupIndex = 1;
		checkInsertedRows.Size = new Size(80, 21);
		checkInsertedRows.TabIndex = 22;
		checkInsertedRows.TabStop = false;
		checkChangedRows.EditValue = true;
		checkChangedRows.Location = new Point(137, 42);
		checkChangedRows.Name = StringLookup.GetString(-1399733644);
		checkChangedRows.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		checkChangedRows.Properties.Appearance.Options.UseFont = true;
		checkChangedRows.Properties.Caption = StringLookup.GetString(-1399733638);
		checkChangedRows.Properties.CheckStyle = CheckStyles.Radio;
		checkChangedRows.Properties.RadioGroupIndex = 1;
		checkChangedRows.Size = new Size(80, 21);
		checkChangedRows.TabIndex = 21;
		labelMode.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		labelMode.Location = new Point(12, 45);
		labelMode.Margin = new Padding(4);
		labelMode.Name = StringLookup.GetString(-1399733362);
		labelMode.Size = new Size(44, 16);
		labelMode.TabIndex = 20;
		labelMode.Text = StringLookup.GetString(-1399733346);
		checkSelectedRows.Location = new Point(380, 42);
		checkSelectedRows.Name = StringLookup.GetString(-1399743830);
		checkSelectedRows.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		checkSelectedRows.Properties.Appearance.Options.UseFont = true;
		checkSelectedRows.Properties.Caption = StringLookup.GetString(-1399743810);
		checkSelectedRows.Properties.CheckStyle = CheckStyles.Radio;
		checkSelectedRows.Properties.RadioGroupIndex = 1;
		checkSelectedRows.Size = new Size(80, 21);
		checkSelectedRows.TabIndex = 24;
		checkSelectedRows.TabStop = false;
		buttonRun.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		buttonRun.Appearance.Options.UseFont = true;
		buttonRun.Location = new Point(12, 104);
		buttonRun.Name = StringLookup.GetString(-1399733332);
		buttonRun.Size = new Size(85, 25);
		buttonRun.TabIndex = 26;
		buttonRun.Text = StringLookup.GetString(-1399733346);
		checkRowCount.Location = new Point(253, 72);
		checkRowCount.Name = StringLookup.GetString(-1399733325);
		checkRowCount.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		checkRowCount.Properties.Appearance.Options.UseFont = true;
		checkRowCount.Properties.Caption = StringLookup.GetString(-1399733299);
		checkRowCount.Size = new Size(321, 21);
		checkRowCount.TabIndex = 28;
		checkRowCount.Visible = false;
		spinPageSize.EditValue = 1000m;
		spinPageSize.Location = new Point(139, 70);
		spinPageSize.Margin = new Padding(4);
		spinPageSize.Name = StringLookup.GetString(-1399743745);
		spinPageSize.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		spinPageSize.Properties.Appearance.Options.UseFont = true;
		spinPageSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		spinPageSize.Properties.EditFormat.FormatType = FormatType.Numeric;
		spinPageSize.Properties.Increment = 1000m;
		spinPageSize.Properties.IsFloatValue = false;
		spinPageSize.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
		spinPageSize.Properties.MaxValue = 1000000m;
		spinPageSize.Properties.MinValue = 10m;
		spinPageSize.Size = new Size(72, 25);
		spinPageSize.TabIndex = 27;
		labelPageSize.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		labelPageSize.Location = new Point(12, 74);
		labelPageSize.Margin = new Padding(4);
		labelPageSize.Name = StringLookup.GetString(-1399743978);
		labelPageSize.Size = new Size(98, 16);
		labelPageSize.TabIndex = 25;
		labelPageSize.Text = StringLookup.GetString(-1399733276);
		comboFilter.EditValue = string.Empty;
		comboFilter.Location = new Point(139, 12);
		comboFilter.Margin = new Padding(4);
		comboFilter.Name = StringLookup.GetString(-1399746709);
		comboFilter.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		comboFilter.Properties.Appearance.Options.UseFont = true;
		comboFilter.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		comboFilter.Properties.AppearanceDropDown.Options.UseFont = true;
		comboFilter.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		comboFilter.Properties.DropDownRows = 20;
		comboFilter.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
		comboFilter.Size = new Size(284, 25);
		comboFilter.TabIndex = 19;
		labelFilter.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		labelFilter.Location = new Point(12, 16);
		labelFilter.Margin = new Padding(4);
		labelFilter.Name = StringLookup.GetString(-1399736525);
		labelFilter.Size = new Size(91, 16);
		labelFilter.TabIndex = 18;
		labelFilter.Text = StringLookup.GetString(-1399736502);
		infoBanner.Location = new Point(12, 115);
		infoBanner.Margin = new Padding(5, 5, 5, 5);
		infoBanner.Name = StringLookup.GetString(-1399742960);
		infoBanner.Size = new Size(550, 98);
		infoBanner.TabIndex = 23;
		Controls.Add(panelMain);
		Controls.Add(barDockControlLeft);
		Controls.Add(barDockControlRight);
		Controls.Add(barDockControlBottom);
		Controls.Add(barDockControlTop);
		Font = new Font(StringLookup.GetString(-1399670926), 10f);
		Margin = new Padding(4);
		Name = StringLookup.GetString(-1399733262);
		Size = new Size(953, 498);
		((ISupportInitialize)barManager).EndInit();
		((ISupportInitialize)imageCollection).EndInit();
		((ISupportInitialize)repositoryItemCheckEdit).EndInit();
		((ISupportInitialize)repositoryItemComboBox).EndInit();
		((ISupportInitialize)panelMain).EndInit();
		panelMain.ResumeLayout(false);
		((ISupportInitialize)panelContent).EndInit();
		panelContent.ResumeLayout(false);
		((ISupportInitialize)panelResult).EndInit();
		panelResult.ResumeLayout(false);
		panelResult.PerformLayout();
		((ISupportInitialize)panelStart).EndInit();
		panelStart.ResumeLayout(false);
		panelStart.PerformLayout();
		((ISupportInitialize)treeList).EndInit();
		((ISupportInitialize)repositoryItemProgressBar).EndInit();
		((ISupportInitialize)panelOptions).EndInit();
		panelOptions.ResumeLayout(false);
		panelOptions.PerformLayout();
		((ISupportInitialize)checkDeletedRows.Properties).EndInit();
		((ISupportInitialize)checkInsertedRows.Properties).EndInit();
		((ISupportInitialize)checkChangedRows.Properties).EndInit();
		((ISupportInitialize)checkSelectedRows.Properties).EndInit();
		((ISupportInitialize)checkRowCount.Properties).EndInit();
		((ISupportInitialize)spinPageSize.Properties).EndInit();
		((ISupportInitialize)comboFilter.Properties).EndInit();
		ResumeLayout(false);
	}
}
