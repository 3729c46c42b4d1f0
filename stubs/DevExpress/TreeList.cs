// Stand-in for DevExpress (DevExpress.XtraTreeList), written from the callers; an owner-drawn tree with columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowSort { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool FixedWidth { get; set; }
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool ShowInExpressionEditor { get; set; }
		public DefaultBoolean AllowFilter { get; set; }
	}

	public class TreeListColumn
	{
		bool visible; int visibleIndex = -1; int width = 75; string caption;
		internal TreeList owner;
		public TreeList TreeList => owner;
		public string Caption { get => caption ?? FieldName; set { caption = value; owner?.Invalidate(); } }
		public string FieldName { get; set; } = "";
		public string Name { get; set; }
		public object Tag { get; set; }
		public int AbsoluteIndex => owner?.Columns.IndexOf(this) ?? -1;
		public Data.UnboundColumnType UnboundType { get; set; }
		public Type UnboundDataType { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public string ColumnEditName { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public FormatInfo Format { get; } = new FormatInfo();
		public SortOrder SortOrder { get; set; }
		public int SortIndex { get; set; } = -1;
		public int MinWidth { get; set; } = 20;
		public FixedStyle Fixed { get; set; }
		public string ToolTip { get; set; }
		public int Width { get => width; set { width = Math.Max(MinWidth, value); owner?.Invalidate(); } }
		public bool Visible
		{
			get => visible;
			set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = owner == null ? 0 : owner.Columns.Count(c => c.visible && c != this); if (!value) visibleIndex = -1; owner?.Invalidate(); }
		}
		public int VisibleIndex
		{
			get => visible ? visibleIndex : -1;
			set { visibleIndex = value; visible = value >= 0; owner?.Invalidate(); }
		}
		internal int Order => visibleIndex;
		public void BestFit() => owner?.BestFit(this);
		public override string ToString() => Caption;
	}
	public enum FixedStyle { None, Left, Right }

	public class TreeListColumnCollection : IEnumerable<TreeListColumn>
	{
		readonly TreeList owner; readonly List<TreeListColumn> list = new List<TreeListColumn>();
		internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
		public int Count => list.Count;
		public TreeListColumn this[int index] => list[index];
		public TreeListColumn this[string fieldName] => list.FirstOrDefault(c => c.FieldName == fieldName) ?? list.FirstOrDefault(c => c.Name == fieldName);
		public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
		public void Add(TreeListColumn column) { if (list.Contains(column)) return; column.owner = owner; list.Add(column); owner.OnColumnsChanged(); }
		public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
		public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
		public TreeListColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
		public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
		public void Remove(TreeListColumn column) { if (list.Remove(column)) { column.owner = null; owner.OnColumnsChanged(); } }
		public void RemoveAt(int index) => Remove(list[index]);
		public void Clear() { foreach (var c in list) c.owner = null; list.Clear(); owner.OnColumnsChanged(); }
		public int IndexOf(TreeListColumn c) => list.IndexOf(c);
		public bool Contains(TreeListColumn c) => list.Contains(c);
		public TreeListColumn ColumnByFieldName(string fieldName) => list.FirstOrDefault(c => c.FieldName == fieldName);
		public TreeListColumn ColumnByName(string name) => list.FirstOrDefault(c => c.Name == name);
		public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		internal TreeList owner; internal object[] values; bool expanded;
		internal TreeListNode(TreeList owner, TreeListNode parent, int id)
		{
			this.owner = owner; ParentNode = parent; Id = id;
			Nodes = new TreeListNodes(owner, this);
			values = new object[Math.Max(1, owner.Columns.Count)];
		}
		public TreeList TreeList => owner;
		public int Id { get; }
		public TreeListNode ParentNode { get; internal set; }
		public TreeListNodes Nodes { get; }
		public TreeListNodes Owner => ParentNode?.Nodes ?? owner?.Nodes;
		public object Tag { get; set; }
		public int ImageIndex { get; set; } = -1;
		public int SelectImageIndex { get; set; } = -1;
		public int StateImageIndex { get; set; } = -1;
		public bool Visible { get; set; } = true;
		public CheckState CheckState { get; set; }
		public bool Checked { get => CheckState == CheckState.Checked; set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; owner?.Invalidate(); } }
		public bool HasChildren { get => Nodes.Count > 0 || hasChildren; set { hasChildren = value; owner?.Invalidate(); } }
		bool hasChildren;
		public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
		public bool Focused { get => owner?.FocusedNode == this; set { if (value) owner.FocusedNode = this; } }
		public bool Selected { get => owner != null && owner.Selection.Contains(this); set { if (owner == null) return; if (value) owner.Selection.Add(this); else owner.Selection.Remove(this); } }
		public int Index => Owner?.IndexOf(this) ?? -1;
		public bool Expanded
		{
			get => expanded;
			set
			{
				if (expanded == value) return;
				if (value && owner != null && !owner.RaiseBeforeExpand(this)) return;
				if (!value && owner != null && !owner.RaiseBeforeCollapse(this)) return;
				expanded = value;
				if (owner == null) return;
				if (!value && owner.FocusedNode != null && owner.FocusedNode.IsDescendantOf(this)) owner.FocusedNode = this;
				owner.OnStructureChanged();
				if (value) owner.RaiseAfterExpand(this); else owner.RaiseAfterCollapse(this);
			}
		}
		internal bool IsDescendantOf(TreeListNode node) { for (var p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true; return false; }
		internal int ColumnIndex(object column)
		{
			switch (column)
			{
				case TreeListColumn c: return c.AbsoluteIndex;
				case int i: return i;
				case string s: var col = owner?.Columns[s]; return col?.AbsoluteIndex ?? -1;
				default: return -1;
			}
		}
		public object GetValue(object column) { int i = ColumnIndex(column); return i >= 0 && i < values.Length ? values[i] : null; }
		public void SetValue(object column, object value)
		{
			int i = ColumnIndex(column);
			if (i < 0) return;
			if (i >= values.Length) Array.Resize(ref values, i + 1);
			values[i] = value;
			owner?.InvalidateNode(this);
		}
		public object this[object column] { get => GetValue(column); set => SetValue(column, value); }
		public string GetDisplayText(object column)
		{
			int i = ColumnIndex(column);
			var col = i >= 0 && owner != null && i < owner.Columns.Count ? owner.Columns[i] : null;
			var v = GetValue(column);
			if (col?.ColumnEdit != null) return col.ColumnEdit.GetDisplayText(v);
			return col != null ? col.Format.GetDisplayText(v) : v?.ToString() ?? "";
		}
		public bool HasAsParent(TreeListNode node) => IsDescendantOf(node);
		public void ExpandAll() { Expanded = true; foreach (var n in Nodes) n.ExpandAll(); }
		public void CollapseAll() { foreach (var n in Nodes) n.CollapseAll(); Expanded = false; }
		public TreeListNode FirstNode => Nodes.FirstNode;
		public TreeListNode LastNode => Nodes.LastNode;
		public TreeListNode NextNode { get { var o = Owner; int i = o?.IndexOf(this) ?? -1; return i >= 0 && i + 1 < o.Count ? o[i + 1] : null; } }
		public TreeListNode PrevNode { get { var o = Owner; int i = o?.IndexOf(this) ?? -1; return i > 0 ? o[i - 1] : null; } }
		public TreeListNode NextVisibleNode => owner?.NextVisible(this, 1);
		public TreeListNode PrevVisibleNode => owner?.NextVisible(this, -1);
		public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
		public void Remove() => owner?.DeleteNode(this);
	}

	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		readonly TreeList owner; readonly List<TreeListNode> list = new List<TreeListNode>();
		internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; ParentNode = parent; }
		public TreeListNode ParentNode { get; }
		public TreeList TreeList => owner;
		public int Count => list.Count;
		public TreeListNode this[int index] => list[index];
		public TreeListNode FirstNode => list.Count > 0 ? list[0] : null;
		public TreeListNode LastNode => list.Count > 0 ? list[list.Count - 1] : null;
		public int IndexOf(TreeListNode node) => list.IndexOf(node);
		public bool Contains(TreeListNode node) => list.Contains(node);
		public TreeListNode Add(object nodeData) => owner.AppendNode(nodeData, ParentNode);
		public TreeListNode Add(params object[] values) => owner.AppendNode(values, ParentNode);
		public void Remove(TreeListNode node) => owner.DeleteNode(node);
		public void Clear() { foreach (var n in list.ToArray()) owner.DeleteNode(n); }
		internal void AddNode(TreeListNode node) => list.Add(node);
		internal void InsertNode(int index, TreeListNode node) => list.Insert(Math.Max(0, Math.Min(index, list.Count)), node);
		internal bool RemoveNode(TreeListNode node) => list.Remove(node);
		internal void ClearList() => list.Clear();
		public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	public class TreeListNodesIterator
	{
		readonly TreeList owner;
		internal TreeListNodesIterator(TreeList owner) { this.owner = owner; }
		public void DoOperation(TreeListOperation operation) => DoOperation(operation, owner.Nodes);
		public void DoOperation(TreeListOperation operation, TreeListNodes nodes) => Walk(operation, nodes);
		public void DoOperation(Action<TreeListNode> action) => DoOperation(new ActionOperation(action));
		public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes) { foreach (var n in nodes.ToArray()) { if (!operation.CanContinueIteration(n)) return; operation.Execute(n); } }
		bool Walk(TreeListOperation op, TreeListNodes nodes)
		{
			foreach (var n in nodes.ToArray())
			{
				if (!op.CanContinueIteration(n)) return false;
				op.Execute(n);
				if (op.NeedsVisitChildren(n) && !Walk(op, n.Nodes)) return false;
			}
			return true;
		}
		class ActionOperation : TreeListOperation
		{
			readonly Action<TreeListNode> action;
			public ActionOperation(Action<TreeListNode> action) { this.action = action; }
			public override void Execute(TreeListNode node) => action(node);
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
	public abstract class TreeListOperation
	{
		public abstract void Execute(TreeListNode node);
		public virtual bool CanContinueIteration(TreeListNode node) => true;
		public virtual bool NeedsVisitChildren(TreeListNode node) => true;
		public virtual bool NeedsFullIteration => true;
		public virtual void FinalizeOperation() { }
	}
	public class TreeListOperationAccumulateNodes : TreeListOperation
	{
		public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
		public override void Execute(TreeListNode node) => Nodes.Add(node);
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	public class TreeListCellToolTipInfo
	{
		public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object obj) { Node = node; Column = column; Object = obj; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public object Object { get; }
		public override bool Equals(object o) => o is TreeListCellToolTipInfo t && t.Node == Node && t.Column == Column;
		public override int GetHashCode() => (Node?.Id ?? 0) * 31 + (Column?.AbsoluteIndex ?? 0);
	}
	public class TreeListViewInfo
	{
		internal TreeListViewInfo(TreeList owner) { Owner = owner; }
		public TreeList Owner { get; }
		public int RowHeight => Owner.RowHeightInternal;
		public ColumnsInfoCollection ColumnsInfo => new ColumnsInfoCollection(Owner);
		public TreeListAppearanceCollection PaintAppearance => Owner.Appearance;
	}
	public class ColumnsInfoCollection
	{
		readonly TreeList owner;
		internal ColumnsInfoCollection(TreeList owner) { this.owner = owner; }
		public CellInfo this[TreeListColumn column] => new CellInfo { Bounds = owner.ColumnBounds(column) };
	}
	public class CellInfo
	{
		public Rectangle Bounds { get; set; }
	}
}

namespace DevExpress.XtraTreeList
{
	using DevExpress.XtraTreeList.ViewInfo;

	public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, ColumnEdge, Indicator, Row, RowIndent, ColumnPanel, HScrollBar, VScrollBar, NodeCheckBox, Caption, FilterPanel, Band }
	public enum LineStyle { None, Percent50, Dark, Light, Wide, Large, Solid }
	public enum TreeListMenuType { Column, Footer, RowFooter, User, Node }

	public class TreeListHitInfo
	{
		public HitInfoType HitInfoType { get; internal set; } = HitInfoType.Empty;
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
		public Point MousePoint { get; internal set; }
		public bool InRow => Node != null;
		public bool InRowCell => HitInfoType == HitInfoType.Cell;
		public bool InColumn => HitInfoType == HitInfoType.Column;
		public bool InColumnPanel => HitInfoType == HitInfoType.Column || HitInfoType == HitInfoType.ColumnPanel;
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node) { Node = node; }
		public TreeListNode Node { get; }
	}
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);
	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
		public TreeListNode OldNode { get; }
	}
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
	public class BeforeFocusNodeEventArgs : CanFocusNodeEventArgs { public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(oldNode, node) { } }
	public class CanFocusNodeEventArgs : FocusedNodeChangedEventArgs { public CanFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(oldNode, node) { } public bool CanFocus { get; set; } = true; }
	public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
	public class BeforeExpandEventArgs : NodeEventArgs
	{
		public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
		public bool CanExpand { get; set; } = true;
	}
	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
	public class BeforeCollapseEventArgs : NodeEventArgs
	{
		public BeforeCollapseEventArgs(TreeListNode node) : base(node) { }
		public bool CanCollapse { get; set; } = true;
	}
	public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
	public class BeforeDragNodeEventArgs : NodeEventArgs
	{
		public BeforeDragNodeEventArgs(TreeListNode node) : base(node) { }
		public bool CanDrag { get; set; } = true;
	}
	public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);
	public class CellValueChangedEventArgs : NodeEventArgs
	{
		public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
		public TreeListColumn Column { get; }
		public object Value { get; set; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class CustomDrawEventArgs : EventArgs
	{
		public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
		public GraphicsCache Cache { get; }
		public Graphics Graphics => Cache.Graphics;
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public bool Handled { get; set; }
		public void DefaultDraw() { }
	}
	public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
	{
		public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string text) : base(cache, bounds, appearance) { Node = node; Column = column; CellText = text; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public string CellText { get; set; }
		public object CellValue => Node.GetValue(Column);
		public bool Focused { get; internal set; }
		public object EditViewInfo => null;
	}
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
	public class CustomDrawNodeButtonEventArgs : CustomDrawEventArgs
	{
		public CustomDrawNodeButtonEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node) : base(cache, bounds, appearance) { Node = node; }
		public TreeListNode Node { get; }
		public bool Expanded => Node.Expanded;
	}
	public delegate void CustomDrawNodeButtonEventHandler(object sender, CustomDrawNodeButtonEventArgs e);
	public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
		public TreeListColumn Column { get; }
		public AppearanceObject Appearance { get; }
	}
	public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
	public class GetCustomNodeCellEditEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node) : base(node) { Column = column; }
		public TreeListColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
	public class GetStateImageEventArgs : NodeEventArgs
	{
		public GetStateImageEventArgs(TreeListNode node) : base(node) { }
		public int NodeImageIndex { get; set; } = -1;
	}
	public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
	public class GetSelectImageEventArgs : GetStateImageEventArgs
	{
		public GetSelectImageEventArgs(TreeListNode node, bool focused) : base(node) { FocusedNode = focused; }
		public bool FocusedNode { get; }
	}
	public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
	public class CalcNodeHeightEventArgs : NodeEventArgs
	{
		public CalcNodeHeightEventArgs(TreeListNode node, int height) : base(node) { NodeHeight = height; }
		public int NodeHeight { get; set; }
	}
	public delegate void CalcNodeHeightEventHandler(object sender, CalcNodeHeightEventArgs e);
	public class PopupMenuShowingEventArgs : EventArgs
	{
		public Point Point { get; set; }
		public TreeListMenuType MenuType { get; set; }
		public Utils.Menu.DXPopupMenu Menu { get; set; }
		public bool Allow { get; set; } = true;
		public TreeListHitInfo HitInfo { get; set; }
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	public class TreeListAppearanceCollection
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject TreeLine { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
	}
	public class TreeListOptionsView
	{
		public bool ShowColumns { get; set; } = true;
		public bool ShowRoot { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowButtons { get; set; } = true;
		public bool ShowFocusedFrame { get; set; } = true;
		public DefaultBoolean ShowTreeLines { get; set; }
		public bool ShowCheckBoxes { get; set; }
		public LineStyle TreeLineStyle { get; set; }
		public bool ShowAutoFilterRow { get; set; }
		public bool ShowSummaryFooter { get; set; }
		public bool ShowPreview { get; set; }
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public bool AutoWidth { get; set; } = true;
		public bool ShowHierarchyIndentationLines2 { get; set; }
		public DefaultBoolean ShowHierarchyIndentationLines { get; set; }
		public bool ShowFilterPanelMode { get; set; }
		public bool FocusRectStyle { get; set; }
		public bool ShowRowFooterSummary { get; set; }
		public bool ShowBandsMode { get; set; }
	}
	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowExpandOnDblClick { get; set; } = true;
		public bool ImmediateEditor { get; set; } = true;
		public bool ShowEditorOnMouseUp { get; set; }
		public bool EnableFiltering { get; set; }
		public bool PopulateServiceColumns { get; set; }
		public bool AutoPopulateColumns { get; set; } = true;
		public bool AllowRecursiveNodeChecking { get; set; }
		public bool AllowIndeterminateCheckState { get; set; }
		public TreeListEditorShowMode EditorShowMode { get; set; }
		public bool AllowIncrementalSearch { get; set; }
		public bool ExpandNodeOnDrag { get; set; } = true;
		public bool CloseEditorOnLostFocus { get; set; } = true;
		public bool KeepSelectedOnClick { get; set; } = true;
		public bool SmartMouseHover { get; set; } = true;
		public bool ResizeNodes { get; set; } = true;
		public bool AutoChangeParent { get; set; } = true;
		public bool AllowCopyToClipboard { get; set; } = true;
		public DragNodesMode DragNodesMode { get; set; }
		public bool EnableMouseWheel2 { get; set; }
		public bool AutoSelectAllInEditor { get; set; } = true;
		public bool AutoNodeHeight { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowPixelScrolling2 { get; set; }
		public DefaultBoolean AllowPixelScrolling { get; set; }
	}
	public enum DragNodesMode { None, Standard, Advanced, Multiple, Single }
	public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
	public class TreeListOptionsDragAndDrop { public DragNodesMode DragNodesMode { get; set; } public bool AcceptOuterNodes { get; set; } }
	public class TreeListOptionsSelection
	{
		public bool MultiSelect { get; set; }
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool InvertSelection { get; set; }
		public bool UseIndicatorForSelection { get; set; }
		public bool SelectNodesOnRightClick { get; set; }
		public bool EnableAppearanceHideSelection { get; set; } = true;
	}
	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableNodeMenu { get; set; } = true;
		public bool ShowAutoFilterRowItem { get; set; }
		public bool ShowExpandCollapseItems { get; set; } = true;
	}
	public class TreeListOptionsLayout
	{
		public bool AddNewColumns { get; set; } = true;
		public bool RemoveOldColumns { get; set; } = true;
		public bool StoreAppearance { get; set; }
	}
	public class TreeListOptionsCustomization
	{
		public bool AllowFilter { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool ShowBandsInCustomizationForm { get; set; }
	}
	public class TreeListOptionsFind { public bool AllowFindPanel { get; set; } public bool AlwaysVisible { get; set; } }
	public class TreeListOptionsPrint { public bool PrintTree { get; set; } = true; }

	public class TreeListMultiSelection : IEnumerable<TreeListNode>
	{
		readonly TreeList owner; readonly List<TreeListNode> list = new List<TreeListNode>();
		internal TreeListMultiSelection(TreeList owner) { this.owner = owner; }
		public int Count => list.Count;
		public TreeListNode this[int index] => list[index];
		public bool Contains(TreeListNode node) => list.Contains(node);
		public void Add(TreeListNode node) { if (node == null || list.Contains(node)) return; list.Add(node); owner.OnSelectionChanged(); }
		public void Add(IEnumerable<TreeListNode> nodes) { foreach (var n in nodes) if (!list.Contains(n)) list.Add(n); owner.OnSelectionChanged(); }
		public void Remove(TreeListNode node) { if (list.Remove(node)) owner.OnSelectionChanged(); }
		public void Clear() { if (list.Count == 0) return; list.Clear(); owner.OnSelectionChanged(); }
		public void Set(TreeListNode node) { list.Clear(); if (node != null) list.Add(node); owner.OnSelectionChanged(); }
		public void SelectNode(TreeListNode node) => Add(node);
		public void UnselectNode(TreeListNode node) => Remove(node);
		internal void Drop(TreeListNode node) => list.Remove(node);
		public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	// Tree with columns: nodes are rows, indented by level, with expand buttons, images and cell text per column.
	public class TreeList : BaseControl
	{
		readonly VScrollBar vscroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
		readonly HScrollBar hscroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
		List<TreeListNode> visibleRows = new List<TreeListNode>();
		TreeListNode focused; int nextId; int updateLock; int topIndex; int hOffset; bool rowsDirty = true;
		BorderStyles borderStyle;
		const int Indent = 18;
		public TreeList()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
			Columns = new TreeListColumnCollection(this);
			Nodes = new TreeListNodes(this, null);
			Selection = new TreeListMultiSelection(this);
			NodesIterator = new TreeListNodesIterator(this);
			ViewInfo = new TreeListViewInfo(this);
			BackColor = SystemColors.Window;
			Controls.Add(vscroll);
			Controls.Add(hscroll);
			vscroll.Scroll += (s, e) => { topIndex = vscroll.Value; Invalidate(); };
			vscroll.ValueChanged += (s, e) => { topIndex = vscroll.Value; Invalidate(); };
			hscroll.ValueChanged += (s, e) => { hOffset = hscroll.Value; Invalidate(); };
			Appearance.Row.Changed += (s, e) => { if (Appearance.Row.Font != null) Font = Appearance.Row.Font; };
		}
		public TreeListColumnCollection Columns { get; }
		public TreeListNodes Nodes { get; }
		public TreeListMultiSelection Selection { get; }
		public TreeListNodesIterator NodesIterator { get; }
		public TreeListViewInfo ViewInfo { get; }
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
		public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
		public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
		public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
		public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
		public int LeftCoord { get => hOffset; set { hOffset = Math.Max(0, value); if (hscroll.Visible) hscroll.Value = Math.Min(hscroll.Maximum, hOffset); Invalidate(); } }
		internal Rectangle ColumnBounds(TreeListColumn c) { foreach (var (col, x, w) in Layout_()) if (col == c) return new Rectangle(x + hOffset, BorderW, w, HeaderHeight); return Rectangle.Empty; }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public object SelectImageList { get; set; }
		public object StateImageList { get; set; }
		public object ColumnsImageList { get; set; }
		public string KeyFieldName { get; set; }
		public string ParentFieldName { get; set; }
		public string ImageIndexFieldName { get; set; }
		public object RootValue { get; set; }
		public object DataSource { get; set; }
		public LineStyle TreeLineStyle { get; set; }
		public int RowHeight { get; set; } = -1;
		public int TreeLevelWidth { get; set; } = Indent;
		public int ColumnPanelRowHeight { get; set; } = -1;
		public int FixedLineWidth { get; set; }
		public ScrollVisibility HorzScrollVisibility { get; set; }
		public ScrollVisibility VertScrollVisibility { get; set; }
		public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }
		public bool IsLoading => updateLock > 0;
		public TreeListColumn FocusedColumn { get; set; }
		public object MenuManager { get; set; }
		public bool Editable => OptionsBehavior.Editable;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event BeforeFocusNodeEventHandler BeforeFocusNode;
		public event BeforeExpandEventHandler BeforeExpand;
		public event NodeEventHandler AfterExpand;
		public event BeforeCollapseEventHandler BeforeCollapse;
		public event NodeEventHandler AfterCollapse;
		public event NodeEventHandler NodeChanged2;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event CustomDrawNodeButtonEventHandler CustomDrawNodeButton;
		public event CellValueChangedEventHandler CellValueChanged;
		public event CellValueChangedEventHandler CellValueChanging;
		public event BeforeDragNodeEventHandler BeforeDragNode;
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
		public event GetStateImageEventHandler GetStateImage;
		public event GetSelectImageEventHandler GetSelectImage;
		public event CalcNodeHeightEventHandler CalcNodeHeight;
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event EventHandler SelectionChanged;
		public event CancelEventHandler ShowingEditor;
		public event EventHandler ShownEditor;
		public event EventHandler HiddenEditor;
		public event EventHandler Load2;

		internal int RowHeightInternal => RowHeight > 0 ? RowHeight : Math.Max(18, Font.Height + 4);
		int HeaderHeight => OptionsView.ShowColumns ? (ColumnPanelRowHeight > 0 ? ColumnPanelRowHeight : Font.Height + 8) : 0;
		int IndicatorWidth => OptionsView.ShowIndicator ? 12 : 0;
		int BorderW => borderStyle == BorderStyles.NoBorder ? 0 : 1;
		int RowsTop => BorderW + HeaderHeight;
		int VisibleRowCapacity => Math.Max(1, (ClientSize.Height - RowsTop - BorderW - (hscroll.Visible ? hscroll.Height : 0)) / RowHeightInternal);
		List<TreeListColumn> ShownColumns => Columns.Where(c => c.Visible).OrderBy(c => c.Order).ToList();

		public override void BeginInit() => updateLock++;
		public override void EndInit() { if (updateLock > 0) updateLock--; OnStructureChanged(); }
		public void BeginUpdate() => updateLock++;
		public void EndUpdate() { if (updateLock > 0) updateLock--; OnStructureChanged(); }
		public void BeginUnboundLoad() => updateLock++;
		public void EndUnboundLoad() { if (updateLock > 0) updateLock--; OnStructureChanged(); }
		public void LockReloadNodes() => updateLock++;
		public void UnlockReloadNodes() => EndUpdate();
		public void BeginSort() { }
		public void EndSort() { }
		public void ForceInitialize() => OnStructureChanged();
		public void LayoutChanged() => OnStructureChanged();
		public void RefreshDataSource() => OnStructureChanged();
		public void RefreshNode(TreeListNode node) => Invalidate();
		public void InvalidateNode(TreeListNode node) { if (updateLock == 0) Invalidate(); }
		public void InvalidateNodes() => Invalidate();
		public void PostEditor() { }
		public void CloseEditor() { }
		public void ShowEditor() { }
		public void HideEditor() { }
		public void CancelCurrentEdit() { }
		internal void OnColumnsChanged() { foreach (var n in AllNodes()) if (n.values.Length < Columns.Count) Array.Resize(ref n.values, Columns.Count); OnStructureChanged(); }
		internal void OnStructureChanged() { rowsDirty = true; if (updateLock == 0) { UpdateRows(); Invalidate(); } }
		internal void OnSelectionChanged() { SelectionChanged?.Invoke(this, EventArgs.Empty); Invalidate(); }

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
		public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId), null);
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
		{
			var node = new TreeListNode(this, parentNode, nextId++) { Tag = tag };
			if (nodeData is object[] values) { if (node.values.Length < values.Length) node.values = new object[values.Length]; Array.Copy(values, node.values, values.Length); }
			else if (nodeData != null && Columns.Count > 0 && !(nodeData is DBNull)) node.values[0] = nodeData;
			(parentNode?.Nodes ?? Nodes).AddNode(node);
			OnStructureChanged();
			if (focused == null && updateLock == 0 && parentNode == null && Nodes.Count == 1) FocusedNode = node;
			return node;
		}
		public void DeleteNode(TreeListNode node)
		{
			if (node == null) return;
			var owner = node.ParentNode?.Nodes ?? Nodes;
			bool focusedInside = focused != null && (focused == node || focused.IsDescendantOf(node));
			var next = focusedInside ? (node.NextNode ?? node.PrevNode ?? node.ParentNode) : null;
			owner.RemoveNode(node);
			Selection.Drop(node);
			foreach (var n in Walk(node.Nodes)) Selection.Drop(n);
			if (focusedInside) SetFocused(next);
			OnStructureChanged();
		}
		public void ClearNodes()
		{
			Nodes.ClearList();
			Selection.Clear();
			topIndex = 0;
			SetFocused(null);
			OnStructureChanged();
		}
		public void MoveNode(TreeListNode node, TreeListNode destinationNode) => MoveNode(node, destinationNode, false);
		public void MoveNode(TreeListNode node, TreeListNode destinationNode, bool modifySource)
		{
			(node.ParentNode?.Nodes ?? Nodes).RemoveNode(node);
			node.ParentNode = destinationNode;
			(destinationNode?.Nodes ?? Nodes).AddNode(node);
			OnStructureChanged();
		}
		public void SetNodeIndex(TreeListNode node, int index)
		{
			var owner = node.ParentNode?.Nodes ?? Nodes;
			owner.RemoveNode(node);
			owner.InsertNode(index, node);
			OnStructureChanged();
		}
		public int GetNodeIndex(TreeListNode node) => (node.ParentNode?.Nodes ?? Nodes).IndexOf(node);
		public void SetParentNode(TreeListNode node, TreeListNode parent) => MoveNode(node, parent);
		public TreeListNode GetParentNode(TreeListNode node) => node?.ParentNode;
		public TreeListNode FindNodeByID(int id) => AllNodes().FirstOrDefault(n => n.Id == id);
		public TreeListNode FindNodeByFieldValue(string fieldName, object value) => AllNodes().FirstOrDefault(n => Equals(n.GetValue(fieldName), value));
		public TreeListNode FindNodeByKeyID(object key) => null;
		public List<TreeListNode> GetNodeList() => AllNodes().ToList();
		public TreeListNode GetNodeByVisibleIndex(int index) { UpdateRows(); return index >= 0 && index < visibleRows.Count ? visibleRows[index] : null; }
		public int GetVisibleIndexByNode(TreeListNode node) { UpdateRows(); return visibleRows.IndexOf(node); }
		public IEnumerable<TreeListNode> AllNodes() => Walk(Nodes);
		static IEnumerable<TreeListNode> Walk(TreeListNodes nodes) { foreach (var n in nodes.ToArray()) { yield return n; foreach (var c in Walk(n.Nodes)) yield return c; } }
		public void ExpandAll() { BeginUpdate(); foreach (var n in AllNodes().ToList()) n.Expanded = true; EndUpdate(); }
		public void CollapseAll() { BeginUpdate(); foreach (var n in AllNodes().ToList()) n.Expanded = false; EndUpdate(); }
		public void ExpandToLevel(int level) { BeginUpdate(); foreach (var n in AllNodes().ToList()) n.Expanded = n.Level < level; EndUpdate(); }
		public void MoveFirst() => FocusedNode = Nodes.FirstNode;
		public void MoveLast() { UpdateRows(); FocusedNode = visibleRows.LastOrDefault(); }
		public void MakeNodeVisible(TreeListNode node)
		{
			if (node == null) return;
			for (var p = node.ParentNode; p != null; p = p.ParentNode) if (!p.Expanded) p.Expanded = true;
			UpdateRows();
			int i = visibleRows.IndexOf(node);
			if (i < 0) return;
			if (i < topIndex) topIndex = i;
			else if (i >= topIndex + VisibleRowCapacity) topIndex = i - VisibleRowCapacity + 1;
			SyncScroll();
			Invalidate();
		}
		public int TopVisibleNodeIndex { get => topIndex; set { topIndex = Math.Max(0, value); SyncScroll(); Invalidate(); } }
		public void BestFitColumns(bool applyAutoWidth) => BestFitColumns();
		public void BestFitColumns() { foreach (var c in ShownColumns) BestFit(c); }
		internal void BestFit(TreeListColumn c)
		{
			int w = TextRenderer.MeasureText(c.Caption ?? "", Font).Width + 12;
			foreach (var n in AllNodes()) w = Math.Max(w, TextRenderer.MeasureText(n.GetDisplayText(c), Font).Width + 12 + (IsFirst(c) ? (n.Level + 1) * TreeLevelWidth + 20 : 0));
			c.Width = w;
		}
		bool IsFirst(TreeListColumn c) => ShownColumns.FirstOrDefault() == c;

		public TreeListNode FocusedNode { get => focused; set => SetFocused(value); }
		public void SetFocusedNode(TreeListNode node) => SetFocused(node);
		void SetFocused(TreeListNode node)
		{
			if (node == focused) return;
			var before = new BeforeFocusNodeEventArgs(focused, node);
			BeforeFocusNode?.Invoke(this, before);
			if (!before.CanFocus) return;
			var old = focused;
			focused = node;
			if (!OptionsSelection.MultiSelect || (ModifierKeys & (Keys.Control | Keys.Shift)) == 0) Selection.Set(node);
			else Selection.Add(node);
			if (node != null) MakeNodeVisible(node);
			Invalidate();
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
		}
		internal bool RaiseBeforeExpand(TreeListNode n) { var e = new BeforeExpandEventArgs(n); BeforeExpand?.Invoke(this, e); return e.CanExpand; }
		internal bool RaiseBeforeCollapse(TreeListNode n) { var e = new BeforeCollapseEventArgs(n); BeforeCollapse?.Invoke(this, e); return e.CanCollapse; }
		internal void RaiseAfterExpand(TreeListNode n) => AfterExpand?.Invoke(this, new NodeEventArgs(n));
		internal void RaiseAfterCollapse(TreeListNode n) => AfterCollapse?.Invoke(this, new NodeEventArgs(n));
		internal TreeListNode NextVisible(TreeListNode node, int step) { UpdateRows(); int i = visibleRows.IndexOf(node) + step; return i >= 0 && i < visibleRows.Count ? visibleRows[i] : null; }

		void UpdateRows()
		{
			if (!rowsDirty) return;
			rowsDirty = false;
			var rows = new List<TreeListNode>();
			void Add(TreeListNodes nodes) { foreach (var n in nodes) { if (!n.Visible) continue; rows.Add(n); if (n.Expanded) Add(n.Nodes); } }
			Add(Nodes);
			visibleRows = rows;
			SyncScroll();
		}
		void SyncScroll()
		{
			int cap = VisibleRowCapacity;
			int max = Math.Max(0, visibleRows.Count - cap);
			topIndex = Math.Max(0, Math.Min(topIndex, max));
			bool need = visibleRows.Count > cap && VertScrollVisibility != ScrollVisibility.Never;
			vscroll.Visible = need;
			if (need) { vscroll.Minimum = 0; vscroll.LargeChange = cap; vscroll.Maximum = visibleRows.Count - 1; vscroll.SmallChange = 1; if (vscroll.Value != topIndex) vscroll.Value = topIndex; }
			int total = IndicatorWidth + ShownColumns.Sum(c => c.Width);
			int avail = ClientSize.Width - (need ? vscroll.Width : 0) - 2 * BorderW;
			bool hneed = !OptionsView.AutoWidth && total > avail;
			hscroll.Visible = hneed;
			if (hneed) { hscroll.Maximum = total; hscroll.LargeChange = Math.Max(1, avail); } else hOffset = 0;
		}
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); rowsDirty = true; UpdateRows(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); rowsDirty = true; UpdateRows(); Invalidate(); }

		// Column layout: x and width of each shown column (AutoWidth stretches them to the client width).
		List<(TreeListColumn col, int x, int w)> Layout_()
		{
			var cols = ShownColumns;
			var result = new List<(TreeListColumn, int, int)>();
			int left = BorderW + IndicatorWidth - hOffset;
			int avail = ClientSize.Width - 2 * BorderW - IndicatorWidth - (vscroll.Visible ? vscroll.Width : 0);
			int total = cols.Sum(c => c.Width);
			int x = left;
			for (int i = 0; i < cols.Count; i++)
			{
				int w = cols[i].Width;
				if (OptionsView.AutoWidth && total > 0) w = i == cols.Count - 1 ? Math.Max(10, left + avail - x) : Math.Max(cols[i].MinWidth, cols[i].Width * avail / total);
				result.Add((cols[i], x, w));
				x += w;
			}
			return result;
		}
		int NodeIndent(TreeListNode n) => (n.Level + (OptionsView.ShowRoot ? 1 : 0)) * TreeLevelWidth;
		Image SelectImage(TreeListNode n)
		{
			int index = n == focused && n.SelectImageIndex >= 0 ? n.SelectImageIndex : n.ImageIndex;
			if (GetSelectImage != null) { var e = new GetSelectImageEventArgs(n, n == focused) { NodeImageIndex = index }; GetSelectImage(this, e); index = e.NodeImageIndex; }
			return ImageCollection.Get(SelectImageList, index);
		}
		Image StateImage(TreeListNode n)
		{
			int index = n.StateImageIndex;
			if (GetStateImage != null) { var e = new GetStateImageEventArgs(n) { NodeImageIndex = index }; GetStateImage(this, e); index = e.NodeImageIndex; }
			return ImageCollection.Get(StateImageList, index);
		}
		RepositoryItem EditorFor(TreeListNode n, TreeListColumn c)
		{
			var item = c.ColumnEdit;
			if (CustomNodeCellEdit != null) { var e = new GetCustomNodeCellEditEventArgs(c, n) { RepositoryItem = item }; CustomNodeCellEdit(this, e); item = e.RepositoryItem; }
			return item;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			UpdateRows();
			var g = pe.Graphics;
			using (var cache = new GraphicsCache(g))
			{
				var cols = Layout_();
				int rh = RowHeightInternal;
				int right = ClientSize.Width - BorderW - (vscroll.Visible ? vscroll.Width : 0);
				if (OptionsView.ShowColumns)
				{
					var hr = new Rectangle(BorderW, BorderW, right - BorderW, HeaderHeight);
					g.FillRectangle(SystemBrushes.Control, hr);
					var hf = Appearance.HeaderPanel.Font ?? Font;
					foreach (var (col, x, w) in cols)
					{
						var r = new Rectangle(x, BorderW, w, HeaderHeight);
						ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
						var to = col.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default ? col.AppearanceHeader.TextOptions : Appearance.HeaderPanel.TextOptions;
						var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | (to.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : to.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
						TextRenderer.DrawText(g, col.Caption, col.AppearanceHeader.Font ?? hf, new Rectangle(r.X + 4, r.Y, r.Width - 8, r.Height), SystemColors.ControlText, flags);
					}
				}
				g.SetClip(new Rectangle(BorderW, RowsTop, right - BorderW, ClientSize.Height - RowsTop - BorderW));
				int y = RowsTop;
				for (int i = topIndex; i < visibleRows.Count && y < ClientSize.Height; i++, y += rh)
				{
					var n = visibleRows[i];
					bool sel = Selection.Contains(n) || n == focused;
					bool hasFocus = ContainsFocus;
					Color back = sel ? (hasFocus ? SystemColors.Highlight : SystemColors.ControlLight) : (Appearance.Row.BackColor.IsEmpty ? BackColor : Appearance.Row.BackColor);
					Color fore = sel && hasFocus ? SystemColors.HighlightText : (Appearance.Row.ForeColor.IsEmpty ? ForeColor : Appearance.Row.ForeColor);
					if (!sel && !Appearance.FocusedRow.BackColor.IsEmpty && n == focused) back = Appearance.FocusedRow.BackColor;
					foreach (var (col, x, w) in cols)
					{
						bool first = col == cols[0].col;
						int indent = first ? NodeIndent(n) : 0;
						int cx = x;
						if (first) g.FillRectangle(cache.GetSolidBrush(back), new Rectangle(x, y, w, rh));
						if (first)
						{
							if (OptionsView.ShowButtons && n.HasChildren && (OptionsView.ShowRoot || n.Level > 0))
							{
								var br = new Rectangle(x + indent - TreeLevelWidth + (TreeLevelWidth - 9) / 2, y + (rh - 9) / 2, 9, 9);
								var be = new CustomDrawNodeButtonEventArgs(cache, br, new AppearanceObject(), n);
								CustomDrawNodeButton?.Invoke(this, be);
								if (!be.Handled)
								{
									g.FillRectangle(SystemBrushes.Window, br);
									g.DrawRectangle(SystemPens.ControlDark, br);
									g.DrawLine(SystemPens.ControlText, br.Left + 2, br.Top + 4, br.Right - 2, br.Top + 4);
									if (!n.Expanded) g.DrawLine(SystemPens.ControlText, br.Left + 4, br.Top + 2, br.Left + 4, br.Bottom - 2);
								}
							}
							cx = x + indent;
							if (OptionsView.ShowCheckBoxes) { ControlPaint.DrawCheckBox(g, new Rectangle(cx + 1, y + (rh - 13) / 2, 13, 13), n.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat); cx += 16; }
							var st = StateImage(n); if (st != null) { g.DrawImage(st, cx, y + (rh - st.Height) / 2, st.Width, st.Height); cx += st.Width + 2; }
							var im = SelectImage(n); if (im != null) { g.DrawImage(im, cx, y + (rh - Math.Min(im.Height, rh)) / 2, Math.Min(im.Width, rh), Math.Min(im.Height, rh)); cx += Math.Min(im.Width, rh) + 3; }
						}
						var cell = new Rectangle(cx, y, Math.Max(0, x + w - cx), rh);
						var app = new AppearanceObject();
						app.Font = col.AppearanceCell.Font ?? Appearance.Row.Font ?? Font;
						app.ForeColor = !col.AppearanceCell.ForeColor.IsEmpty && !sel ? col.AppearanceCell.ForeColor : fore;
						app.BackColor = back;
						app.TextOptions.HAlignment = col.AppearanceCell.TextOptions.HAlignment;
						app.TextOptions.VAlignment = VertAlignment.Center;
						NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(col, n, app));
						g.FillRectangle(cache.GetSolidBrush(app.BackColor), cell);
						var editor = EditorFor(n, col);
						string text = editor is BaseRepositoryItemCheckEdit ? "" : n.GetDisplayText(col);
						var de = new CustomDrawNodeCellEventArgs(cache, cell, app, n, col, text) { Focused = n == focused };
						CustomDrawNodeCell?.Invoke(this, de);
						if (!de.Handled)
						{
							if (editor is BaseRepositoryItemCheckEdit ce)
							{
								var v = n.GetValue(col);
								bool on = Equals(v, ce.ValueChecked) || v is bool b && b;
								ControlPaint.DrawCheckBox(g, new Rectangle(cell.X + (cell.Width - 13) / 2, y + (rh - 13) / 2, 13, 13), (on ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
							}
							else
							{
								var to = app.TextOptions;
								var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | (to.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : to.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
								TextRenderer.DrawText(g, de.CellText, app.Font, new Rectangle(cell.X + 2, cell.Y, cell.Width - 4, cell.Height), app.ForeColor, flags);
							}
						}
						if (OptionsView.ShowVertLines && cols.Count > 1) g.DrawLine(SystemPens.ControlLight, x + w - 1, y, x + w - 1, y + rh - 1);
					}
					if (OptionsView.ShowHorzLines && cols.Count > 1) g.DrawLine(SystemPens.ControlLight, BorderW, y + rh - 1, right, y + rh - 1);
					if (OptionsView.ShowIndicator && n == focused) TextRenderer.DrawText(g, "▸", Font, new Rectangle(BorderW, y, IndicatorWidth, rh), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
				}
				g.ResetClip();
				if (borderStyle != BorderStyles.NoBorder) g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			}
		}

		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			UpdateRows();
			var hi = new TreeListHitInfo { MousePoint = pt };
			var cols = Layout_();
			if (pt.Y < RowsTop)
			{
				hi.HitInfoType = OptionsView.ShowColumns ? HitInfoType.ColumnPanel : HitInfoType.None;
				foreach (var (col, x, w) in cols) if (pt.X >= x && pt.X < x + w) { hi.Column = col; hi.HitInfoType = HitInfoType.Column; }
				return hi;
			}
			int i = topIndex + (pt.Y - RowsTop) / RowHeightInternal;
			if (pt.Y < RowsTop || i < 0 || i >= visibleRows.Count) return hi;
			var n = visibleRows[i];
			hi.Node = n;
			hi.HitInfoType = HitInfoType.Row;
			if (pt.X < BorderW + IndicatorWidth) { hi.HitInfoType = HitInfoType.Indicator; return hi; }
			foreach (var (col, x, w) in cols)
			{
				if (pt.X < x || pt.X >= x + w) continue;
				hi.Column = col;
				if (col == cols[0].col)
				{
					int indent = x + NodeIndent(n);
					if (pt.X < indent - TreeLevelWidth) { hi.HitInfoType = HitInfoType.RowIndent; return hi; }
					if (pt.X < indent) { hi.HitInfoType = n.HasChildren ? HitInfoType.Button : HitInfoType.RowIndent; return hi; }
					int cx = indent;
					if (OptionsView.ShowCheckBoxes) { if (pt.X < cx + 16) { hi.HitInfoType = HitInfoType.NodeCheckBox; return hi; } cx += 16; }
					var st = StateImage(n); if (st != null) { if (pt.X < cx + st.Width + 2) { hi.HitInfoType = HitInfoType.StateImage; return hi; } cx += st.Width + 2; }
					var im = SelectImage(n); if (im != null) { if (pt.X < cx + Math.Min(im.Width, RowHeightInternal) + 3) { hi.HitInfoType = HitInfoType.SelectImage; return hi; } }
				}
				hi.HitInfoType = HitInfoType.Cell;
				return hi;
			}
			return hi;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			var hi = CalcHitInfo(e.Location);
			if (hi.Node != null && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right && OptionsSelection.SelectNodesOnRightClick || e.Button == MouseButtons.Right))
			{
				if (hi.HitInfoType == HitInfoType.Button && e.Button == MouseButtons.Left) hi.Node.Expanded = !hi.Node.Expanded;
				else
				{
					FocusedNode = hi.Node;
					if (hi.Column != null && hi.Column.OptionsColumn.AllowFocus) FocusedColumn = hi.Column;
					if (e.Button == MouseButtons.Left && hi.HitInfoType == HitInfoType.NodeCheckBox) { hi.Node.Checked = !hi.Node.Checked; }
					else if (e.Button == MouseButtons.Left && hi.HitInfoType == HitInfoType.Cell) TryToggleCell(hi.Node, hi.Column);
				}
			}
			base.OnMouseDown(e);
		}
		void TryToggleCell(TreeListNode n, TreeListColumn c)
		{
			if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return;
			if (!(EditorFor(n, c) is BaseRepositoryItemCheckEdit ce) || ce.ReadOnly) return;
			var cancel = new CancelEventArgs(); ShowingEditor?.Invoke(this, cancel); if (cancel.Cancel) return;
			var v = n.GetValue(c);
			bool on = Equals(v, ce.ValueChecked) || v is bool b && b;
			object nv = on ? ce.ValueUnchecked : ce.ValueChecked;
			CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(c, n, nv));
			n.SetValue(c, nv);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(c, n, nv));
			ce.RaiseEditValueChanged(this);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Right) return;
			var hi = CalcHitInfo(e.Location);
			if (PopupMenuShowing != null)
			{
				var args = new PopupMenuShowingEventArgs { Point = e.Location, HitInfo = hi, MenuType = hi.InColumnPanel ? TreeListMenuType.Column : hi.Node != null ? TreeListMenuType.Node : TreeListMenuType.User, Menu = new Utils.Menu.DXPopupMenu() };
				PopupMenuShowing(this, args);
				if (args.Allow && args.Menu.Items.Count > 0) args.Menu.Show(this, e.Location);
			}
		}
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			var hi = CalcHitInfo(e.Location);
			if (hi.Node != null && hi.HitInfoType != HitInfoType.Button && OptionsBehavior.AllowExpandOnDblClick && e.Button == MouseButtons.Left && hi.Node.HasChildren) hi.Node.Expanded = !hi.Node.Expanded;
			base.OnMouseDoubleClick(e);
		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			TopVisibleNodeIndex = topIndex - Math.Sign(e.Delta) * 3;
		}
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode) { case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: return true; }
			return base.IsInputKey(keyData);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			UpdateRows();
			int i = focused == null ? -1 : visibleRows.IndexOf(focused);
			TreeListNode target = null;
			switch (e.KeyCode)
			{
				case Keys.Up: target = i > 0 ? visibleRows[i - 1] : null; break;
				case Keys.Down: target = i + 1 < visibleRows.Count ? visibleRows[i + 1] : null; break;
				case Keys.Home: target = visibleRows.FirstOrDefault(); break;
				case Keys.End: target = visibleRows.LastOrDefault(); break;
				case Keys.PageUp: target = visibleRows.Count > 0 ? visibleRows[Math.Max(0, i - VisibleRowCapacity)] : null; break;
				case Keys.PageDown: target = visibleRows.Count > 0 ? visibleRows[Math.Min(visibleRows.Count - 1, i + VisibleRowCapacity)] : null; break;
				case Keys.Right: case Keys.Add: if (focused != null) { if (focused.HasChildren && !focused.Expanded) focused.Expanded = true; else if (focused.Nodes.Count > 0) target = focused.Nodes[0]; } break;
				case Keys.Left: case Keys.Subtract: if (focused != null) { if (focused.Expanded) focused.Expanded = false; else target = focused.ParentNode; } break;
				case Keys.Space: if (focused != null && FocusedColumn != null) TryToggleCell(focused, FocusedColumn); break;
				default: return;
			}
			if (target != null) FocusedNode = target;
			e.Handled = true;
		}
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
		public void StartDrag() { if (focused != null) { var e = new BeforeDragNodeEventArgs(focused); BeforeDragNode?.Invoke(this, e); } }
	}
	public enum ScrollVisibility { Auto, Always, Never }
}
