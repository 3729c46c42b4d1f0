// Stand-in for DevExpress (DevExpress.XtraEditors controls), written from the callers; each editor hosts
// the nearest Windows Forms control (TextBox, ComboBox, CheckBox, NumericUpDown, ...).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
	public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
	public enum SplitFixedPanel { None, Panel1, Panel2 }
	public enum SplitCollapsePanel { None, Panel1, Panel2 }
	public enum SplitPanelVisibility { Both, Panel1, Panel2 }
	public enum LineOrientation { Default, Horizontal, Vertical }
	public enum LineLocation { Default, Left, Center, Right, Top, Bottom }

	public static class WindowsFormsSettings
	{
		public static Font DefaultFont { get => AppearanceObject.DefaultFont; set => AppearanceObject.DefaultFont = value; }
		public static Font DefaultMenuFont { get => AppearanceObject.DefaultMenuFont; set => AppearanceObject.DefaultMenuFont = value; }
		public static void LoadApplicationSettings() { }
		public static void EnableFormSkins() { }
		public static void ForceDirectXPaint() { }
	}

	public class BaseControl : Control, ISupportInitialize
	{
		static readonly ToolTip sharedTip = new ToolTip();
		string toolTip; ToolTipController controller;
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public virtual string ToolTip { get => toolTip; set { toolTip = value; sharedTip.SetToolTip(this, value); } }
		public string ToolTipTitle { get; set; }
		public ToolTipController ToolTipController { get => controller; set { controller = value; value?.Attach(this); } }
		public object SuperTip { get; set; }
		StyleController style;
		public StyleController StyleController { get => style; set { style = value; if (value?.Appearance.Font != null) Font = value.Appearance.Font; } }
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
		internal static void Forward(Control inner, Control outer, Action<KeyEventArgs> down, Action<KeyEventArgs> up, Action<KeyPressEventArgs> press)
		{
			inner.KeyDown += (s, e) => down(e);
			inner.KeyUp += (s, e) => up(e);
			inner.KeyPress += (s, e) => press(e);
		}
	}

	public class BaseStyleControl : BaseControl
	{
		BorderStyles borderStyle;
		public BaseStyleControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); OnAppearanceChanged(); };
		}
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public virtual BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; PerformLayout(); Invalidate(); } }
		protected virtual void OnAppearanceChanged() => Invalidate();
		protected int BorderWidth => borderStyle == BorderStyles.NoBorder ? 0 : borderStyle == BorderStyles.Style3D ? 2 : 1;
		public override Rectangle DisplayRectangle { get { var r = base.DisplayRectangle; r.Inflate(-BorderWidth, -BorderWidth); return r; } }
		protected void PaintBorder(Graphics g)
		{
			if (BorderWidth == 0) return;
			var r = ClientRectangle; r.Width--; r.Height--;
			using (var p = new Pen(Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor)) g.DrawRectangle(p, r);
		}
	}

	public class LabelControl : BaseStyleControl
	{
		LabelAutoSizeMode autoSizeMode; bool allowHtml;
		static readonly Regex hrefRx = new Regex("<href\\s*=?\\s*\"?([^\">]*)\"?>(.*?)</href>", RegexOptions.IgnoreCase);
		static readonly Regex tagRx = new Regex("<[^>]+>");
		public LabelControl() { BorderStyle = BorderStyles.NoBorder; TabStop = false; SetStyle(ControlStyles.Selectable, false); }
		public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; FitSize(); } }
		public bool AllowHtmlString { get => allowHtml; set { allowHtml = value; FitSize(); Invalidate(); } }
		public bool UseMnemonic { get; set; } = true;
		public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
		public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
		public bool AutoEllipsis { get; set; }
		public bool ShowToolTips { get; set; }
		public bool LineVisible { get; set; }
		public LineOrientation LineOrientation { get; set; }
		public LineLocation LineLocation { get; set; }
		public Image Image { get => ImageOptions.Image; set { ImageOptions.Image = value; Invalidate(); } }
		public ImageCollectionImageOptions ImageOptions { get; } = new ImageCollectionImageOptions();
		public ImageAlignToText ImageAlignToText { get; set; }
		public Color AppearanceHovered { get; set; }
		public event HyperlinkClickEventHandler HyperlinkClick;
		protected string DisplayText => allowHtml ? tagRx.Replace(hrefRx.Replace(Text ?? "", "$2"), "") : (Text ?? "");
		protected string FirstLink { get { var m = hrefRx.Match(Text ?? ""); return m.Success ? m.Groups[1].Value : null; } }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); Invalidate(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitSize(); }
		protected override void OnAppearanceChanged() { FitSize(); base.OnAppearanceChanged(); }
		bool Wraps => Appearance.TextOptions.WordWrap == WordWrap.Wrap;
		protected virtual void FitSize()
		{
			if (autoSizeMode == LabelAutoSizeMode.None) return;
			var flags = TextFormatFlags.NoPrefix;
			if (autoSizeMode == LabelAutoSizeMode.Vertical || (autoSizeMode == LabelAutoSizeMode.Default && Wraps))
			{
				var sz = TextRenderer.MeasureText(DisplayText, Font, new Size(Math.Max(1, Width), int.MaxValue), flags | TextFormatFlags.WordBreak);
				Height = Math.Max(sz.Height, Font.Height);
			}
			else
			{
				var sz = TextRenderer.MeasureText(DisplayText, Font, Size.Empty, flags);
				if (Image != null) sz.Width += Image.Width + 4;
				Size = new Size(sz.Width, Math.Max(sz.Height, Font.Height));
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var r = DisplayRectangle;
			if (Image != null) { e.Graphics.DrawImage(Image, r.X, r.Y + (r.Height - Image.Height) / 2, Image.Width, Image.Height); r.X += Image.Width + 4; r.Width -= Image.Width + 4; }
			var flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
			var to = Appearance.TextOptions;
			if (to.WordWrap == WordWrap.Wrap || autoSizeMode == LabelAutoSizeMode.Vertical) flags |= TextFormatFlags.WordBreak;
			flags |= to.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : to.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
			flags |= to.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : to.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
			var color = Enabled ? (IsLink ? Color.RoyalBlue : ForeColor) : SystemColors.GrayText;
			var font = IsLink ? new Font(Font, FontStyle.Underline) : Font;
			TextRenderer.DrawText(e.Graphics, DisplayText, font, r, color, flags);
			if (font != Font) font.Dispose();
			PaintBorder(e.Graphics);
		}
		protected virtual bool IsLink => FirstLink != null;
		protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); Cursor = IsLink ? Cursors.Hand : Cursors.Default; }
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (IsLink && e.Button == MouseButtons.Left) OnHyperlinkClick(new HyperlinkClickEventArgs { Link = FirstLink ?? Text, Text = DisplayText, MouseArgs = e });
		}
		protected virtual void OnHyperlinkClick(HyperlinkClickEventArgs e) => HyperlinkClick?.Invoke(this, e);
	}
	public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

	public class HyperlinkLabelControl : LabelControl
	{
		protected override bool IsLink => true;
		protected override void OnHyperlinkClick(HyperlinkClickEventArgs e) { e.Link = base.FirstLink ?? DisplayText; base.OnHyperlinkClick(e); }
	}

	public class PanelControl : XtraScrollableControl
	{
		public PanelControl() { SetStyle(ControlStyles.ContainerControl, true); TabStop = false; }
		public bool AutoSize2 { get; set; }
		public Image ContentImage { get; set; }
		public ContentAlignment ContentImageAlignment { get; set; }
		public bool ShowCaption { get; set; }
		protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); PaintBorder(e.Graphics); }
		protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); }
	}

	public class GroupControl : PanelControl
	{
		public GroupControl() { BorderStyle = BorderStyles.Default; ShowCaption = true; }
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public Locations CaptionLocation { get; set; }
		public new bool ShowCaption { get => base.ShowCaption; set { base.ShowCaption = value; PerformLayout(); Invalidate(); } }
		int CaptionHeight => ShowCaption ? (AppearanceCaption.Font ?? Font).Height + 8 : 0;
		public override Rectangle DisplayRectangle { get { var r = base.DisplayRectangle; r.Y += CaptionHeight; r.Height -= CaptionHeight; return r; } }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!ShowCaption) return;
			var r = new Rectangle(BorderWidth, BorderWidth, Width - 2 * BorderWidth, CaptionHeight);
			e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
			r.X += 6;
			TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Font ?? Font, r, AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
		}
	}
	public enum Locations { Default, Top, Bottom, Left, Right }

	public class XtraUserControl : UserControl
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class XtraForm : Form
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public bool AllowFormSkin { get; set; }
		public object IconOptions { get; set; }
	}

	public class XtraScrollableControl : BaseStyleControl
	{
		public bool AutoScroll { get; set; }
		public Size AutoScrollMinSize { get; set; }
		public Padding AutoScrollMargin { get; set; }
	}

	public class SplitterControl : Splitter, ISupportInitialize
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SplitGroupPanel : PanelControl
	{
		public SplitGroupPanel() { BorderStyle = BorderStyles.NoBorder; Dock = DockStyle.Fill; }
		public int MinSize { get; set; } = 10;
	}

	// Two panels with a movable splitter, built on a SplitContainer.
	public class SplitContainerControl : BaseStyleControl
	{
		readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
		bool horizontal = true; int position = -1; SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1; SplitPanelVisibility visibility;
		public SplitContainerControl()
		{
			BorderStyle = BorderStyles.NoBorder;
			split.Panel1.Controls.Add(Panel1);
			split.Panel2.Controls.Add(Panel2);
			Controls.Add(split);
			split.SplitterMoved += (s, e) => { position = fixedPanel == SplitFixedPanel.Panel2 ? Extent - split.SplitterDistance - split.SplitterWidth : split.SplitterDistance; SplitterPositionChanged?.Invoke(this, EventArgs.Empty); SplitterMoved?.Invoke(this, EventArgs.Empty); };
			Apply();
		}
		public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
		public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
		public event EventHandler SplitterPositionChanged;
		public event EventHandler SplitterMoved;
		public bool Horizontal { get => horizontal; set { horizontal = value; Apply(); } }
		public int SplitterPosition { get => position; set { position = value; Apply(); } }
		public SplitFixedPanel FixedPanel { get => fixedPanel; set { fixedPanel = value; Apply(); } }
		public SplitCollapsePanel CollapsePanel { get; set; }
		public bool Collapsed { get => split.Panel1Collapsed || split.Panel2Collapsed; set { if (CollapsePanel == SplitCollapsePanel.Panel1) split.Panel1Collapsed = value; else if (CollapsePanel == SplitCollapsePanel.Panel2) split.Panel2Collapsed = value; } }
		public SplitPanelVisibility PanelVisibility { get => visibility; set { visibility = value; split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; } }
		public bool IsSplitterFixed { get => split.IsSplitterFixed; set => split.IsSplitterFixed = value; }
		public bool ShowSplitGlyph { get; set; }
		public int SplitterWidth => split.SplitterWidth;
		int Extent => horizontal ? split.Width : split.Height;
		void Apply()
		{
			split.Orientation = horizontal ? Orientation.Vertical : Orientation.Horizontal;
			split.FixedPanel = fixedPanel == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : fixedPanel == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
			if (position < 0) return;
			int d = fixedPanel == SplitFixedPanel.Panel2 ? Extent - position - split.SplitterWidth : position;
			try { if (d > 0 && d < Extent) split.SplitterDistance = d; } catch (Exception) { }
		}
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (IsHandleCreated || Parent != null) Apply(); }
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Apply(); }
	}
}

