/*
 * A WinForms panel hosting a LiveCharts cartesian chart that shows a rolling window of long
 * values. BindSource builds the series and axes from a settings object. AppendValues adds one X
 * label plus one value per series, and RefreshAxis trims the oldest points so the max-points limit
 * is not exceeded. BeginUpdate/EndUpdate pause chart updates and defer trimming until the
 * outermost EndUpdate. BindSource must run before AppendValues or EndUpdate, because xAxis and the
 * series are created there.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using LiveCharts;
using LiveCharts.Definitions.Series;
using LiveCharts.Helpers;
using LiveCharts.WinForms;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Media;
using AxisPosition = LiveCharts.AxisPosition;
using Brush = System.Windows.Media.Brush;
using LegendLocation = LiveCharts.LegendLocation;
using Separator = LiveCharts.Wpf.Separator;
using UpdaterState = LiveCharts.UpdaterState;

#nullable disable
internal sealed class ChartPanel : PlaceholderPanel
{
  /// <summary>
  /// Maximum number of points kept per series and of labels kept on the X axis. It is read through
  /// GetMaxPoints, set through SetMaxPoints, and starts at 100 from the constructor.
  /// </summary>
  private int refreshCount;
  private readonly LiveCharts.WinForms.CartesianChart chart;
  private Axis xAxis;
  /// <summary>
  /// Nesting depth of BeginUpdate calls; trimming in AppendValues is skipped while it is above
  /// zero.
  /// </summary>
  private int updateCount;
  private IContainer components;
  private SimpleButton _warningButton;
  private ToolTipController toolTipController1;

  public ChartPanel()
  {
    this.InitializeComponent();
    // The chart is docked to fill the panel. Animations are off and zooming is limited to the X
    // axis.
    this.chart = new LiveCharts.WinForms.CartesianChart()
    {
      Parent = this,
      Dock = DockStyle.Fill,
      DisableAnimations = true,
      LegendLocation = LegendLocation.Top,
      BackColor = System.Drawing.SystemColors.Window,
      Zoom = ZoomingOptions.X
    };
    this.SetMaxPoints(100);
    this._warningButton.Visible = false;
  }

  public void BindSource(ElementBase source)
  {
    // The series collection is replaced on each call, while the Y and X axes below are appended to
    // the chart's existing axis collections.
    this.chart.Series = new SeriesCollection();
    foreach (ISeriesView isrs in this.ChartData(source))
      this.chart.Series.Add(isrs);
    Axis axis = new Axis()
    {
      MinValue = 0.0,
      ShowLabels = true,
      Title = source.GetDescription(),
    };
    // The label delegate calls GetParent() again each time a Y value is formatted, so it uses
    // whatever formatter the source returns at that moment.
    if (source.GetParent() != null)
      axis.LabelFormatter = d => source.GetParent()(d);
    this.chart.AxisY.Add(axis);
    this.xAxis = new Axis()
    {
      Title = source.GetTitle(),
      ShowLabels = true,
      DisableAnimations = true,
      Labels = new List<string>()
    };
    this.chart.AxisX.Add(this.xAxis);
    // Trims any points already present down to the current limit.
    this.RefreshAxis();
  }

  public void BeginUpdate()
  {
    // The counter makes calls nestable: two BeginUpdate calls need two EndUpdate calls before the
    // chart resumes.
    this.chart.UpdaterState = UpdaterState.Paused;
    ++this.updateCount;
  }

  public void EndUpdate()
  {
    // The count never goes below zero. An unmatched EndUpdate with the count at 0 leaves it at 0
    // and still trims and sets the chart running.
    if (this.updateCount > 0)
      --this.updateCount;
    if (this.updateCount != 0)
      return;
    this.RefreshAxis();
    this.chart.UpdaterState = UpdaterState.Running;
  }

  public void AppendValues(string label, long[] values)
  {
    // Values map by position: values[i] goes to series i. A shorter array leaves later series one
    // point behind the labels. A longer array fails at the first index past the last series.
    this.xAxis.Labels.Add(label);
    for (int index = 0; index < values.Length; ++index)
      this.chart.Series[index].Values.Add(values[index]);
    // While updates are suspended, the window can grow past the limit until the outermost
    // EndUpdate trims it.
    if (this.updateCount != 0)
      return;
    this.RefreshAxis();
  }

  /// <summary>
  /// Chooses a series builder by the runtime type of the source, checking types in this order. The
  /// first match wins and any other type throws.
  /// </summary>
  private ISeriesView[] ChartData(ElementBase source)
  {
    if (source is BrushSettings singleLineData)
      return this.SingleLineSeries(singleLineData);
    if (source is ChartOptions seriesData)
      return this.LinesSeries(seriesData);
    if (source is ThemeSettings2)
      return this.PercentageSeries((ThemeSettings2)source);
    if (source is PaletteSettings)
      return this.StackedSeries((PaletteSettings)source);
    throw new Exception("Unknown charting series type");
  }

  /// <summary>
  /// Builds one line series per GetRepeatCount. Colours and labels apply per index only where
  /// provided. For example, with 3 series and 2 colours, the third series keeps the library's
  /// default stroke.
  /// </summary>
  private ISeriesView[] LinesSeries(ChartOptions seriesData)
  {
    List<ISeriesView> isrvList = new List<ISeriesView>();
    for (int index1 = 0; index1 < seriesData.GetRepeatCount(); ++index1)
    {
      LineSeries isrv = new LineSeries()
      {
        Values = new ChartValues<long>(),
        PointGeometry = DefaultGeometries.None,
        LineSmoothness = seriesData.GetThreshold(),
        StrokeThickness = (double)seriesData.GetScale(),
        FontSize = (double)this.Font.Size
      };
      if (seriesData.GetColors().Length > index1)
        isrv.Stroke = new SolidColorBrush(seriesData.GetColors()[index1]);
      if (seriesData.GetLabels().Length > index1)
        isrv.Title = seriesData.GetLabels()[index1];
      isrvList.Add(isrv);
    }
    return isrvList.ToArray();
  }

  /// <summary>
  /// Builds stacked areas, one per GetLineWidth, using the same colour for stroke and fill.
  /// </summary>
  private ISeriesView[] StackedSeries(PaletteSettings seriesData)
  {
    List<ISeriesView> isrvList = new List<ISeriesView>();
    for (int index1 = 0; index1 < seriesData.GetLineWidth(); ++index1)
    {
      StackedAreaSeries isrv = new StackedAreaSeries()
      {
        Values = new ChartValues<long>(),
        LineSmoothness = seriesData.GetOffset(),
        FontSize = (double)this.Font.Size
      };
      if (seriesData.GetColors().Length > index1)
      {
        isrv.Stroke = new SolidColorBrush(seriesData.GetColors()[index1]);
        isrv.Fill = new SolidColorBrush(seriesData.GetColors()[index1]);
      }
      if (seriesData.GetLabels().Length > index1)
        isrv.Title = seriesData.GetLabels()[index1];
      isrvList.Add(isrv);
    }
    return isrvList.ToArray();
  }

  private ISeriesView[] PercentageSeries(ThemeSettings2 seriesData)
  {
    List<ISeriesView> isrvList = new List<ISeriesView>();
    // Every column series first takes the shared GetLabel title, which a per-index name from
    // GetNames overrides when one exists. StackMode.Values stacks raw values rather than
    // percentages.
    for (int index1 = 0; index1 < seriesData.GetLevel(); ++index1)
    {
      StackedColumnSeries isrv = new StackedColumnSeries()
      {
        Values = new ChartValues<long>(),
        Title = seriesData.GetLabel(),
        DataLabels = seriesData.GetEnabled(),
        StackMode = LiveCharts.StackMode.Values,
        FontSize = (double)this.Font.Size
      };
      if (seriesData.GetColors().Length > index1)
      {
        isrv.Stroke = new SolidColorBrush(seriesData.GetColors()[index1]);
        isrv.Fill = new SolidColorBrush(seriesData.GetColors()[index1]);
      }
      if (seriesData.GetNames().Length > index1)
        isrv.Title = seriesData.GetNames()[index1];
      isrvList.Add(isrv);
    }
    return isrvList.ToArray();
  }

  private ISeriesView[] SingleLineSeries(BrushSettings seriesData)
  {
    // Builds a single line series, so AppendValues for this source expects arrays of length 1.
    ISeriesView[] isrvArray = new ISeriesView[1];
    isrvArray[0] = new LineSeries()
    {
      Values = new ChartValues<long>(),
      Title = seriesData.GetLabel(),
      PointGeometry = DefaultGeometries.None,
      LineSmoothness = seriesData.GetWidth(),
      StrokeThickness = (double)seriesData.GetOpacity(),
      Stroke = new SolidColorBrush(seriesData.GetFillColor()),
      Fill = new SolidColorBrush(seriesData.GetStrokeColor()),
      FontSize = (double)this.Font.Size
    };
    return isrvArray;
  }

  private void RefreshAxis()
  {
    // Removes entries from the front, so the oldest go first. With a limit of 100 and 103 labels,
    // the first 3 are dropped. Labels and values stay aligned as long as each pair was appended
    // together.
    while (this.xAxis.Labels.Count > this.GetMaxPoints())
      this.xAxis.Labels.RemoveAt(0);
    for (int index = 0; index < this.chart.Series.Count; ++index)
    {
      while (this.chart.Series[index].Values.Count > this.GetMaxPoints())
        this.chart.Series[index].Values.RemoveAt(0);
    }
  }

  public int GetMaxPoints() => this.refreshCount;

  internal void SetMaxPoints(int value) => this.refreshCount = value;

  /// <summary>
  /// The button shows for any text other than the empty string, including null. The text itself is
  /// not displayed.
  /// </summary>
  public void SetClearButtonVisible(string text) => this._warningButton.Visible = text != string.Empty;

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
          this._warningButton = new SimpleButton();
          this.toolTipController1 = new ToolTipController();
          this.SuspendLayout();
          // 
          // _warningButton
          // 
          this._warningButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
          this._warningButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f);
          this._warningButton.Appearance.Options.UseFont = true;
          this._warningButton.Image = ((System.Drawing.Image)(ImageResources7.LoadBitmap18()));
          this._warningButton.Location = new System.Drawing.Point(583, 3);
          this._warningButton.Name = "_warningButton";
          this._warningButton.Size = new System.Drawing.Size(24, 24);
          this._warningButton.TabIndex = 0;
          // 
          // ChartPanel
          // 
          this.Controls.Add(this._warningButton);
          this.Font = new System.Drawing.Font("Segoe UI", 10f);
          this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
          this.Name = "CartesianChart";
          this.Size = new System.Drawing.Size(610, 491);
          this.ResumeLayout(false);
      }
}
