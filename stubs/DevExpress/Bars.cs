// Stand-in for DevExpress (DevExpress.XtraBars), written from the callers; bars are ToolStrip/MenuStrip/StatusStrip,
// popup menus are ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
	public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarStaticItemSize { None, Content, Spring }
	public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }
	public enum BarItemBorderStyle { None, Single, Lowered, Raised }

	public class BarShortcut
	{
		public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
		public BarShortcut(Keys key) { Key = key; }
		public BarShortcut(Keys key1, Keys key2) { Key = key1; SecondKey = key2; }
		public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
		public Keys Key { get; }
		public Keys SecondKey { get; }
		public bool IsExist => Key != Keys.None;
		public override string ToString() => Key == Keys.None ? "" : new KeysConverter().ConvertToString(Key);
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ShortcutItemClickEventArgs : CancelEventArgs
	{
		public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut) { Item = item; Shortcut = shortcut; }
		public BarItem Item { get; }
		public BarShortcut Shortcut { get; }
	}
	public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);

	public class BarItemImageOptions : ImageCollectionImageOptions
	{
		internal BarItem Owner;
		Image image; int index = -1;
		public new Image Image { get => image; set { image = value; Owner?.Refresh(); } }
		public new int ImageIndex { get => index; set { index = value; Owner?.Refresh(); } }
		public Image LargeImage { get; set; }
		public int LargeImageIndex { get; set; } = -1;
	}

	public class BarManagerCategory
	{
		public BarManagerCategory() { }
		public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
		public BarManagerCategory(string name) { Name = name; }
		public string Name { get; set; }
		public Guid Guid { get; set; }
		public bool Visible { get; set; } = true;
	}
	public class BarManagerCategoryCollection : Collection<BarManagerCategory>
	{
		public void AddRange(BarManagerCategory[] items) { foreach (var i in items) Add(i); }
		public BarManagerCategory this[string name] => this.FirstOrDefault(c => c.Name == name);
	}

	// One command; shown by each link (in bars, sub menus and popup menus) as a ToolStripItem.
	public class BarItem : Component
	{
		string caption = "", hint; bool enabled = true; BarItemVisibility visibility; int width;
		BarItemPaintStyle paintStyle; BarManager manager;
		internal readonly List<ToolStripItem> views = new List<ToolStripItem>();
		public BarItem() { ImageOptions.Owner = this; }
		public BarManager Manager { get => manager; set { if (manager == value) return; manager = value; if (value != null && !value.Items.Contains(this)) value.Items.Add(this); } }
		public string Caption { get => caption; set { caption = value ?? ""; Refresh(); } }
		public string Hint { get => hint; set { hint = value; Refresh(); } }
		public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
		public BarItemVisibility Visibility { get => visibility; set { visibility = value; Refresh(); } }
		public BarItemPaintStyle PaintStyle { get => paintStyle; set { paintStyle = value; Refresh(); } }
		public int Width { get => width; set { width = value; Refresh(); } }
		public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
		public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
		public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
		public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
		public int LargeImageIndex { get; set; } = -1;
		public int Id { get; set; }
		public string Name { get; set; }
		public object Tag { get; set; }
		public string Description { get; set; }
		public BarManagerCategory Category { get; set; }
		public Guid CategoryGuid { get; set; }
		public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
		public string ShortcutKeyDisplayString { get; set; }
		public bool CausesValidation { get; set; }
		public object SuperTip { get; set; }
		public BarAppearances ItemAppearance { get; } = new BarAppearances();
		public AppearanceObject Appearance => ItemAppearance.Normal;
		public Size Size { get; set; }
		public BarItemBorderStyle Border { get; set; }
		public DefaultBoolean AllowHtmlText { get; set; }
		public bool MergeType { get; set; }
		public List<BarItemLink> Links { get; } = new List<BarItemLink>();
		public event ItemClickEventHandler ItemClick;
		public event ItemClickEventHandler ItemPress;
		public event ItemClickEventHandler ItemDoubleClick;
		internal bool IsShown => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
		public void PerformClick() => PerformClick(Links.FirstOrDefault());
		internal protected virtual void PerformClick(BarItemLink link)
		{
			if (!enabled) return;
			var e = new ItemClickEventArgs(this, link);
			ItemPress?.Invoke(this, e);
			OnClick(link);
			ItemClick?.Invoke(this, e);
			manager?.RaiseItemClick(e);
		}
		protected virtual void OnClick(BarItemLink link) { }
		internal Image GetImage()
		{
			if (ImageOptions.Image != null) return ImageOptions.Image;
			return ImageCollection.Get(manager?.Images, ImageOptions.ImageIndex);
		}
		internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripItem ti = inMenu ? new ToolStripMenuItem() : new ToolStripButton();
			ti.Click += (s, e) => PerformClick(link);
			return ti;
		}
		internal ToolStripItem MakeView(BarItemLink link, bool inMenu)
		{
			var ti = CreateView(link, inMenu);
			ti.Tag = link;
			views.Add(ti);
			Update(ti, link, inMenu);
			return ti;
		}
		internal void Forget(ToolStripItem ti) => views.Remove(ti);
		public void Refresh() { foreach (var v in views.ToArray()) Update(v, v.Tag as BarItemLink, v.IsOnDropDown || v is ToolStripMenuItem); }
		internal virtual void Update(ToolStripItem ti, BarItemLink link, bool inMenu)
		{
			ti.Text = (link?.UserCaption ?? caption).Replace("&&", "\u0001").Replace("&", "&&").Replace("\u0001", "&&");
			ti.Text = link?.UserCaption ?? caption;
			ti.ToolTipText = string.IsNullOrEmpty(hint) ? null : hint;
			ti.Enabled = enabled;
			ti.Visible = IsShown && (link?.Visible ?? true);
			var image = GetImage();
			ti.Image = image;
			if (!inMenu)
			{
				var ps = paintStyle == BarItemPaintStyle.Standard && link?.Holder is Bar b ? b.DefaultPaintStyle : paintStyle;
				ti.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
					: ps == BarItemPaintStyle.CaptionGlyph || ps == BarItemPaintStyle.Caption && image == null ? ToolStripItemDisplayStyle.ImageAndText
					: ps == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text
					: string.IsNullOrEmpty(caption) ? ToolStripItemDisplayStyle.Image : ps == BarItemPaintStyle.CaptionInMenu || ps == BarItemPaintStyle.Standard ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
				if (ti.DisplayStyle == ToolStripItemDisplayStyle.Image && string.IsNullOrEmpty(ti.ToolTipText)) ti.ToolTipText = caption;
			}
			if (ti is ToolStripMenuItem mi && ItemShortcut.IsExist)
				mi.ShortcutKeyDisplayString = ShortcutKeyDisplayString ?? ItemShortcut.ToString();
			if (width > 0 && !inMenu && !(this is BarStaticItem)) { ti.AutoSize = false; ti.Width = width; }
		}
	}

	public class BarButtonItem : BarItem
	{
		bool down; BarButtonStyle buttonStyle;
		public BarButtonItem() { }
		public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
		public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
		public BarButtonStyle ButtonStyle { get => buttonStyle; set { buttonStyle = value; Refresh(); } }
		public int GroupIndex { get; set; }
		public bool AllowAllUp { get; set; }
		public bool ActAsDropDown { get; set; }
		public bool RememberLastCommand { get; set; }
		public object DropDownControl { get; set; }
		public bool DropDownEnabled { get; set; } = true;
		public event ItemClickEventHandler DownChanged;
		public bool Down
		{
			get => down;
			set
			{
				if (down == value) return;
				down = value;
				if (value && GroupIndex != 0 && Manager != null)
					foreach (var other in Manager.Items.OfType<BarButtonItem>()) if (other != this && other.GroupIndex == GroupIndex) other.Down = false;
				Refresh();
				DownChanged?.Invoke(this, new ItemClickEventArgs(this, Links.FirstOrDefault()));
			}
		}
		bool IsCheck => buttonStyle == BarButtonStyle.Check || buttonStyle == BarButtonStyle.CheckDropDown;
		protected override void OnClick(BarItemLink link)
		{
			if (!IsCheck) return;
			if (GroupIndex != 0 && down && !AllowAllUp) return;
			Down = !down;
		}
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			if (buttonStyle == BarButtonStyle.DropDown && DropDownControl is PopupMenu pm && !inMenu)
			{
				var split = new ToolStripSplitButton();
				split.ButtonClick += (s, e) => PerformClick(link);
				split.DropDownOpening += (s, e) => pm.Fill(split.DropDownItems);
				split.DropDownItems.Add(new ToolStripMenuItem());
				return split;
			}
			return base.CreateView(link, inMenu);
		}
		internal override void Update(ToolStripItem ti, BarItemLink link, bool inMenu)
		{
			base.Update(ti, link, inMenu);
			if (ti is ToolStripButton b) b.Checked = down;
			if (ti is ToolStripMenuItem m) m.Checked = down;
		}
	}

	public class BarLargeButtonItem : BarButtonItem { }

	public class BarCheckItem : BarButtonItem
	{
		public BarCheckItem() { ButtonStyle = BarButtonStyle.Check; }
		public bool Checked { get => Down; set => Down = value; }
		public event ItemClickEventHandler CheckedChanged { add => DownChanged += value; remove => DownChanged -= value; }
	}

	public class BarStaticItem : BarItem
	{
		BarStaticItemSize autoSize = BarStaticItemSize.Content;
		public BarStaticItemSize AutoSize { get => autoSize; set { autoSize = value; Refresh(); } }
		public StringAlignment TextAlignment { get; set; }
		public int LeftIndent { get; set; }
		public int RightIndent { get; set; }
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			if (link?.Holder is Bar bar && bar.IsStatusBar) return new ToolStripStatusLabel();
			return inMenu ? new ToolStripMenuItem { Enabled = false } : (ToolStripItem)new ToolStripLabel();
		}
		internal override void Update(ToolStripItem ti, BarItemLink link, bool inMenu)
		{
			base.Update(ti, link, inMenu);
			ti.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
			if (ti is ToolStripStatusLabel sl) sl.Spring = autoSize == BarStaticItemSize.Spring;
			if (autoSize == BarStaticItemSize.None && Width > 0) { ti.AutoSize = false; ti.Width = Width; }
			else ti.AutoSize = true;
			if (Appearance.Font != null) ti.Font = Appearance.Font;
			if (!Appearance.ForeColor.IsEmpty) ti.ForeColor = Appearance.ForeColor;
		}
	}

	public class BarHeaderItem : BarStaticItem { }

	// An editor in a bar; the repository item chooses the ToolStrip control.
	public class BarEditItem : BarItem
	{
		object editValue; RepositoryItem edit; int editWidth = 100;
		public BarEditItem() { }
		public BarEditItem(BarManager manager, RepositoryItem edit) { Manager = manager; Edit = edit; }
		public RepositoryItem Edit { get => edit; set { edit = value; Refresh(); } }
		public int EditWidth { get => editWidth; set { editWidth = value; Refresh(); } }
		public int EditHeight { get; set; }
		public bool AutoHideEdit { get; set; } = true;
		public event EventHandler EditValueChanged;
		public event EventHandler ShownEditor;
		public event EventHandler HiddenEditor;
		bool pushing;
		public object EditValue
		{
			get => editValue;
			set { if (Equals(editValue, value)) return; editValue = value; Refresh(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
		}
		void SetFromView(object value) { if (pushing) return; editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); edit?.RaiseEditValueChanged(this); }
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			switch (edit)
			{
				case RepositoryItemComboBox rc:
					var cb = new ToolStripComboBox { DropDownStyle = rc.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
					cb.SelectedIndexChanged += (s, e) => { if (cb.SelectedIndex >= 0 && cb.SelectedIndex < rc.Items.Count) SetFromView(rc.Items[cb.SelectedIndex]); };
					cb.TextUpdate += (s, e) => SetFromView(cb.Text);
					return cb;
				case BaseRepositoryItemCheckEdit rce:
					var chk = new ToolStripButton { CheckOnClick = true };
					chk.CheckedChanged += (s, e) => SetFromView(chk.Checked);
					return chk;
				case RepositoryItemSpinEdit rs:
					var nud = new NumericUpDown();
					nud.ValueChanged += (s, e) => SetFromView(nud.Value);
					return new ToolStripControlHost(nud);
				case RepositoryItemProgressBar rp:
					return new ToolStripProgressBar();
				default:
					var tb = new ToolStripTextBox();
					tb.TextChanged += (s, e) => SetFromView(tb.Text);
					return tb;
			}
		}
		internal override void Update(ToolStripItem ti, BarItemLink link, bool inMenu)
		{
			string text = ti.Text;
			base.Update(ti, link, inMenu);
			pushing = true;
			try
			{
				switch (ti)
				{
					case ToolStripComboBox cb:
						var items = ((RepositoryItemComboBox)edit).Items;
						if (cb.Items.Count != items.Count) { cb.Items.Clear(); foreach (var i in items) cb.Items.Add(i ?? ""); }
						int index = items.IndexOf(editValue);
						cb.SelectedIndex = index;
						if (index < 0) cb.Text = editValue?.ToString() ?? "";
						cb.Width = editWidth; cb.Enabled = Enabled && !edit.ReadOnly;
						break;
					case ToolStripButton chk: chk.Checked = editValue is bool b && b; chk.Text = Caption; break;
					case ToolStripControlHost h when h.Control is NumericUpDown nud:
						var rs = (RepositoryItemSpinEdit)edit;
						bool unlimited = rs.MinValue == 0 && rs.MaxValue == 0;
						nud.Minimum = unlimited ? -1e15m : rs.MinValue; nud.Maximum = unlimited ? 1e15m : Math.Max(rs.MinValue, rs.MaxValue);
						nud.Value = Math.Min(nud.Maximum, Math.Max(nud.Minimum, editValue == null ? 0m : Convert.ToDecimal(editValue)));
						nud.Width = editWidth;
						break;
					case ToolStripProgressBar pb:
						var rp = (RepositoryItemProgressBar)edit;
						pb.Minimum = rp.Minimum; pb.Maximum = rp.Maximum;
						pb.Style = rp is RepositoryItemMarqueeProgressBar mq && !mq.Stopped ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
						pb.Value = Math.Min(pb.Maximum, Math.Max(pb.Minimum, editValue == null ? 0 : Convert.ToInt32(editValue)));
						pb.Width = editWidth;
						break;
					case ToolStripTextBox tb: tb.Text = editValue?.ToString() ?? ""; tb.Width = editWidth; tb.ReadOnly = edit?.ReadOnly ?? false; break;
				}
			}
			finally { pushing = false; }
		}
	}

	// A sub menu: a drop-down button in a bar, a menu item in menus.
	public class BarSubItem : BarItem
	{
		public BarSubItem() { Links_ = new LinksHolder(this, Rebuild); }
		public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; }
		public BarSubItem(BarManager manager, string caption, int imageIndex, BarItem[] items) : this(manager, caption) { ImageIndex = imageIndex; AddItems(items); }
		internal readonly LinksHolder Links_;
		public BarItemLinkCollection ItemLinks => Links_.ItemLinks;
		public LinksInfo LinksPersistInfo => Links_.PersistInfo;
		public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
		public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
		public void ClearLinks() => ItemLinks.Clear();
		public string MenuCaption { get; set; }
		public bool ShowNavigationHeader { get; set; }
		public event EventHandler Popup;
		public event EventHandler CloseUp;
		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripDropDownItem ti = inMenu || link?.Holder is Bar b && b.IsMainMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
			ti.DropDownItems.Add(new ToolStripMenuItem());
			ti.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); BarManager.Fill(ti.DropDownItems, ItemLinks, true); };
			ti.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
			return ti;
		}
		void Rebuild() { foreach (var v in views) if (v is ToolStripDropDownItem d && d.DropDown.Visible) BarManager.Fill(d.DropDownItems, ItemLinks, true); }
	}
	public class BarLinkContainerItem : BarSubItem { }
	public class BarLinkContainerExItem : BarSubItem { }

	public class BarItemLink
	{
		bool beginGroup, visible = true; string userCaption;
		internal BarItemLink(BarItem item, ILinksHolder holder) { Item = item; Holder = holder; }
		public BarItem Item { get; }
		internal ILinksHolder Holder;
		public object LinkedObject => Holder;
		public bool BeginGroup { get => beginGroup; set { beginGroup = value; Holder?.Changed(); } }
		public bool Visible { get => visible; set { visible = value; Item.Refresh(); } }
		public string UserCaption { get => userCaption; set { userCaption = value; Item.Refresh(); } }
		public string Caption { get => userCaption ?? Item.Caption; set => UserCaption = value; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public int Width { get; set; }
		public BarLinkUserDefines UserDefine { get; set; }
		public bool Enabled => Item.Enabled;
		public void Focus() { }
		public Rectangle ScreenBounds { get { var v = Item.views.FirstOrDefault(t => t.Tag == this && t.Owner != null); return v == null ? Rectangle.Empty : v.Owner.RectangleToScreen(v.Bounds); } }
		public Rectangle Bounds { get { var v = Item.views.FirstOrDefault(t => t.Tag == this); return v?.Bounds ?? Rectangle.Empty; } }
	}

	public interface ILinksHolder { void Changed(); }

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		readonly ILinksHolder holder;
		internal BarItemLinkCollection(ILinksHolder holder) { this.holder = holder; }
		public BarItemLink Add(BarItem item) { var l = new BarItemLink(item, holder); Add(l); return l; }
		public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, holder); Add(l); l.BeginGroup = beginGroup; return l; }
		public BarItemLink Insert(int index, BarItem item) { var l = new BarItemLink(item, holder); Insert(Math.Min(index, Count), l); return l; }
		public BarItemLink Insert(BarItemLink before, BarItem item) => Insert(Math.Max(0, IndexOf(before)), item);
		public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
		public new void Remove(BarItemLink link) => base.Remove(link);
		public void Remove(BarItem item) { var l = this.FirstOrDefault(x => x.Item == item); if (l != null) Remove(l); }
		protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); item.Item.Links.Add(item); holder.Changed(); }
		protected override void RemoveItem(int index) { this[index].Item.Links.Remove(this[index]); base.RemoveItem(index); holder.Changed(); }
		protected override void ClearItems() { foreach (var l in this) l.Item.Links.Remove(l); base.ClearItems(); holder.Changed(); }
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) { Item = item; }
		public LinkPersistInfo(BarItem item, bool insertSeparator) { Item = item; BeginGroup = insertSeparator; }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) { Item = item; BeginGroup = beginGroup; PaintStyle = paintStyle; }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup) { Item = item; BeginGroup = beginGroup; Caption = caption; }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
		{ Item = item; Caption = caption; BeginGroup = beginGroup; Visible = visible; PaintStyle = paintStyle; }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, int imageIndex, BarItemPaintStyle paintStyle)
		{ Item = item; Caption = caption; BeginGroup = beginGroup; Visible = visible; PaintStyle = paintStyle; }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
		public bool Visible { get; set; } = true;
		public string Caption { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		internal BarItemLink Link;
	}

	// Design-time link list; each entry adds a live link to ItemLinks.
	public class LinksInfo : Collection<LinkPersistInfo>
	{
		readonly BarItemLinkCollection links;
		internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
		public void AddRange(LinkPersistInfo[] items) { foreach (var i in items) Add(i); }
		protected override void InsertItem(int index, LinkPersistInfo info)
		{
			base.InsertItem(index, info);
			int at = index < Count - 1 && this[index + 1].Link != null ? Math.Max(0, links.IndexOf(this[index + 1].Link)) : links.Count;
			var l = links.Insert(at, info.Item);
			l.BeginGroup = info.BeginGroup;
			if (!info.Visible) l.Visible = false;
			if (info.Caption != null) l.UserCaption = info.Caption;
			info.Link = l;
		}
		protected override void RemoveItem(int index) { var l = this[index].Link; base.RemoveItem(index); if (l != null) links.Remove(l); }
		protected override void ClearItems() { foreach (var i in this) if (i.Link != null) links.Remove(i.Link); base.ClearItems(); }
	}

	internal class LinksHolder : ILinksHolder
	{
		readonly Action changed;
		public LinksHolder(object owner, Action changed) { this.changed = changed; ItemLinks = new BarItemLinkCollection(owner as ILinksHolder ?? this); PersistInfo = new LinksInfo(ItemLinks); }
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo PersistInfo { get; }
		public void Changed() => changed();
	}

	public class BarAppearances
	{
		public AppearanceObject Normal { get; } = new AppearanceObject();
		public AppearanceObject Hovered { get; } = new AppearanceObject();
		public AppearanceObject Pressed { get; } = new AppearanceObject();
		public AppearanceObject Disabled { get; } = new AppearanceObject();
	}

	public class OptionsBar
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; } = true;
		public bool UseWholeRow { get; set; }
		public bool MultiLine { get; set; }
		public bool AllowRename { get; set; }
		public bool DrawSizeGrip { get; set; }
		public bool AllowCollapse { get; set; }
		public bool RotateWhenVertical { get; set; } = true;
		public bool Hidden { get; set; }
		public bool AutoPopupMode { get; set; }
	}

	// A toolbar, the main menu or the status bar of a BarManager.
	public class Bar : ILinksHolder
	{
		BarManager manager; bool visible = true; BarDockStyle dockStyle = BarDockStyle.Top;
		internal ToolStrip strip;
		internal readonly LinksHolder links;
		public Bar() { links = new LinksHolder(this, Rebuild); }
		public Bar(BarManager manager) : this() { Manager = manager; }
		public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
		public BarManager Manager { get => manager; set { manager = value; if (value != null && !value.Bars.Contains(this)) value.Bars.Add(this); } }
		public string BarName { get; set; }
		public string Text { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; manager?.PlaceBar(this); } }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public Point FloatLocation { get; set; }
		public Size FloatSize { get; set; }
		public Point Offset { get; set; }
		public object StandaloneBarDockControl { get; set; }
		public OptionsBar OptionsBar { get; } = new OptionsBar();
		public BarAppearances BarAppearance { get; } = new BarAppearances();
		public AppearanceObject Appearance => BarAppearance.Normal;
		public object Tag { get; set; }
		public bool Visible { get => visible; set { visible = value; if (strip != null) { strip.Visible = value; manager?.FitDocks(); } } }
		public BarItemLinkCollection ItemLinks => links.ItemLinks;
		public LinksInfo LinksPersistInfo => links.PersistInfo;
		public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
		public BarItemLink InsertItem(BarItemLink before, BarItem item) => ItemLinks.Insert(before, item);
		public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
		public void ClearLinks() => ItemLinks.Clear();
		public void ApplyDockRowCol() { }
		public void BeginUpdate() { }
		public void EndUpdate() => Rebuild();
		internal bool IsMainMenu => manager != null && manager.MainMenu == this;
		internal bool IsStatusBar => manager != null && manager.StatusBar == this;
		internal BarItemPaintStyle DefaultPaintStyle => IsMainMenu ? BarItemPaintStyle.Caption : BarItemPaintStyle.Standard;
		void ILinksHolder.Changed() => Rebuild();
		internal void Rebuild()
		{
			if (strip == null) return;
			strip.SuspendLayout();
			BarManager.Fill(strip.Items, ItemLinks, false);
			strip.ResumeLayout();
			manager?.FitDocks();
		}
		internal ToolStrip MakeStrip()
		{
			if (strip != null) return strip;
			strip = IsMainMenu ? new MenuStrip() : IsStatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
			strip.Visible = visible;
			strip.ShowItemToolTips = true;
			strip.ImageScalingSize = new Size(16, 16);
			strip.Font = AppearanceObject.DefaultMenuFont;
			if (BarAppearance.Normal.Font != null) strip.Font = BarAppearance.Normal.Font;
			strip.Text = Text;
			strip.SizeChanged += (s, e) => manager?.FitDocks();
			strip.VisibleChanged += (s, e) => manager?.FitDocks();
			Rebuild();
			return strip;
		}
	}

	public class BarCollection : Collection<Bar>
	{
		readonly BarManager manager;
		internal BarCollection(BarManager manager) { this.manager = manager; }
		public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
		public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
		protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); item.Manager = manager; manager.PlaceBar(item); }
		protected override void RemoveItem(int index) { var b = this[index]; base.RemoveItem(index); b.strip?.Parent?.Controls.Remove(b.strip); manager.FitDocks(); }
	}

	public class BarItems : Collection<BarItem>
	{
		readonly BarManager manager;
		internal BarItems(BarManager manager) { this.manager = manager; }
		public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
		public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
		protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); item.Manager = manager; }
	}

	public class BarDockControls : Collection<BarDockControl>
	{
		readonly BarManager manager;
		internal BarDockControls(BarManager manager) { this.manager = manager; }
		public void AddRange(BarDockControl[] items) { foreach (var i in items) Add(i); }
		protected override void InsertItem(int index, BarDockControl item) { base.InsertItem(index, item); item.Manager = manager; }
	}

	// The strip holder docked at one side of the form; its size follows the bars in it.
	public class BarDockControl : DevExpress.XtraBars.Controls.CustomControl
	{
		public BarDockControl() { TabStop = false; SetStyle(ControlStyles.Selectable, false); }
		protected override void OnManagerChanged() { if (Manager != null && !Manager.DockControls.Contains(this)) Manager.DockControls.Add(this); }
		internal void Fit()
		{
			bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
			int total = 0;
			foreach (Control c in Controls) if (c.Visible) total += vertical ? c.PreferredSize.Width : c.Height;
			if (vertical) Width = total; else Height = total;
		}
	}
	public class StandaloneBarDockControl : BarDockControl
	{
		public bool AutoSize2 { get; set; }
	}

	public class BarAndDockingController : Component
	{
		public BarAndDockingController() { }
		public BarAndDockingController(IContainer container) { container?.Add(this); }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public object PropertiesBar { get; } = new OptionsBar();
		public object AppearancesBar { get; set; }
	}

	// Owns bars and items; shows each bar as a strip in its dock control and handles item shortcuts.
	public class BarManager : DevExpress.XtraEditors.Container.ComponentEditorContainer, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
	{
		Control form; bool initializing; Bar mainMenu, statusBar;
		public BarManager() { Bars = new BarCollection(this); Items = new BarItems(this); DockControls = new BarDockControls(this); }
		public BarManager(IContainer container) : this() { container?.Add(this); }
		public BarCollection Bars { get; }
		public BarItems Items { get; }
		public BarDockControls DockControls { get; }
		public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
		public object Images { get; set; }
		public object LargeImages { get; set; }
		public bool AllowCustomization { get; set; } = true;
		public bool AllowQuickCustomization { get; set; } = true;
		public bool AllowShowToolbarsPopup { get; set; } = true;
		public bool AllowMoveBarOnToolbar { get; set; } = true;
		public bool ShowFullMenus { get; set; }
		public bool ShowFullMenusAfterDelay { get; set; }
		public bool ShowScreenTipsInToolbars { get; set; } = true;
		public bool ShowShortcutInScreenTips { get; set; } = true;
		public bool CloseButtonAffectAllTabs { get; set; }
		public bool TransparentEditors { get; set; }
		public bool UseF10KeyForMenu { get; set; } = true;
		public bool UseAltKeyForMenu { get; set; } = true;
		public int MaxItemId { get; set; }
		public object DockManager { get; set; }
		public BarAndDockingController Controller { get; set; }
		public Font DockWindowTabFont { get; set; }
		public object MdiMenuMergeStyle { get; set; }
		public bool IsCustomizing => false;
		public Bar MainMenu { get => mainMenu; set { mainMenu = value; if (value != null && !Bars.Contains(value)) Bars.Add(value); } }
		public Bar StatusBar { get => statusBar; set { statusBar = value; if (value != null && !Bars.Contains(value)) Bars.Add(value); } }
		public event ItemClickEventHandler ItemClick;
		public event ItemClickEventHandler ItemPress;
		public event ShortcutItemClickEventHandler ShortcutItemClick;
		public event EventHandler HighlightedLinkChanged;
		public Control Form
		{
			get => form;
			set
			{
				if (form == value) return;
				form = value;
				if (form == null) return;
				form.HandleCreated += (s, e) => PlaceAll();
				if (form is Form f) { f.KeyPreview = true; f.KeyDown += OnFormKeyDown; }
				else form.ParentChanged += (s, e) => HookParentForm();
				if (!initializing) PlaceAll();
			}
		}
		void HookParentForm() { }
		internal void RaiseItemClick(ItemClickEventArgs e) { ItemPress?.Invoke(this, e); ItemClick?.Invoke(this, e); }
		public void BeginInit() => initializing = true;
		public void EndInit() { initializing = false; PlaceAll(); }
		public void BeginUpdate() => initializing = true;
		public void EndUpdate() => EndInit();
		public void ForceInitialize() => PlaceAll();
		public void ForceLinkCreate() { }
		public void SetPopupContextMenu(Control control, PopupMenu menu)
		{
			if (control == null) return;
			control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right && menu != null) menu.ShowPopup(control.PointToScreen(e.Location)); };
		}
		public PopupMenu GetPopupContextMenu(Control control) => null;
		public void SelectLink(BarItemLink link) { }
		// Handles item shortcuts (ItemShortcut) while the form (or control) has focus.
		internal bool ProcessShortcut(Keys keys)
		{
			foreach (var item in Items)
			{
				if (item.ItemShortcut == null || !item.ItemShortcut.IsExist || item.ItemShortcut.Key != keys || !item.Enabled || !item.IsShown) continue;
				var e = new ShortcutItemClickEventArgs(item, item.ItemShortcut);
				ShortcutItemClick?.Invoke(this, e);
				if (!e.Cancel) item.PerformClick();
				return true;
			}
			return false;
		}
		void OnFormKeyDown(object sender, KeyEventArgs e) { if (ProcessShortcut(e.KeyData)) { e.Handled = true; e.SuppressKeyPress = true; } }
		internal void PlaceAll() { if (initializing || form == null) return; foreach (var b in Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol)) PlaceBar(b); HookShortcuts(); }
		bool hooked;
		void HookShortcuts()
		{
			if (hooked || form == null || form is Form) return;
			hooked = true;
			form.KeyDown += (s, e) => OnFormKeyDown(s, e);
			foreach (Control c in form.Controls) c.PreviewKeyDown += (s, e) => { };
		}
		BarDockControl DockFor(BarDockStyle style)
		{
			var dock = style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
			var c = DockControls.FirstOrDefault(d => d.Dock == dock && !(d is StandaloneBarDockControl));
			if (c == null && form != null)
			{
				c = new BarDockControl { Dock = dock };
				DockControls.Add(c);
				form.Controls.Add(c);
			}
			if (c != null && c.Parent == null && form != null) form.Controls.Add(c);
			return c;
		}
		internal void PlaceBar(Bar bar)
		{
			if (initializing || form == null) return;
			var strip = bar.MakeStrip();
			var host = bar.StandaloneBarDockControl as BarDockControl ?? DockFor(bar.DockStyle);
			if (host == null) return;
			bool vertical = host.Dock == DockStyle.Left || host.Dock == DockStyle.Right;
			strip.Dock = vertical ? DockStyle.Left : host.Dock == DockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
			if (vertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			if (strip.Parent != host)
			{
				host.Controls.Add(strip);
				// rows: the first bar stays on top
				int i = 0;
				foreach (var b in Bars.Where(x => x.strip != null && x.strip.Parent == host).OrderBy(x => x.DockRow).ThenBy(x => x.DockCol))
					host.Controls.SetChildIndex(b.strip, host.Dock == DockStyle.Bottom ? i++ : host.Controls.Count - 1 - i++);
			}
			if (form is Form f && bar.IsMainMenu && strip is MenuStrip ms && f.MainMenuStrip == null) f.MainMenuStrip = ms;
			FitDocks();
		}
		internal void FitDocks() { foreach (var d in DockControls) d.Fit(); }
		// Creates the ToolStripItems of a link list.
		internal static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, bool inMenu)
		{
			foreach (ToolStripItem old in target) (old.Tag as BarItemLink)?.Item.Forget(old);
			target.Clear();
			foreach (var link in links)
			{
				if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(link.Item.MakeView(link, inMenu));
			}
		}
	}

	// A context menu of bar items, shown through a ContextMenuStrip.
	public class PopupMenu : Component, ILinksHolder, ISupportInitialize
	{
		readonly LinksHolder links;
		ContextMenuStrip strip;
		public PopupMenu() { links = new LinksHolder(this, () => { }); }
		public PopupMenu(IContainer container) : this() { container?.Add(this); }
		public PopupMenu(BarManager manager) : this() { Manager = manager; }
		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public object MenuManager { get => Manager; set => Manager = value as BarManager; }
		public BarItemLinkCollection ItemLinks => links.ItemLinks;
		public LinksInfo LinksPersistInfo => links.PersistInfo;
		public string MenuCaption { get; set; }
		public bool ShowCaption { get; set; }
		public bool ShowNavigationHeader { get; set; }
		public object Ribbon { get; set; }
		public DefaultBoolean MultiColumn { get; set; }
		public event CancelEventHandler BeforePopup;
		public event EventHandler Popup;
		public event EventHandler CloseUp;
		public bool Visible => strip != null && strip.Visible;
		public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
		public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
		public void ClearLinks() => ItemLinks.Clear();
		void ILinksHolder.Changed() { if (strip != null && strip.Visible) Fill(strip.Items); }
		internal void Fill(ToolStripItemCollection target) => BarManager.Fill(target, ItemLinks, true);
		public void ShowPopup(Point screenPoint)
		{
			var e = new CancelEventArgs();
			BeforePopup?.Invoke(this, e);
			if (e.Cancel) return;
			if (strip == null)
			{
				strip = new ContextMenuStrip { ShowImageMargin = true, Font = AppearanceObject.DefaultMenuFont };
				strip.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
			}
			Fill(strip.Items);
			Popup?.Invoke(this, EventArgs.Empty);
			strip.Show(screenPoint);
		}
		public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }
		public void HidePopup() => strip?.Close();
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraBars.Controls
{
	public class CustomControl : Control
	{
		BarManager manager;
		public BarManager Manager { get => manager; set { manager = value; OnManagerChanged(); } }
		protected virtual void OnManagerChanged() { }
	}
}

namespace DevExpress.XtraBars.ViewInfo { }
