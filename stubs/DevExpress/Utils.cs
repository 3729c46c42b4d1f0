// Stand-in for DevExpress (DevExpress.Utils, LookAndFeel, Skins, Data), written from the callers; built on Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum ToolTipAnchor { Default, Object, Cursor }
	public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseImage { get; set; }
		public bool UseLinkColor { get; set; }
		public bool UseVisitedColor { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
		public Trimming Trimming { get; set; }
		internal ContentAlignment ToContentAlignment()
		{
			int col = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
			int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
			return (ContentAlignment)(1 << (row * 4 + col));
		}
	}

	public class AppearanceObject
	{
		public static Font DefaultFont { get; set; } = Control.DefaultFont;
		public static Font DefaultMenuFont { get; set; } = Control.DefaultFont;
		Font font; Color foreColor, backColor;
		public event EventHandler Changed;
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
		public Font Font { get => font; set { font = value; Options.UseFont = value != null; OnChanged(); } }
		public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
		public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
		public Color BackColor2 { get; set; }
		public Color BorderColor { get; set; }
		public Color LinkColor { get; set; }
		public Color VisitedColor { get; set; }
		public Color PressedColor { get; set; }
		public Image Image { get; set; }
		public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
		public void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
		public Font GetFont() => font ?? DefaultFont;
		public Color GetForeColor() => foreColor.IsEmpty ? SystemColors.ControlText : foreColor;
		public void Assign(AppearanceObject other) { font = other.font; foreColor = other.foreColor; backColor = other.backColor; OnChanged(); }
		public StringFormat GetStringFormat()
		{
			var f = new StringFormat(StringFormatFlags.NoClip);
			f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
			f.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
			if (TextOptions.WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
			f.Trimming = TextOptions.Trimming == Trimming.None ? StringTrimming.None : StringTrimming.EllipsisCharacter;
			return f;
		}
		public void Reset() { font = null; foreColor = backColor = Color.Empty; OnChanged(); }
		// Applies the stored values to a Windows Forms control.
		internal void ApplyTo(Control c)
		{
			if (font != null) c.Font = font;
			if (!foreColor.IsEmpty) c.ForeColor = foreColor;
			if (!backColor.IsEmpty) c.BackColor = backColor;
		}
		internal void Bind(Control c) { Changed += (s, e) => ApplyTo(c); }
	}

	public class SerializableAppearanceObject : AppearanceObject { }
	public class AppearanceObjectEx : AppearanceObject { }

	public static class AppearanceDefault
	{
		public static class Control { public static Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont; }
	}

	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	[Serializable]
	public class ImageCollectionStreamer { public ImageList.ImageCollection Images { get; set; } }

	public class ImageCollectionImageOptions
	{
		public Image Image { get; set; }
		public int ImageIndex { get; set; } = -1;
		public object ImageList { get; set; }
		public Image SvgImage { get; set; }
		public Size SvgImageSize { get; set; }
	}

	public class ImageCollection : Component, ISupportInitialize
	{
		readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
		public ImageCollection() { }
		public ImageCollection(IContainer container) { container?.Add(this); }
		public ImageCollectionImages Images => images ??= new ImageCollectionImages(list);
		ImageCollectionImages images;
		public ImageList ImageList => list;
		public Size ImageSize { get => list.ImageSize; set => list.ImageSize = value; }
		public Color TransparentColor { get => list.TransparentColor; set => list.TransparentColor = value; }
		public ImageCollectionStreamer ImageStream { get; set; }
		public void AddImage(Image image) => list.Images.Add(image);
		public void AddImage(Image image, string key) => list.Images.Add(key, image);
		public void BeginInit() { }
		public void EndInit() { }
		internal static Image Get(object images, int index)
		{
			if (index < 0) return null;
			var l = images is ImageCollection ic ? ic.list : images as ImageList;
			return l != null && index < l.Images.Count ? l.Images[index] : null;
		}
	}

	public class ImageCollectionImages : IEnumerable<Image>
	{
		readonly ImageList list;
		internal ImageCollectionImages(ImageList list) { this.list = list; }
		public int Count => list.Images.Count;
		public Image this[int index] => list.Images[index];
		public Image this[string key] => list.Images[key];
		public int Add(Image image) { list.Images.Add(image); return list.Images.Count - 1; }
		public int Add(Image image, string key) { list.Images.Add(key, image); return list.Images.Count - 1; }
		public void AddRange(Image[] images) => list.Images.AddRange(images);
		public void SetKeyName(int index, string name) { if (index < list.Images.Count) list.Images.SetKeyName(index, name); }
		public int IndexOfKey(string key) => list.Images.IndexOfKey(key);
		public bool ContainsKey(string key) => list.Images.ContainsKey(key);
		public void Clear() => list.Images.Clear();
		public void RemoveAt(int index) => list.Images.RemoveAt(index);
		public IList<string> Keys => list.Images.Keys.Cast<string>().ToList();
		public IEnumerator<Image> GetEnumerator() { foreach (Image i in list.Images) yield return i; }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class ToolTipControlInfo
	{
		public ToolTipControlInfo() { }
		public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
		public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
		public object Object { get; set; }
		public string Text { get; set; }
		public string Title { get; set; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
		{ SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition; }
		public Control SelectedControl { get; }
		public object SelectedObject { get; set; }
		public ToolTipControlInfo Info { get; set; }
		public Point ControlMousePosition { get; }
	}
	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	// Shows tool tips for the controls it is attached to; asks GetActiveObjectInfo for the text under the mouse.
	public class ToolTipController : Component
	{
		readonly ToolTip tip = new ToolTip();
		readonly Dictionary<Control, string> last = new Dictionary<Control, string>();
		public ToolTipController() { }
		public ToolTipController(IContainer container) { container?.Add(this); }
		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
		public bool AllowHtmlText { get; set; }
		public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
		public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
		public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
		public bool Rounded { get; set; }
		public bool ShowBeak { get; set; }
		public ToolTipLocation ToolTipLocation { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
		public void SetToolTip(Control control, string text) => tip.SetToolTip(control, text);
		public void HideHint() { foreach (var c in last.Keys) tip.Hide(c); }
		public void ShowHint(string text, Point screenPoint) { }
		internal void Attach(Control c)
		{
			c.MouseMove += (s, e) =>
			{
				var args = new ToolTipControllerGetActiveObjectInfoEventArgs(c, null, null, e.Location);
				GetActiveObjectInfo?.Invoke(this, args);
				string text = args.Info?.Text;
				last.TryGetValue(c, out var prev);
				if (text == prev) return;
				last[c] = text;
				if (string.IsNullOrEmpty(text)) tip.Hide(c); else tip.Show(text, c, e.X + 12, e.Y + 18, 5000);
			};
			c.MouseLeave += (s, e) => { tip.Hide(c); last.Remove(c); };
		}
	}

	public class DefaultToolTipController : Component
	{
		public DefaultToolTipController() { }
		public DefaultToolTipController(IContainer container) { container?.Add(this); }
		public ToolTipController DefaultController { get; } = new ToolTipController();
		public void SetToolTip(Control control, string text) => DefaultController.SetToolTip(control, text);
		public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
	}

	public class HyperlinkClickEventArgs : EventArgs
	{
		public string Link { get; set; }
		public string Text { get; set; }
		public MouseEventArgs MouseArgs { get; set; }
	}
	public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}

namespace DevExpress.Utils.Drawing
{
	// Drawing helpers handed to custom-draw handlers.
	public class GraphicsCache : IDisposable
	{
		readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
		public GraphicsCache(Graphics g) { Graphics = g; }
		public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
		public Graphics Graphics { get; }
		public Brush GetSolidBrush(Color color) { if (!brushes.TryGetValue(color, out var b)) brushes[color] = b = new SolidBrush(color); return b; }
		public Pen GetPen(Color color) => new Pen(color);
		public Pen GetPen(Color color, int width) => new Pen(color, width);
		public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) => Graphics.MeasureString(text ?? "", font, maxWidth, format);
		public SizeF CalcTextSize(string text, Font font) => Graphics.MeasureString(text ?? "", font);
		public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) => Graphics.DrawString(text ?? "", font, brush, bounds, format);
		public void DrawString(string text, Font font, Brush brush, RectangleF bounds, StringFormat format) => Graphics.DrawString(text ?? "", font, brush, bounds, format);
		public void DrawString(string text, Font font, Brush brush, Rectangle bounds) => Graphics.DrawString(text ?? "", font, brush, bounds);
		public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);
		public void FillRectangle(Color color, Rectangle rect) => Graphics.FillRectangle(GetSolidBrush(color), rect);
		public void FillRectangle(Brush brush, RectangleF rect) => Graphics.FillRectangle(brush, rect);
		public void DrawRectangle(Pen pen, Rectangle rect) => Graphics.DrawRectangle(pen, rect);
		public void DrawImage(Image image, Rectangle rect) => Graphics.DrawImage(image, rect);
		public void DrawImage(Image image, int x, int y) => Graphics.DrawImage(image, x, y);
		public void DrawLine(Pen pen, Point a, Point b) => Graphics.DrawLine(pen, a, b);
		public void Dispose() { foreach (var b in brushes.Values) b.Dispose(); brushes.Clear(); }
	}
}

namespace DevExpress.Utils.Menu
{
	// What an editor's MenuManager is given (a BarManager).
	public interface IDXMenuManager { }
	public class DXMenuItem
	{
		public DXMenuItem() { }
		public DXMenuItem(string caption) { Caption = caption; }
		public DXMenuItem(string caption, EventHandler click) : this(caption) { Click += click; }
		public string Caption { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool BeginGroup { get; set; }
		public object Tag { get; set; }
		public Image Image { get; set; }
		public event EventHandler Click;
		internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
	}
	public class DXMenuCheckItem : DXMenuItem
	{
		public DXMenuCheckItem() { }
		public DXMenuCheckItem(string caption) : base(caption) { }
		public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
		public bool Checked { get; set; }
		public event EventHandler CheckedChanged;
	}
	public class DXSubMenuItem : DXMenuItem
	{
		public DXSubMenuItem() { }
		public DXSubMenuItem(string caption) : base(caption) { }
		public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
	}
	public class DXPopupMenu : DXSubMenuItem
	{
		public DXPopupMenu() { }
		public DXPopupMenu(string caption) : base(caption) { }
		// Shows the items as a ContextMenuStrip.
		public void Show(Control control, Point location)
		{
			var strip = new ContextMenuStrip();
			Fill(strip.Items, Items);
			strip.Show(control, location);
		}
		static void Fill(ToolStripItemCollection target, DXMenuItemCollection items)
		{
			foreach (var i in items)
			{
				if (!i.Visible) continue;
				if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				var mi = new ToolStripMenuItem(i.Caption, i.Image) { Enabled = i.Enabled, Checked = i is DXMenuCheckItem c && c.Checked };
				if (i is DXSubMenuItem sub && !(i is DXPopupMenu)) Fill(mi.DropDownItems, sub.Items);
				var item = i;
				mi.Click += (s, e) => item.RaiseClick();
				target.Add(mi);
			}
		}
	}
	public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem> { }
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
	public static class SkinStyle
	{
		public const string Blue = "Blue", Caramel = "Caramel", DevExpress = "DevExpress Style", MoneyTwins = "Money Twins", Office2019Black = "Office 2019 Black";
	}

	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
		public UserLookAndFeel() { }
		public UserLookAndFeel(object owner) { }
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public bool UseWindowsXPTheme { get; set; }
		public string SkinName { get; set; } = SkinStyle.DevExpress;
		public string ActiveSkinName => SkinName;
		public event EventHandler StyleChanged;
		public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
		public void SetDefaultStyle() { Style = LookAndFeelStyle.Skin; }
	}

	public class DefaultLookAndFeel : System.ComponentModel.Component
	{
		public DefaultLookAndFeel() { }
		public DefaultLookAndFeel(System.ComponentModel.IContainer container) { container?.Add(this); }
		public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
	}
}

namespace DevExpress.Skins
{
	public static class SkinManager
	{
		public static void EnableFormSkins() { }
		public static void EnableMdiFormSkins() { }
	}

	/// <summary>A skin's named colours.</summary>
	public class SkinColors
	{
		private readonly Dictionary<string, Color> table;
		public SkinColors(Dictionary<string, Color> table) { this.table = table; }
		// Names the skin doesn't hold fall back to the system colour of that name.
		public Color this[string name]
		{
			get
			{
				if (name != null && table.TryGetValue(name, out Color color)) return color;
				KnownColor known;
				return name != null && Enum.TryParse(name, true, out known) ? Color.FromKnownColor(known) : SystemColors.ControlText;
			}
		}
	}

	public class Skin
	{
		public Skin(string name, Dictionary<string, Color> colors) { Name = name; Colors = new SkinColors(colors); }
		public string Name { get; }
		public SkinColors Colors { get; }
	}

	public static class CommonSkins
	{
		private static readonly Dictionary<string, Color> light = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
		{
			{ "DisabledText", SystemColors.GrayText }, { "Separator", SystemColors.ControlDark }
		};
		private static readonly Dictionary<string, Color> dark = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
		{
			{ "ControlText", Color.FromArgb(241, 241, 241) }, { "WindowText", Color.FromArgb(241, 241, 241) },
			{ "DisabledText", Color.FromArgb(128, 128, 128) }, { "GrayText", Color.FromArgb(128, 128, 128) },
			{ "Window", Color.FromArgb(37, 37, 38) }, { "Control", Color.FromArgb(45, 45, 48) },
			{ "Separator", Color.FromArgb(63, 63, 70) }
		};
		public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
		{
			string name = (lookAndFeel ?? DevExpress.LookAndFeel.UserLookAndFeel.Default).ActiveSkinName ?? string.Empty;
			bool isDark = name.IndexOf("Black", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Dark", StringComparison.OrdinalIgnoreCase) >= 0;
			return new Skin(name, isDark ? dark : light);
		}
	}
}

namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
	public enum ColumnSortOrder { None, Ascending, Descending }
	public class SelectionChangedEventArgs : EventArgs
	{
		public SelectionChangedEventArgs() { }
		public SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
		public System.ComponentModel.CollectionChangeAction Action { get; }
		public int ControllerRow { get; }
	}
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
