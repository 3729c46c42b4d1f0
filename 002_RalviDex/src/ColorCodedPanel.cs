/*
 * Shows server status samples as ten time-series charts spread over the four tabs of the
 * designer-built tab control. The parameterless constructor creates the charts and places them in
 * each tab's layout panel. The context constructor chains to it and then binds each chart to its
 * colour, label and value-formatting settings. AddItems appends one point per sample to every
 * chart inside a begin/end update bracket, and SetPriority passes a point limit to every chart.
 * All bulk operations go through _axisCharts, which holds each chart the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

internal sealed partial class ColorCodedPanel : ManagedUserControl, IPriorityItem, IWidget
{
    private readonly DialogContext _context;

    private int _priority;
    /// <summary>
    /// Every chart created by the parameterless constructor, in creation order. SetPriority and
    /// AddItems iterate this list, so a new chart must be added here too or it will miss bulk
    /// updates.
    /// </summary>
    private List<ChartPanel> _axisCharts;
    private ChartPanel _axisInserts;
    private ChartPanel _axisUpdates;
    private ChartPanel _axisQueries;
    private ChartPanel _axisDeletes;
    private ChartPanel _axisGetMores;
    private ChartPanel _axisCommands;
    private ChartPanel _axisConnections;
    private ChartPanel _axisFaults;
    private ChartPanel _axisReads;
    private ChartPanel _axisWrites;

    public ColorCodedPanel()
    {
        InitializeComponent();
        // Each chart is created, placed into a layout panel cell and then registered in
        // _axisCharts. A chart left out of the list would never get BeginUpdate, EndUpdate or
        // SetMaxPoints.
        _axisCharts = new List<ChartPanel>();

        _axisInserts = CreateChartUC();
        tableLayoutPanel1.Controls.Add(_axisInserts, 0, 0);
        _axisCharts.Add(_axisInserts);

        _axisUpdates = CreateChartUC();
        tableLayoutPanel1.Controls.Add(_axisUpdates, 1, 0);
        _axisCharts.Add(_axisUpdates);

        _axisDeletes = CreateChartUC();
        tableLayoutPanel1.Controls.Add(_axisDeletes, 2, 0);
        _axisCharts.Add(_axisDeletes);

        _axisQueries = CreateChartUC();
        tableLayoutPanel1.Controls.Add(_axisQueries, 3, 0);
        _axisCharts.Add(_axisQueries);

        _axisGetMores = CreateChartUC();
        tlpMemory.Controls.Add(_axisGetMores, 0, 0);
        _axisCharts.Add(_axisGetMores);

        _axisCommands = CreateChartUC();
        tlpMemory.Controls.Add(_axisCommands, 1, 0);
        _axisCharts.Add(_axisCommands);

        _axisConnections = CreateChartUC();
        tlRequests.Controls.Add(_axisConnections, 0, 0);
        _axisCharts.Add(_axisConnections);

        _axisFaults = CreateChartUC();
        tlCommandStats.Controls.Add(_axisFaults, 0, 0);
        _axisCharts.Add(_axisFaults);

        _axisReads = CreateChartUC();
        tlCommandStats.Controls.Add(_axisReads, 1, 0);
        _axisCharts.Add(_axisReads);

        _axisWrites = CreateChartUC();
        tlCommandStats.Controls.Add(_axisWrites, 2, 0);
        _axisCharts.Add(_axisWrites);

        panelTip.Visible = false;
    }

    /// <summary>
    /// Chaining to this() means all ten charts already exist when the bindings below run. A null
    /// context throws before any chart is bound.
    /// </summary>
    public ColorCodedPanel(DialogContext context) : this()
    {
        if (context == null)
        {
            throw new ArgumentNullException(nameof(context));
        }

        _context = context;

        System.Windows.Media.Color green = System.Windows.Media.Color.FromRgb(20, 165, 80);
        System.Windows.Media.Color purple = System.Windows.Media.Color.FromRgb(110, 75, 170);
        System.Windows.Media.Color red = System.Windows.Media.Color.FromRgb(125, 5, 5);
        System.Windows.Media.Color teal = System.Windows.Media.Color.FromRgb(15, 125, 95);
        System.Windows.Media.Color olive = System.Windows.Media.Color.FromRgb(150, 150, 0);

        // Single-series charts get a BrushSettings with a fill colour, label, description and
        // width 0.05. Only the inserts and updates brushes also set a stroke colour.
        var insertsBrush = new BrushSettings();
        insertsBrush.SetFillColor(green);
        insertsBrush.SetStrokeColor(green);
        insertsBrush.SetLabel(StringLookup.GetString(-1399727368));
        insertsBrush.SetDescription(StringLookup.GetString(-1399727575));
        insertsBrush.SetWidth(0.05);
        _axisInserts.BindSource(insertsBrush);

        var updatesBrush = new BrushSettings();
        updatesBrush.SetFillColor(purple);
        updatesBrush.SetStrokeColor(purple);
        updatesBrush.SetLabel(StringLookup.GetString(-1399727540));
        updatesBrush.SetDescription(StringLookup.GetString(-1399727575));
        updatesBrush.SetWidth(0.05);
        _axisUpdates.BindSource(updatesBrush);

        var deletesBrush = new BrushSettings();
        deletesBrush.SetFillColor(green);
        deletesBrush.SetLabel(StringLookup.GetString(-1399727227));
        deletesBrush.SetDescription(StringLookup.GetString(-1399727155));
        deletesBrush.SetWidth(0.05);
        _axisDeletes.BindSource(deletesBrush);

        var queriesBrush = new BrushSettings();
        queriesBrush.SetFillColor(purple);
        queriesBrush.SetLabel(StringLookup.GetString(-1399727134));
        queriesBrush.SetDescription(StringLookup.GetString(-1399727155));
        queriesBrush.SetWidth(0.05);
        _axisQueries.BindSource(queriesBrush);

        var getMoresBrush = new BrushSettings();
        getMoresBrush.SetFillColor(green);
        getMoresBrush.SetLabel(StringLookup.GetString(-1399727317));
        getMoresBrush.SetDescription(StringLookup.GetString(-1399727279));
        getMoresBrush.SetWidth(0.05);
        _axisGetMores.BindSource(getMoresBrush);

        var commandsBrush = new BrushSettings();
        commandsBrush.SetFillColor(purple);
        commandsBrush.SetLabel(StringLookup.GetString(-1399727253));
        commandsBrush.SetDescription(StringLookup.GetString(-1399727279));
        commandsBrush.SetWidth(0.05);
        _axisCommands.BindSource(commandsBrush);

        var connectionsBrush = new BrushSettings();
        connectionsBrush.SetFillColor(red);
        connectionsBrush.SetLabel(StringLookup.GetString(-1399727982));
        connectionsBrush.SetDescription("Requests");
        connectionsBrush.SetWidth(0.05);
        _axisConnections.BindSource(connectionsBrush);

        // Two-series charts use ChartOptions with a repeat count of 2 and two colours and two
        // labels. These are in the same order as the two values AddItems appends for this chart:
        // faults first, flushes second.
        var faultsOptions = new ChartOptions();
        faultsOptions.SetRepeatCount(2);
        faultsOptions.SetColors(new System.Windows.Media.Color[] { teal, olive });
        faultsOptions.SetLabels(new string[] { StringLookup.GetString(-1399727921), StringLookup.GetString(-1399727902) });
        faultsOptions.SetThreshold(0.05);
        // The value callback scales by one million before formatting the result as a byte size, so
        // a value of 2.5 becomes 2500000 bytes. The cast to long drops any fraction left after
        // scaling.
        faultsOptions.SetParent(value => TextHelpers2.FormatByteSize((long)(value * 1e+06)));
        _axisFaults.BindSource(faultsOptions);

        var readsBrush = new BrushSettings();
        readsBrush.SetFillColor(red);
        readsBrush.SetLabel(StringLookup.GetString(-1399728097));
        readsBrush.SetDescription(StringLookup.GetString(-1399728058));
        readsBrush.SetWidth(0.05);
        _axisReads.BindSource(readsBrush);

        var writesOptions = new ChartOptions();
        writesOptions.SetRepeatCount(2);
        writesOptions.SetColors(new System.Windows.Media.Color[] { teal, olive });
        writesOptions.SetLabels(new string[] { StringLookup.GetString(-1399728048), StringLookup.GetString(-1399728014) });
        writesOptions.SetThreshold(0.05);
        // Here the value is cast to long with no scaling, so 3.9 is shown as the abbreviated count
        // of 3.
        writesOptions.SetParent(value => TextHelpers2.FormatCountAbbreviated((long)value));
        _axisWrites.BindSource(writesOptions);
    }

    /// <summary>
    /// The same number is stored in _priority and passed to every chart's SetMaxPoints.
    /// </summary>
    public void SetPriority(int priority)
    {
        _priority = priority;
        foreach (ChartPanel chart in _axisCharts)
        {
            chart.SetMaxPoints(priority);
        }
    }

    /// <summary>
    /// The formatted timestamp is the category label each chart receives for a sample, so all
    /// charts share the same x-axis labels.
    /// </summary>
    private static string FormatTime(DateTime time)
    {
        return time.ToString(StringLookup.GetString(-1399727715));
    }

    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap29();
    }

    /// <summary>
    /// Charts fill their layout cell with no margin and 4 pixels of inner padding, and take the
    /// panel's font at creation time.
    /// </summary>
    private ChartPanel CreateChartUC()
    {
        var chart = new ChartPanel()
        {
            Dock = DockStyle.Fill,
            Margin = new Padding(0),
            Padding = new Padding(4),
        };
        chart.Font = Font;
        return chart;
    }

    public void AddItems(IEnumerable<ServerStatusSample> samples)
    {
        // Every chart enters update mode before any point is appended. The finally block ends the
        // update on each chart even if enumerating the samples or appending throws, so no chart is
        // left in update mode.
        foreach (ChartPanel chart in _axisCharts)
        {
            chart.BeginUpdate();
        }
        try
        {
            foreach (ServerStatusSample sample in samples)
            {
                // One timestamp string is computed per sample and reused for all ten charts, which
                // keeps their points aligned.
                string time = FormatTime(sample.Timestamp2());
                _axisInserts.AppendValues(time, new long[] { sample.Inserts2() });
                _axisUpdates.AppendValues(time, new long[] { sample.Updates2() });
                _axisQueries.AppendValues(time, new long[] { sample.Queries2() });
                _axisDeletes.AppendValues(time, new long[] { sample.Deletes2() });
                _axisGetMores.AppendValues(time, new long[] { sample.GetMores2() });
                _axisCommands.AppendValues(time, new long[] { sample.Commands2() });
                _axisConnections.AppendValues(time, new long[] { sample.Connections2() });
                // These two-element arrays must match the two labels and colours set in the
                // context constructor: faults pair with flushes here, and writes pair with pages
                // below.
                _axisFaults.AppendValues(time, new long[] { sample.Faults2(), sample.Flushes2() });
                _axisReads.AppendValues(time, new long[] { sample.Reads2() });
                _axisWrites.AppendValues(time, new long[] { sample.Writes2(), sample.Pages2() });
            }
        }
        finally
        {
            foreach (ChartPanel chart in _axisCharts)
            {
                chart.EndUpdate();
            }
        }
    }

    /// <summary>
    /// Any text other than an empty string shows the banner, and a null text also counts as
    /// non-empty here. An empty string hides it.
    /// </summary>
    public void SetOwner(string text)
    {
        panelTip.Visible = text != string.Empty;
        panelTip.InfoText = text;
    }

    /// <summary>
    /// Hands the base class the designer's bar manager, which owns the bottom status bar and the
    /// Refresh item.
    /// </summary>
    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[] { barManager1 };
    }
}
