// Stand-in for LiveCharts (WinForms): the chart data model - values, series, axes and options.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
	public enum LegendLocation { None, Top, Bottom, Left, Right }

	public enum ZoomingOptions { None, X, Y, Xy }

	public enum UpdaterState { Running, Paused }

	public enum StackMode { Values, Percentage }

	public enum AxisPosition { LeftBottom, RightTop }

	/// <summary>Values of one series; the chart redraws when they change.</summary>
	public interface IChartValues : IList, INotifyCollectionChanged
	{
	}

	public class ChartValues<T> : ObservableCollection<T>, IChartValues
	{
		public ChartValues()
		{
		}

		public ChartValues(IEnumerable<T> values) : base(values)
		{
		}
	}

	public class SeriesCollection : ObservableCollection<ISeriesView>
	{
	}
}

namespace LiveCharts.Definitions.Series
{
	public interface ISeriesView
	{
		IChartValues Values { get; set; }
		string Title { get; set; }
	}
}

namespace LiveCharts.Helpers
{
	/// <summary>Reads a colour from a brush given as a System.Drawing colour or brush, or any brush with a Color (A, R, G, B).</summary>
	public static class BrushColor
	{
		public static Color? From(object brush)
		{
			switch (brush)
			{
				case null: return null;
				case Color c: return c;
				case SolidBrush b: return b.Color;
			}
			object color = brush.GetType().GetProperty("Color")?.GetValue(brush);
			if (color == null)
				return null;
			Type t = color.GetType();
			byte Part(string name) => Convert.ToByte(t.GetProperty(name)?.GetValue(color) ?? (byte)255);
			return Color.FromArgb(Part("A"), Part("R"), Part("G"), Part("B"));
		}
	}

}
