// Stand-in for DevExpress (DevExpress.XtraGrid, XtraLayout, XtraBars.Docking, Docking2010), written from the callers.
// The grid shows its rows in a DataGridView; dock panels are panels; the tabbed view is a TabControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public class GridControl : BaseControl
	{
		internal readonly DataGridView dgv = new DataGridView
		{
			Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 24,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = true, BackgroundColor = SystemColors.Window
		};
		BaseView mainView; object dataSource;
		public const int InvalidRowHandle = -2147483648;
		public GridControl()
		{
			Controls.Add(dgv);
			dgv.MouseUp += (s, e) => OnMouseUp(e);
			dgv.MouseDown += (s, e) => OnMouseDown(e);
			dgv.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
			dgv.KeyDown += (s, e) => OnKeyDown(e);
		}
		public BaseView MainView { get => mainView; set { mainView = value; if (value != null) value.GridControl = this; } }
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public object DataSource { get => dataSource; set { dataSource = value; dgv.DataSource = value; mainView?.OnDataSourceChanged(); } }
		public string DataMember { get => dgv.DataMember; set => dgv.DataMember = value; }
		public object MenuManager { get; set; }
		public bool UseEmbeddedNavigator { get; set; }
		public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
		public BaseView FocusedView => mainView;
		public DataGridView Grid => dgv;
		public void RefreshDataSource() { var ds = dgv.DataSource; dgv.DataSource = null; dgv.DataSource = ds; }
		public void ForceInitialize() { }
		public void BeginUpdate() => dgv.SuspendLayout();
		public void EndUpdate() => dgv.ResumeLayout();
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn { public bool AllowEdit { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowSort { get; set; } = true; public bool AllowFocus { get; set; } = true; }
	public class GridColumn
	{
		internal GridColumnCollection owner;
		public string FieldName { get; set; } = "";
		public string Caption { get; set; }
		public string Name { get; set; }
		public bool Visible { get; set; } = true;
		public int VisibleIndex { get; set; }
		public int Width { get; set; } = 75;
		public int MaxWidth { get; set; }
		public Type ColumnType { get; internal set; } = typeof(object);
		public object Tag { get; set; }
		public int AbsoluteIndex => owner?.IndexOf(this) ?? -1;
		public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public Data.UnboundColumnType UnboundType { get; set; }
		public void BestFit() { }
		public override string ToString() => Caption ?? FieldName;
	}
	public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
	{
		internal Action changed = () => { };
		public GridColumn AddVisible(string fieldName) { var c = new GridColumn { FieldName = fieldName, Caption = fieldName, VisibleIndex = Count }; Add(c); return c; }
		public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; changed(); return c; }
		public GridColumn AddField(string fieldName) => AddVisible(fieldName);
		public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
		public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
		public GridColumn ColumnByFieldName(string fieldName) => this[fieldName];
		protected override void InsertItem(int index, GridColumn item) { item.owner = this; base.InsertItem(index, item); changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
		protected override void ClearItems() { base.ClearItems(); changed(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; }
		public int FocusedRowHandle { get; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
	public class FocusedColumnChangedEventArgs : EventArgs
	{
		public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
		public GridColumn PrevFocusedColumn { get; }
		public GridColumn FocusedColumn { get; }
	}
	public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

	public class DataController
	{
		readonly ColumnView view;
		internal DataController(ColumnView view) { this.view = view; }
		public object DataSource { get => view.GridControl?.DataSource; set { if (view.GridControl != null) view.GridControl.DataSource = value; } }
		public int RowCount => view.RowCount;
	}

	public class GridViewAppearances
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject FieldCaption { get; } = new AppearanceObject();
		public AppearanceObject FieldValue { get; } = new AppearanceObject();
		public AppearanceObject Card { get; } = new AppearanceObject();
	}
	public class OptionsSet
	{
		public bool ShowGroupPanel { get; set; } = true;
		public bool RowAutoHeight { get; set; }
		public bool SmartVertScrollBar { get; set; }
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public bool ColumnAutoWidth { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public bool EnableGroupPanelMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableColumnMenu { get; set; } = true;
		public bool StoreVisualOptions { get; set; } = true;
		public bool StoreDataSettings { get; set; } = true;
		public bool StoreAppearance { get; set; }
		public bool AllowFindPanel { get; set; }
		public bool AllowFilterEditor { get; set; } = true;
		public bool AllowColumnMRUFilterList { get; set; } = true;
		public bool ShowDetailTabs { get; set; } = true;
		public bool EnableMasterViewMode { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool Editable { get; set; } = true;
		public bool AllowDeleteRows2 { get; set; }
		public DefaultBoolean AllowDeleteRows { get; set; }
		public DefaultBoolean AllowAddRows { get; set; }
		public bool MultiSelect { get; set; }
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool ShowCardCaption { get; set; } = true;
		public bool ShowLines { get; set; } = true;
		public bool ShowHeaderPanel { get; set; } = true;
		public bool ShowFieldHints { get; set; }
		public object ViewMode { get; set; }
	}

	public class BaseView : Component, ISupportInitialize
	{
		GridControl grid;
		public GridControl GridControl { get => grid; set { if (grid == value) return; grid = value; if (value != null && value.MainView != this) value.MainView = this; OnAttached(); } }
		public string Name { get; set; }
		public string PaintStyleName { get; set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public void BeginInit() { }
		public void EndInit() { }
		public void BeginUpdate() { }
		public void EndUpdate() { }
		public void BeginDataUpdate() { }
		public void EndDataUpdate() { }
		public void RefreshData() => grid?.RefreshDataSource();
		public void LayoutChanged() { }
		protected virtual void OnAttached() { }
		internal protected virtual void OnDataSourceChanged() { }
	}

	public class ColumnView : BaseView
	{
		public ColumnView() { Columns.changed = ApplyColumns; DataController = new DataController(this); }
		public GridColumnCollection Columns { get; } = new GridColumnCollection();
		public DataController DataController { get; }
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public OptionsSet OptionsView { get; } = new OptionsSet();
		public OptionsSet OptionsMenu { get; } = new OptionsSet();
		public OptionsSet OptionsLayout { get; } = new OptionsSet();
		public OptionsSet OptionsFind { get; } = new OptionsSet();
		public OptionsSet OptionsFilter { get; } = new OptionsSet();
		public OptionsSet OptionsDetail { get; } = new OptionsSet();
		public OptionsSet OptionsCustomization { get; } = new OptionsSet();
		public OptionsSet OptionsBehavior { get; } = new OptionsSet();
		public OptionsSet OptionsSelection { get; } = new OptionsSet();
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event FocusedColumnChangedEventHandler FocusedColumnChanged;
		public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
		public event KeyEventHandler KeyDown;
		public event EventHandler DoubleClick;
		public int DataRowCount => RowCount;
		DataGridView Dgv => GridControl?.dgv;
		int lastRow = GridControl.InvalidRowHandle; GridColumn lastColumn;
		protected override void OnAttached()
		{
			var d = Dgv; if (d == null) return;
			d.CurrentCellChanged += (s, e) =>
			{
				int now = FocusedRowHandle;
				if (now != lastRow) { int prev = lastRow; lastRow = now; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now)); }
				var col = FocusedColumn;
				if (col != lastColumn) { var prev = lastColumn; lastColumn = col; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col)); }
			};
			d.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
			d.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
			d.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
			d.DataBindingComplete += (s, e) => ApplyColumns();
		}
		internal protected override void OnDataSourceChanged()
		{
			var d = Dgv; if (d == null) return;
			if (Columns.Count == 0 && GridControl.DataSource is DataTable t)
			{
				Columns.changed = () => { };
				foreach (DataColumn c in t.Columns) Columns.AddVisible(c.ColumnName).ColumnType = c.DataType;
				Columns.changed = ApplyColumns;
			}
			ApplyColumns();
		}
		void ApplyColumns()
		{
			var d = Dgv; if (d == null) return;
			if (Appearance.Row.Font != null) d.DefaultCellStyle.Font = Appearance.Row.Font;
			if (Appearance.HeaderPanel.Font != null) d.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
			d.ReadOnly = OptionsBehavior.ReadOnly || !OptionsBehavior.Editable;
			d.MultiSelect = OptionsSelection.MultiSelect;
			d.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			if (OptionsView.EnableAppearanceEvenRow && !Appearance.EvenRow.BackColor.IsEmpty) d.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
			if (Columns.Count == 0) return;
			foreach (DataGridViewColumn dc in d.Columns)
			{
				var c = Columns[dc.DataPropertyName];
				dc.Visible = c != null && c.Visible;
				if (c != null) { dc.HeaderText = c.Caption ?? c.FieldName; dc.DisplayIndex = Math.Min(d.Columns.Count - 1, Math.Max(0, c.VisibleIndex)); }
			}
		}
		public int RowCount => Dgv?.Rows.Count ?? 0;
		public int FocusedRowHandle
		{
			get => Dgv?.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;
			set { var d = Dgv; if (d == null || value < 0 || value >= d.Rows.Count) return; var col = d.CurrentCell?.ColumnIndex ?? FirstVisibleColumn(d); if (col >= 0) d.CurrentCell = d.Rows[value].Cells[col]; }
		}
		static int FirstVisibleColumn(DataGridView d) { foreach (DataGridViewColumn c in d.Columns) if (c.Visible) return c.Index; return -1; }
		public GridColumn FocusedColumn
		{
			get { var d = Dgv; var cell = d?.CurrentCell; if (cell == null) return null; return Columns[d.Columns[cell.ColumnIndex].DataPropertyName]; }
			set { var d = Dgv; if (d == null || value == null) return; foreach (DataGridViewColumn c in d.Columns) if (c.DataPropertyName == value.FieldName && FocusedRowHandle >= 0) d.CurrentCell = d.Rows[FocusedRowHandle].Cells[c.Index]; }
		}
		public object FocusedValue => Dgv?.CurrentCell?.Value is DBNull ? null : Dgv?.CurrentCell?.Value;
		public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			var d = Dgv; if (d == null || rowHandle < 0 || rowHandle >= d.Rows.Count) return null;
			foreach (DataGridViewColumn c in d.Columns) if (c.DataPropertyName == fieldName) return d.Rows[rowHandle].Cells[c.Index].Value;
			return null;
		}
		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			var d = Dgv; if (d == null || rowHandle < 0 || rowHandle >= d.Rows.Count) return;
			foreach (DataGridViewColumn c in d.Columns) if (c.DataPropertyName == column.FieldName) d.Rows[rowHandle].Cells[c.Index].Value = value;
		}
		public object GetRow(int rowHandle) { var d = Dgv; return d != null && rowHandle >= 0 && rowHandle < d.Rows.Count ? d.Rows[rowHandle].DataBoundItem : null; }
		public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
		public object GetFocusedRow() => GetRow(FocusedRowHandle);
		public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
		public string GetRowCellDisplayText(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column)?.ToString() ?? "";
		public int[] GetSelectedRows() => Dgv == null ? new int[0] : Dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
		public void MoveFirst() => FocusedRowHandle = 0;
		public void MoveLast() => FocusedRowHandle = RowCount - 1;
		public void MoveNext() => FocusedRowHandle = FocusedRowHandle + 1;
		public void MovePrev() => FocusedRowHandle = FocusedRowHandle - 1;
		public void SelectRow(int rowHandle) { var d = Dgv; if (d != null && rowHandle >= 0 && rowHandle < d.Rows.Count) d.Rows[rowHandle].Selected = true; }
		public void ClearSelection() => Dgv?.ClearSelection();
		public void BestFitColumns() => Dgv?.AutoResizeColumns();
		public void PopulateColumns() { Columns.Clear(); OnDataSourceChanged(); }
		public void CloseEditor() => Dgv?.EndEdit();
		public void PostEditor() => Dgv?.EndEdit();
		public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
		public Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(Point pt)
		{
			var hi = new Views.Grid.ViewInfo.GridHitInfo();
			var d = Dgv; if (d == null) return hi;
			var h = d.HitTest(pt.X, pt.Y);
			hi.RowHandle = h.RowIndex;
			hi.InRowCell = h.Type == DataGridViewHitTestType.Cell;
			hi.InColumn = h.Type == DataGridViewHitTestType.ColumnHeader;
			hi.Column = h.ColumnIndex >= 0 ? Columns[d.Columns[h.ColumnIndex].DataPropertyName] : null;
			return hi;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class RowHeightEventArgs : EventArgs
	{
		public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
		public int RowHandle { get; }
		public int RowHeight { get; set; }
	}
	public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
	public class GridView : ColumnView
	{
		public event RowHeightEventHandler CalcRowHeight;
		protected override void OnAttached()
		{
			base.OnAttached();
			var d = GridControl?.Grid; if (d == null) return;
			d.RowPrePaint += (s, e) =>
			{
				if (CalcRowHeight == null) return;
				var row = d.Rows[e.RowIndex];
				var args = new RowHeightEventArgs(e.RowIndex, row.Height);
				CalcRowHeight(this, args);
				if (args.RowHeight > 0 && args.RowHeight != row.Height) row.Height = args.RowHeight;
			};
		}
		public GridView() { }
		public GridView(GridControl grid) { GridControl = grid; }
	}
}
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo
	{
		public int RowHandle { get; internal set; } = -1;
		public GridColumn Column { get; internal set; }
		public bool InRowCell { get; internal set; }
		public bool InRow => RowHandle >= 0;
		public bool InColumn { get; internal set; }
	}
}
namespace DevExpress.XtraGrid.Views.Layout
{
	public class LayoutView : Base.ColumnView
	{
		public LayoutView() { }
		public LayoutView(GridControl grid) { GridControl = grid; }
		public Base.OptionsSet OptionsItemText { get; } = new Base.OptionsSet();
		public Size CardMinSize { get; set; }
	}
	public class LayoutViewColumn : GridColumn { }
}
namespace DevExpress.XtraGrid.Views.Card
{
	public class CardView : Base.ColumnView { }
}

namespace DevExpress.XtraLayout
{
	public class LayoutControl : Control, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
	public enum DockVisibility { Visible, Hidden, AutoHide }

	public class DockPanelOptions
	{
		public bool AllowDockBottom { get; set; } = true;
		public bool AllowDockTop { get; set; } = true;
		public bool AllowDockLeft { get; set; } = true;
		public bool AllowDockRight { get; set; } = true;
		public bool AllowDockFill { get; set; } = true;
		public bool AllowFloating { get; set; } = true;
		public bool ShowCloseButton { get; set; } = true;
		public bool ShowMinimizeButton { get; set; } = true;
		public bool ShowMaximizeButton { get; set; } = true;
		public bool ShowAutoHideButton { get; set; } = true;
		public bool FloatOnDblClick { get; set; } = true;
	}

	public class ControlContainer : Panel { }

	// A docked panel with a caption; DockingStyle maps to DockStyle, Hidden hides it.
	public class DockPanel : Panel
	{
		DockingStyle dock = DockingStyle.Left; DockVisibility visibility;
		readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlLight, Padding = new Padding(4, 0, 0, 0) };
		readonly Splitter splitter = new Splitter();
		public DockPanel() { Controls.Add(caption); }
		public new DockingStyle Dock { get => dock; set { dock = value; base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.Left; PlaceSplitter(); } }
		public DockVisibility Visibility { get => visibility; set { visibility = value; Visible = value != DockVisibility.Hidden; splitter.Visible = Visible; } }
		public override string Text { get => base.Text; set { base.Text = value; if (caption != null) caption.Text = value; } }
		public Guid ID { get; set; }
		public DockPanelOptions Options { get; } = new DockPanelOptions();
		public Size OriginalSize { get; set; }
		public Size FloatSize { get; set; }
		public Point FloatLocation { get; set; }
		public bool IsTab => false;
		public DockingStyle SavedDock { get; set; }
		public int SavedIndex { get; set; }
		public DockPanel SavedParent { get; set; }
		public object Image { get; set; }
		public string TabText { get; set; }
		public DockManager DockManager { get; internal set; }
		public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();
		public void Show() => Visibility = DockVisibility.Visible;
		public void Close() => Visibility = DockVisibility.Hidden;
		protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is ControlContainer c) { c.Dock = DockStyle.Fill; c.BringToFront(); } }
		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceSplitter(); }
		void PlaceSplitter()
		{
			if (Parent == null) return;
			splitter.Dock = base.Dock;
			if (splitter.Parent != Parent) Parent.Controls.Add(splitter);
			Parent.Controls.SetChildIndex(splitter, Math.Max(0, Parent.Controls.GetChildIndex(this)));
		}
	}
	public class DockPanelCollection : System.Collections.ObjectModel.Collection<DockPanel>
	{
		public void AddRange(DockPanel[] panels) { foreach (var p in panels) Add(p); }
	}
	public class DockManager : Component, ISupportInitialize
	{
		public DockManager() { }
		public DockManager(IContainer container) { container?.Add(this); }
		public Control Form { get; set; }
		public object MenuManager { get; set; }
		public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
		public DockPanelCollection Panels => RootPanels;
		public List<string> TopZIndexControls { get; } = new List<string>();
		public object Controller { get; set; }
		public void BeginInit() { }
		public void EndInit() { foreach (var p in RootPanels) p.DockManager = this; }
	}
}

namespace DevExpress.XtraBars.Docking2010
{
	using DevExpress.XtraBars.Docking2010.Views;
	public class DocumentManager : Component, ISupportInitialize
	{
		Control container; BaseView view;
		public DocumentManager() { }
		public DocumentManager(IContainer container) { container?.Add(this); }
		public Control ContainerControl { get => container; set { container = value; view?.Attach(value); } }
		public object MenuManager { get; set; }
		public BaseView View { get => view; set { view = value; if (container != null) view?.Attach(container); } }
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraBars.Docking2010.Views
{
	public class BaseDocument
	{
		public Control Control { get; internal set; }
		public string Caption { get => Page.Text; set => Page.Text = value; }
		public string Tooltip { get => Page.ToolTipText; set => Page.ToolTipText = value; }
		public DevExpress.XtraTab.PageAppearance Appearance { get; } = new DevExpress.XtraTab.PageAppearance();
		public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
		public object Tag { get; set; }
		public bool IsActive => Page.Parent is TabControl t && t.SelectedTab == Page;
		internal TabPage Page = new TabPage();
		public DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentProperties Properties { get; } = new DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentProperties();
	}
	public class DocumentEventArgs : EventArgs
	{
		public DocumentEventArgs(BaseDocument document) { Document = document; }
		public BaseDocument Document { get; }
	}
	public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
	public class DocumentCancelEventArgs : DocumentEventArgs
	{
		public DocumentCancelEventArgs(BaseDocument document) : base(document) { }
		public bool Cancel { get; set; }
	}
	public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);

	public abstract class BaseView : Component, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		internal abstract void Attach(Control container);
	}
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
	using DevExpress.XtraBars.Docking2010.Views;
	public class DocumentProperties { public DefaultBoolean AllowClose { get; set; } public DefaultBoolean AllowFloat { get; set; } public DefaultBoolean AllowPin { get; set; } }
	public class Document : BaseDocument { }

	// Documents as pages of a TabControl filling the container.
	public class TabbedView : BaseView
	{
		readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
		readonly List<Document> documents = new List<Document>();
		BaseDocument lastActive;
		public TabbedView() { tabs.SelectedIndexChanged += (s, e) => RaiseActivated(); tabs.MouseUp += OnTabsMouseUp; }
		public TabbedView(IContainer container) : this() { container?.Add(this); }
		public IReadOnlyList<Document> Documents => documents;
		public BaseDocument ActiveDocument => documents.FirstOrDefault(d => d.Page == tabs.SelectedTab);
		public DocumentProperties DocumentProperties { get; } = new DocumentProperties();
		public AppearanceObject AppearancePage { get; } = new AppearanceObject();
		public event DocumentEventHandler DocumentActivated;
		public event DocumentEventHandler DocumentDeactivated;
		public event DocumentCancelEventHandler DocumentClosing;
		public event DocumentEventHandler DocumentClosed;
		public event DocumentEventHandler DocumentAdded;
		internal override void Attach(Control container)
		{
			if (container == null || tabs.Parent == container) return;
			container.Controls.Add(tabs);
			tabs.BringToFront();
		}
		public BaseDocument AddDocument(Control control) => AddDocument(control, control.Text);
		public BaseDocument AddDocument(Control control, string caption)
		{
			var d = new Document { Control = control };
			d.Page.Text = caption;
			control.Dock = DockStyle.Fill;
			d.Page.Controls.Add(control);
			documents.Add(d);
			tabs.TabPages.Add(d.Page);
			DocumentAdded?.Invoke(this, new DocumentEventArgs(d));
			tabs.SelectedTab = d.Page;
			RaiseActivated();
			return d;
		}
		public void RemoveDocument(Control control)
		{
			var d = documents.FirstOrDefault(x => x.Control == control);
			if (d == null) return;
			documents.Remove(d);
			tabs.TabPages.Remove(d.Page);
			DocumentClosed?.Invoke(this, new DocumentEventArgs(d));
			RaiseActivated();
		}
		public void ActivateDocument(Control control) { var d = documents.FirstOrDefault(x => x.Control == control); if (d != null) tabs.SelectedTab = d.Page; }
		public void Controller_Close(BaseDocument d) => Close(d);
		void Close(BaseDocument d)
		{
			var e = new DocumentCancelEventArgs(d);
			DocumentClosing?.Invoke(this, e);
			if (!e.Cancel && documents.Contains(d)) RemoveDocument(d.Control);
		}
		void OnTabsMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Middle) return;
			for (int i = 0; i < tabs.TabPages.Count; i++)
				if (tabs.GetTabRect(i).Contains(e.Location)) { var d = documents.FirstOrDefault(x => x.Page == tabs.TabPages[i]); if (d != null) Close(d); return; }
		}
		void RaiseActivated()
		{
			var now = ActiveDocument;
			if (now == lastActive) return;
			if (lastActive != null) DocumentDeactivated?.Invoke(this, new DocumentEventArgs(lastActive));
			lastActive = now;
			if (now != null) DocumentActivated?.Invoke(this, new DocumentEventArgs(now));
		}
	}
}
