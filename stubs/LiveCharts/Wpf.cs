// Stand-in for LiveCharts (WinForms): the series and axis types (LiveCharts.Wpf names); brushes may be
// System.Drawing brushes/colours or any brush object with a Color property.
using System;
using System.Collections.Generic;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Wpf
{
	/// <summary>Marker drawn at each point; DefaultGeometries.None draws none.</summary>
	public sealed class PointGeometryShape
	{
		internal static readonly PointGeometryShape Circle = new PointGeometryShape();

		private PointGeometryShape()
		{
		}
	}

	public static class DefaultGeometries
	{
		public static readonly PointGeometryShape None = null;
	}

	/// <summary>Grid line settings of an axis; named by the callers, the stand-in draws its own grid.</summary>
	public class Separator
	{
	}

	public class Axis
	{
		public string Title { get; set; }
		public double MinValue { get; set; } = double.NaN;
		public bool ShowLabels { get; set; } = true;
		public bool DisableAnimations { get; set; }
		public IList<string> Labels { get; set; }
		public Func<double, string> LabelFormatter { get; set; }

		internal string Format(double value) => LabelFormatter != null ? LabelFormatter(value) : value.ToString("0.##");
	}

	public abstract class Series : ISeriesView
	{
		public IChartValues Values { get; set; }
		public string Title { get; set; }
		public object Stroke { get; set; }
		public object Fill { get; set; }
		public double StrokeThickness { get; set; } = 2;
		public double FontSize { get; set; } = 11;
		public bool DataLabels { get; set; }
	}

	public class LineSeries : Series
	{
		public PointGeometryShape PointGeometry { get; set; } = PointGeometryShape.Circle;
		public double LineSmoothness { get; set; } = 0.7;
	}

	public class StackedAreaSeries : Series
	{
		public double LineSmoothness { get; set; } = 0.7;
	}

	public class StackedColumnSeries : Series
	{
		public StackMode StackMode { get; set; }
	}
}
