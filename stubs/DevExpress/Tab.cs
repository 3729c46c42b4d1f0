// Stand-in for DevExpress (DevExpress.XtraTab), written from the callers; built on TabControl/TabPage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
	public enum TabHeaderLocation { Top, Bottom, Left, Right }
	public enum TabOrientation { Default, Horizontal, Vertical }
	public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }
	[Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
	public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader, InActiveTabPageHeaderAndOnMouseHover, InAllTabPagesAndTabControlHeaderAndOnMouseHover }
	public enum TabPageImagePosition { Near, Far, Center, None }

	public class PageAppearance
	{
		public AppearanceObject Header { get; } = new AppearanceObject();
		public AppearanceObject HeaderActive { get; } = new AppearanceObject();
		public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
		public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
		public AppearanceObject PageClient { get; } = new AppearanceObject();
	}

	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
		public XtraTabPage PrevPage { get; }
		public XtraTabPage Page { get; }
	}
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
	public class TabPageChangingEventArgs : TabPageChangedEventArgs
	{
		public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
		public bool Cancel { get; set; }
	}
	public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

	public class ClosePageButtonEventArgs : EventArgs
	{
		public ClosePageButtonEventArgs(object prevPage, object page) { PrevPage = prevPage; Page = page; }
		public object Page { get; }
		public object PrevPage { get; }
	}

	public class XtraTabPage : TabPage
	{
		bool pageVisible = true;
		public XtraTabPage() { UseVisualStyleBackColor = true; Appearance.PageClient.Changed += (s, e) => Appearance.PageClient.ApplyTo(this); }
		public XtraTabPage(string text) : this() { Text = text; }
		public PageAppearance Appearance { get; } = new PageAppearance();
		public XtraTabControl TabControl => Parent as XtraTabControl ?? owner;
		internal XtraTabControl owner;
		public bool PageVisible { get => pageVisible; set { if (pageVisible == value) return; pageVisible = value; TabControl?.TabPages.Sync(); } }
		public bool PageEnabled { get => Enabled; set => Enabled = value; }
		public DefaultBoolean ShowCloseButton { get; set; }
		public int TabPageWidth { get; set; }
		public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
		public Image Image { get; set; }
		public new int ImageIndex { get => base.ImageIndex; set => base.ImageIndex = value; }
		public object SuperTip { get; set; }
	}

	// The pages in order, visible or not; the TabControl shows the visible ones.
	public class XtraTabPageCollection : CollectionBase, IEnumerable<XtraTabPage>
	{
		readonly XtraTabControl owner;
		List<XtraTabPage> pages => InnerList.Cast<XtraTabPage>().ToList();
		internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
		public XtraTabPage this[int index] => (XtraTabPage)InnerList[index];
		public XtraTabPage Add() => Add("");
		public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
		public void Add(XtraTabPage page) { Insert(pages.Count, page); }
		public void AddRange(XtraTabPage[] items) { foreach (var p in items) Add(p); }
		public void Insert(int index, XtraTabPage page) { if (InnerList.Contains(page)) return; page.owner = owner; InnerList.Insert(Math.Min(index, InnerList.Count), page); Sync(); }
		public void Remove(XtraTabPage page) { if (InnerList.Contains(page)) { InnerList.Remove(page); page.owner = null; Sync(); } }
		protected override void OnClearComplete() => Sync();
		protected override void OnRemoveComplete(int index, object value) => Sync();
		public bool Contains(XtraTabPage page) => InnerList.Contains(page);
		public int IndexOf(XtraTabPage page) => InnerList.IndexOf(page);
		public void Move(int newIndex, XtraTabPage page) { InnerList.Remove(page); InnerList.Insert(Math.Min(newIndex, InnerList.Count), page); Sync(); }
		IEnumerator<XtraTabPage> IEnumerable<XtraTabPage>.GetEnumerator() => pages.GetEnumerator();
		internal void Adopt(XtraTabPage page) { if (!InnerList.Contains(page)) { page.owner = owner; InnerList.Add(page); } }
		internal void Sync()
		{
			var shown = pages.Where(p => p.PageVisible).ToList();
			var current = owner.BaseTabPages.Cast<TabPage>().ToList();
			if (shown.SequenceEqual(current)) return;
			var selected = owner.SelectedTab;
			owner.syncing = true;
			try
			{
				foreach (var p in current) if (!shown.Contains(p)) owner.BaseTabPages.Remove(p);
				for (int i = 0; i < shown.Count; i++)
				{
					int at = owner.BaseTabPages.IndexOf(shown[i]);
					if (at == i) continue;
					if (at >= 0) owner.BaseTabPages.Remove(shown[i]);
					owner.BaseTabPages.Insert(i, shown[i]);
				}
				if (selected != null && shown.Contains(selected)) owner.SelectedTab = selected;
			}
			finally { owner.syncing = false; }
			owner.CheckSelection();
		}
	}

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		internal bool syncing;
		XtraTabPage last; DefaultBoolean showHeader = DefaultBoolean.Default; TabHeaderLocation headerLocation;
		ClosePageButtonShowMode closeMode; readonly List<Button> headerButtons = new List<Button>();
		public XtraTabControl()
		{
			TabPages = new XtraTabPageCollection(this);
			CustomHeaderButtons = new CustomHeaderButtonCollection(LayoutHeaderButtons);
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
			AppearancePage.Header.Changed += (s, e) => { if (AppearancePage.Header.Font != null) Font = AppearancePage.Header.Font; };
		}
		internal TabPageCollection BaseTabPages => base.TabPages;
		public new XtraTabPageCollection TabPages { get; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public PageAppearance AppearancePage { get; } = new PageAppearance();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public BorderStyles BorderStyle { get; set; }
		public BorderStyles BorderStylePage { get; set; }
		public string PaintStyleName { get; set; }
		public bool ShowHeaderFocus2 { get; set; }
		public DefaultBoolean ShowHeaderFocus { get; set; }
		public DefaultBoolean HeaderAutoFill { get; set; }
		public TabButtons HeaderButtons { get; set; }
		public TabButtonShowMode HeaderButtonsShowMode { get; set; }
		public TabOrientation HeaderOrientation { get; set; }
		public TabPageImagePosition PageImagePosition { get; set; }
		public DefaultBoolean ShowToolTips { get => ShowToolTips2 ? DefaultBoolean.True : DefaultBoolean.False; set => ShowToolTips2 = value != DefaultBoolean.False; }
		bool ShowToolTips2 { get => base.ShowToolTips; set => base.ShowToolTips = value; }
		public new DefaultBoolean Multiline { get => base.Multiline ? DefaultBoolean.True : DefaultBoolean.False; set => base.Multiline = value == DefaultBoolean.True; }
		public DefaultBoolean MultiLine { get => Multiline; set => Multiline = value; }
		public object Images { get => ImageList; set => ImageList = value as ImageList ?? (value as ImageCollection)?.ImageList; }
		public CustomHeaderButtonCollection CustomHeaderButtons { get; }
		public event TabPageChangedEventHandler SelectedPageChanged;
		public event TabPageChangingEventHandler SelectedPageChanging;
		public event EventHandler CloseButtonClick;
		public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;
		public event EventHandler HeaderButtonClick;
		public void BeginInit() { }
		public void EndInit() { }
		public void BeginUpdate() => SuspendLayout();
		public void EndUpdate() => ResumeLayout();
		public XtraTabPage SelectedTabPage
		{
			get => SelectedTab as XtraTabPage;
			set { if (value != null && !TabPages.Contains(value)) TabPages.Add(value); if (value != null && !value.PageVisible) return; SelectedTab = value; }
		}
		public int SelectedTabPageIndex
		{
			get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
			set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
		}
		public DefaultBoolean ShowTabHeader { get => showHeader; set { showHeader = value; ApplyHeader(); } }
		public TabHeaderLocation HeaderLocation
		{
			get => headerLocation;
			set { headerLocation = value; Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top; }
		}
		public ClosePageButtonShowMode ClosePageButtonShowMode
		{
			get => closeMode;
			set { closeMode = value; if (value != ClosePageButtonShowMode.Default) { DrawMode = TabDrawMode.OwnerDrawFixed; Padding = new Point(14, 3); } }
		}
		bool HasClose(TabPage p) => closeMode != ClosePageButtonShowMode.Default && !(p is XtraTabPage x && x.ShowCloseButton == DefaultBoolean.False);
		Rectangle CloseRect(int index) { var r = GetTabRect(index); return new Rectangle(r.Right - 16, r.Top + (r.Height - 12) / 2, 12, 12); }
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			if (e.Index < 0 || e.Index >= base.TabPages.Count) return;
			var page = base.TabPages[e.Index];
			var r = e.Bounds;
			TextRenderer.DrawText(e.Graphics, page.Text, Font, new Rectangle(r.X + 4, r.Y, r.Width - (HasClose(page) ? 20 : 4), r.Height), page.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			if (HasClose(page)) TextRenderer.DrawText(e.Graphics, "×", Font, CloseRect(e.Index), SystemColors.ControlDarkDark, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			for (int i = 0; i < base.TabPages.Count; i++)
			{
				var page = base.TabPages[i];
				bool onClose = e.Button == MouseButtons.Left && HasClose(page) && CloseRect(i).Contains(e.Location);
				bool middle = e.Button == MouseButtons.Middle && HasClose(page) && GetTabRect(i).Contains(e.Location);
				if (onClose || middle) { CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(SelectedTab, page)); return; }
			}
		}
		void ApplyHeader()
		{
			if (showHeader == DefaultBoolean.False) { Appearance2 = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
			else { Appearance2 = TabAppearance.Normal; SizeMode = TabSizeMode.Normal; ItemSize = Size.Empty; }
		}
		TabAppearance Appearance2 { get => base.Appearance; set => base.Appearance = value; }
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (!syncing && e.Control is XtraTabPage p) TabPages.Adopt(p);
			CheckSelection();
		}
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			if (!syncing && e.Control is XtraTabPage p && p.PageVisible) TabPages.Remove(p);
		}
		protected override void OnSelecting(TabControlCancelEventArgs e)
		{
			base.OnSelecting(e);
			if (syncing) return;
			var args = new TabPageChangingEventArgs(last, e.TabPage as XtraTabPage);
			SelectedPageChanging?.Invoke(this, args);
			e.Cancel = args.Cancel;
		}
		protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); CheckSelection(); }
		internal void CheckSelection()
		{
			var now = SelectedTab as XtraTabPage;
			if (now == last) return;
			var prev = last;
			last = now;
			SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
		}
		void LayoutHeaderButtons()
		{
			foreach (var b in headerButtons) { b.Parent?.Controls.Remove(b); b.Dispose(); }
			headerButtons.Clear();
			if (Parent == null) return;
			int x = Right - 2;
			foreach (var hb in CustomHeaderButtons)
			{
				if (!hb.Visible) continue;
				var b = new Button { Text = hb.GlyphText2, Size = new Size(22, Math.Max(18, ItemSize.Height > 1 ? ItemSize.Height - 2 : 20)), FlatStyle = FlatStyle.Flat, TabStop = false, Enabled = hb.Enabled, Anchor = AnchorStyles.Top | AnchorStyles.Right };
				x -= b.Width;
				b.Location = new Point(x, Top + 1);
				b.Click += (s, e) => CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(hb, SelectedTabPage));
				Parent.Controls.Add(b);
				b.BringToFront();
				headerButtons.Add(b);
			}
		}
		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); LayoutHeaderButtons(); }
		protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); if (headerButtons.Count > 0) LayoutHeaderButtons(); }
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (headerButtons.Count > 0) LayoutHeaderButtons(); }
		protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); foreach (var b in headerButtons) b.Visible = Visible; }
	}
}

namespace DevExpress.XtraTab.Buttons
{
	public class CustomHeaderButton : EditorButton
	{
		public CustomHeaderButton() { }
		public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }
		public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, ImageLocation imageLocation, Image image, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
			: base(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; Tag = tag; }
		public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions, AppearanceObject appearance, string toolTip, object tag, object superTip)
			: base(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; ImageOptions = imageOptions ?? new EditorButtonImageOptions(); ToolTip = toolTip; Tag = tag; }
		internal string GlyphText2 => Kind == ButtonPredefines.Plus ? "+" : string.IsNullOrEmpty(Caption) ? "…" : Caption;
	}
	public class CustomHeaderButtonCollection : System.Collections.ObjectModel.Collection<CustomHeaderButton>
	{
		readonly Action changed;
		internal CustomHeaderButtonCollection(Action changed) { this.changed = changed; }
		public void AddRange(CustomHeaderButton[] buttons) { foreach (var b in buttons) Items.Add(b); changed(); }
		protected override void InsertItem(int index, CustomHeaderButton item) { base.InsertItem(index, item); changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
		protected override void ClearItems() { base.ClearItems(); changed(); }
	}
}

namespace DevExpress.XtraTab.ViewInfo
{
	public class CustomHeaderButtonEventArgs : EventArgs
	{
		public CustomHeaderButtonEventArgs(CustomHeaderButton button, object activePage) { Button = button; ActivePage = activePage; }
		public CustomHeaderButton Button { get; }
		public object ActivePage { get; }
	}
	public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}
