// Stand-in for LiveCharts (WinForms): LiveCharts.WinForms.CartesianChart, a Windows Forms control that
// draws its series with GDI+ - lines, stacked areas and stacked columns - with legend, axes and
// mouse-wheel zoom on X.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using LiveCharts.Definitions.Series;
using LiveCharts.Helpers;
using LiveCharts.Wpf;

namespace LiveCharts.WinForms
{
	public class CartesianChart : UserControl
	{
		private static readonly Color[] Palette =
		{
			Color.FromArgb(33, 149, 242), Color.FromArgb(243, 67, 54), Color.FromArgb(254, 192, 7),
			Color.FromArgb(96, 125, 139), Color.FromArgb(0, 187, 211), Color.FromArgb(232, 30, 99),
			Color.FromArgb(254, 87, 34), Color.FromArgb(63, 81, 180), Color.FromArgb(203, 219, 57)
		};

		private SeriesCollection series;
		private UpdaterState updaterState;
		private int zoomPoints;

		public CartesianChart()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			AxisX = NewAxes();
			AxisY = NewAxes();
			Series = new SeriesCollection();
		}

		public bool DisableAnimations { get; set; }
		public LegendLocation LegendLocation { get; set; } = LegendLocation.None;
		public ZoomingOptions Zoom { get; set; }
		public System.Collections.ObjectModel.ObservableCollection<Axis> AxisX { get; }
		public System.Collections.ObjectModel.ObservableCollection<Axis> AxisY { get; }

		public SeriesCollection Series
		{
			get => series;
			set
			{
				if (series != null)
					series.CollectionChanged -= OnSeriesChanged;
				series = value ?? new SeriesCollection();
				series.CollectionChanged += OnSeriesChanged;
				foreach (ISeriesView s in series)
					Watch(s);
				Redraw();
			}
		}

		/// <summary>While paused, data changes do not redraw; Running redraws once.</summary>
		public UpdaterState UpdaterState
		{
			get => updaterState;
			set
			{
				updaterState = value;
				Redraw();
			}
		}

		private System.Collections.ObjectModel.ObservableCollection<Axis> NewAxes()
		{
			var axes = new System.Collections.ObjectModel.ObservableCollection<Axis>();
			axes.CollectionChanged += (s, e) => Redraw();
			return axes;
		}

		private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
				foreach (ISeriesView s in e.NewItems)
					Watch(s);
			Redraw();
		}

		private void Watch(ISeriesView s)
		{
			if (s?.Values != null)
			{
				s.Values.CollectionChanged -= OnValuesChanged;
				s.Values.CollectionChanged += OnValuesChanged;
			}
		}

		private void OnValuesChanged(object sender, NotifyCollectionChangedEventArgs e) => Redraw();

		private void Redraw()
		{
			if (updaterState == UpdaterState.Running)
				Invalidate();
		}

		private static double Value(object v) => v == null ? 0 : Convert.ToDouble(v);

		private Color SeriesColor(Series s, int index, bool fill)
		{
			Color? c = BrushColor.From(fill ? s.Fill : s.Stroke) ?? (fill ? BrushColor.From(s.Stroke) : null);
			return c ?? Palette[index % Palette.Length];
		}

		/// <summary>Mouse wheel narrows or widens the shown points, keeping the newest at the right.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (Zoom != ZoomingOptions.X && Zoom != ZoomingOptions.Xy)
				return;
			int count = PointCount();
			int shown = zoomPoints <= 0 ? count : zoomPoints;
			shown = e.Delta > 0 ? Math.Max(5, shown / 2) : shown * 2;
			zoomPoints = shown >= count ? 0 : shown;
			Invalidate();
		}

		private int PointCount() => series.Where(s => s.Values != null).Select(s => s.Values.Count).DefaultIfEmpty(0).Max();

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			var all = series.OfType<Series>().Where(s => s.Values != null).ToList();
			Rectangle plot = ClientRectangle;
			plot.Inflate(-8, -8);
			if (LegendLocation != LegendLocation.None && all.Count > 0)
				plot = DrawLegend(g, all, plot);

			int count = PointCount();
			int first = zoomPoints > 0 ? Math.Max(0, count - zoomPoints) : 0;
			int shown = Math.Max(1, count - first);
			Axis y = AxisY.FirstOrDefault(), x = AxisX.FirstOrDefault();

			// Stacked series add up per point; lines stand alone.
			var stackTops = new double[count];
			double max = 0, min = y != null && !double.IsNaN(y.MinValue) ? y.MinValue : double.MaxValue;
			foreach (Series s in all)
				for (int i = first; i < s.Values.Count; i++)
				{
					double v = Value(s.Values[i]);
					if (s is LineSeries)
						max = Math.Max(max, v);
					else
						max = Math.Max(max, stackTops[i] += v);
					if (y == null || double.IsNaN(y.MinValue))
						min = Math.Min(min, v);
				}
			if (min == double.MaxValue || min > 0)
				min = 0;
			if (max <= min)
				max = min + 1;

			int labelWidth = 0;
			if (y != null && y.ShowLabels)
				labelWidth = (int)g.MeasureString(y.Format(max), Font).Width + 6;
			int titleHeight = Font.Height + 4;
			var area = Rectangle.FromLTRB(plot.Left + labelWidth + (y?.Title != null ? titleHeight : 0), plot.Top + 4,
				plot.Right - 4, plot.Bottom - (x != null && x.ShowLabels ? titleHeight : 0) - (x?.Title != null ? titleHeight : 0));
			if (area.Width < 10 || area.Height < 10)
				return;

			float X(int i) => area.Left + (shown <= 1 ? area.Width / 2f : (i - first) * area.Width / (float)(shown - 1));
			float Y(double v) => (float)(area.Bottom - (v - min) * area.Height / (max - min));

			DrawAxes(g, area, x, y, min, max, first, count, X);

			var baseLine = new double[count];
			int index = 0;
			foreach (Series s in all)
			{
				Color stroke = SeriesColor(s, index, false), fill = SeriesColor(s, index, true);
				index++;
				int n = s.Values.Count;
				if (n <= first)
					continue;
				if (s is StackedColumnSeries col)
				{
					float w = Math.Max(2, area.Width / (float)shown * 0.7f);
					using (var b = new SolidBrush(fill))
					using (var font = new Font(Font.FontFamily, (float)Math.Max(6, s.FontSize * 0.75)))
						for (int i = first; i < n; i++)
						{
							double v = Value(s.Values[i]);
							float top = Y(baseLine[i] + v), bottom = Y(baseLine[i]);
							var r = new RectangleF(X(i) - w / 2, top, w, Math.Max(0, bottom - top));
							g.FillRectangle(b, r);
							if (col.DataLabels && r.Height > font.Height)
								g.DrawString(y?.Format(v) ?? v.ToString(), font, Brushes.White, r.X, r.Y);
							baseLine[i] += v;
						}
					continue;
				}
				var points = new List<PointF>();
				var lower = new List<PointF>();
				bool stacked = s is StackedAreaSeries;
				for (int i = first; i < n; i++)
				{
					double v = Value(s.Values[i]);
					double b0 = stacked ? baseLine[i] : 0;
					points.Add(new PointF(X(i), Y(b0 + v)));
					lower.Add(new PointF(X(i), Y(b0)));
					if (stacked)
						baseLine[i] += v;
				}
				float tension = (float)((s as LineSeries)?.LineSmoothness ?? ((StackedAreaSeries)s).LineSmoothness) * 0.5f;
				if (s.Fill != null || stacked)
				{
					using (var path = new GraphicsPath())
					{
						if (points.Count > 1)
							path.AddCurve(points.ToArray(), tension);
						lower.Reverse();
						if (lower.Count > 1)
							path.AddLines(lower.ToArray());
						path.CloseFigure();
						using (var b = new SolidBrush(stacked ? fill : Color.FromArgb(Math.Min((int)fill.A, 60), fill)))
							g.FillPath(b, path);
					}
				}
				using (var pen = new Pen(stroke, (float)Math.Max(1, s.StrokeThickness)))
				{
					if (points.Count > 1)
						g.DrawCurve(pen, points.ToArray(), tension);
					if (s is LineSeries line && line.PointGeometry != null)
						foreach (PointF p in points)
							g.DrawEllipse(pen, p.X - 3, p.Y - 3, 6, 6);
				}
			}
		}

		private Rectangle DrawLegend(Graphics g, List<Series> all, Rectangle plot)
		{
			int h = Font.Height + 6;
			bool vertical = LegendLocation == LegendLocation.Left || LegendLocation == LegendLocation.Right;
			int width = vertical ? all.Max(s => (int)g.MeasureString(s.Title ?? string.Empty, Font).Width) + 24 : plot.Width;
			int rows = 1, x = 0;
			if (!vertical)
				foreach (Series s in all)
				{
					int w = (int)g.MeasureString(s.Title ?? string.Empty, Font).Width + 28;
					if (x + w > plot.Width && x > 0)
					{
						rows++;
						x = 0;
					}
					x += w;
				}
			var box = LegendLocation == LegendLocation.Top ? new Rectangle(plot.Left, plot.Top, plot.Width, rows * h)
				: LegendLocation == LegendLocation.Bottom ? new Rectangle(plot.Left, plot.Bottom - rows * h, plot.Width, rows * h)
				: LegendLocation == LegendLocation.Left ? new Rectangle(plot.Left, plot.Top, width, plot.Height)
				: new Rectangle(plot.Right - width, plot.Top, width, plot.Height);
			int cx = box.Left, cy = box.Top, index = 0;
			using (var text = new SolidBrush(ForeColor))
				foreach (Series s in all)
				{
					string title = s.Title ?? string.Empty;
					int w = (int)g.MeasureString(title, Font).Width + 28;
					if (!vertical && cx + w > box.Right && cx > box.Left)
					{
						cx = box.Left;
						cy += h;
					}
					using (var b = new SolidBrush(SeriesColor(s, index++, false)))
						g.FillEllipse(b, cx + 2, cy + (h - 10) / 2, 10, 10);
					g.DrawString(title, Font, text, cx + 16, cy + 3);
					if (vertical)
						cy += h;
					else
						cx += w;
				}
			switch (LegendLocation)
			{
				case LegendLocation.Top: return Rectangle.FromLTRB(plot.Left, box.Bottom, plot.Right, plot.Bottom);
				case LegendLocation.Bottom: return Rectangle.FromLTRB(plot.Left, plot.Top, plot.Right, box.Top);
				case LegendLocation.Left: return Rectangle.FromLTRB(box.Right, plot.Top, plot.Right, plot.Bottom);
				default: return Rectangle.FromLTRB(plot.Left, plot.Top, box.Left, plot.Bottom);
			}
		}

		private void DrawAxes(Graphics g, Rectangle area, Axis x, Axis y, double min, double max, int first, int count, Func<int, float> X)
		{
			using (var grid = new Pen(Color.FromArgb(40, ForeColor)))
			using (var text = new SolidBrush(ForeColor))
			{
				const int steps = 5;
				for (int i = 0; i <= steps; i++)
				{
					double v = min + (max - min) * i / steps;
					float py = area.Bottom - area.Height * i / (float)steps;
					g.DrawLine(grid, area.Left, py, area.Right, py);
					if (y != null && y.ShowLabels)
					{
						string s = y.Format(v);
						SizeF size = g.MeasureString(s, Font);
						g.DrawString(s, Font, text, area.Left - size.Width - 2, py - size.Height / 2);
					}
				}
				if (y?.Title != null)
				{
					GraphicsState state = g.Save();
					g.TranslateTransform(area.Left - g.MeasureString(y.Format(max), Font).Width - Font.Height - 6, area.Top + area.Height / 2f);
					g.RotateTransform(-90);
					SizeF size = g.MeasureString(y.Title, Font);
					g.DrawString(y.Title, Font, text, -size.Width / 2, 0);
					g.Restore(state);
				}
				if (x == null)
					return;
				if (x.ShowLabels && x.Labels != null && count > first)
				{
					float lastRight = float.MinValue;
					for (int i = first; i < count && i < x.Labels.Count; i++)
					{
						string s = x.Labels[i] ?? string.Empty;
						SizeF size = g.MeasureString(s, Font);
						float px = X(i) - size.Width / 2;
						if (px < lastRight + 8)
							continue;
						g.DrawString(s, Font, text, px, area.Bottom + 2);
						lastRight = px + size.Width;
					}
				}
				if (x.Title != null)
				{
					SizeF size = g.MeasureString(x.Title, Font);
					g.DrawString(x.Title, Font, text, area.Left + (area.Width - size.Width) / 2, area.Bottom + Font.Height + 4);
				}
			}
		}
	}
}
