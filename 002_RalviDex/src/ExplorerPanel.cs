/*
 * A panel with two views that switch in place: a settings view where a source, options and a set
 * of names are chosen, and a results view with a tree of rows and an output text area.
 * SetResultsVisible swaps between them, and the back button returns to settings. The constructor
 * wraps the editors in adapter bindings from the DialogContext, and the getters hand those
 * bindings out. Callers fill the name lists with SetNames and SetIndexNames and read the selection
 * back with GetIndexNames. SetKeys builds the result rows and the name-to-row map, so it must run
 * before SetIndexes, which updates those rows and appends output text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

internal sealed partial class ExplorerPanel : ManagedUserControl, IDocumentEditor22, IWidget
{
    #region Declarations

    /// <summary>
    /// Adapters built in the constructor. They stay null when the parameterless constructor is
    /// used.
    /// </summary>
    IColumnView firstButtonBinding;
    IColumnView secondButtonBinding;
    IFieldList firstTextBinding;
    IFieldList secondTextBinding;
    CheckBinding checkBinding;
    IFieldList thirdTextBinding;
    IFieldList fourthTextBinding;
    SpinBinding firstSpinBinding;
    SpinBinding secondSpinBinding;
    /// <summary>
    /// Returned by GetCurrentOptions. No code here assigns it.
    /// </summary>
    CheckBinding currentOptions;

    /// <summary>
    /// Raised when the database drop-down opens, to fetch the list of names or an error text.
    /// </summary>
    ValuesNameHandler valuesRequested;
    /// <summary>
    /// Raised when the user moves items between the two lists, unless suppressSelectionEvents is
    /// above zero.
    /// </summary>
    StartCallback selectionChanged;

    /// <summary>
    /// A counter rather than a flag, so nested suppressing calls do not re-enable events early.
    /// </summary>
    int suppressSelectionEvents;

    /// <summary>
    /// Maps each key passed to SetKeys to its row, so SetIndexes can find rows by name. Each
    /// SetKeys call replaces it.
    /// </summary>
    Dictionary<string, TreeListNode> nodesByName;

    #endregion


    #region Constructors

    public ExplorerPanel()
    {
        InitializeComponent();
    }

    public ExplorerPanel(DialogContext context)
    {
        InitializeComponent();

        firstButtonBinding = context.CreateBarItemAdapter(runButtonItem);
        secondButtonBinding = context.CreateBarItemAdapter(actionButtonItem);
        firstTextBinding = context.CreateComboAdapter(serverComboBoxEdit, null);
        secondTextBinding = context.CreateComboAdapter(databaseComboBoxEdit, null);
        thirdTextBinding = context.CreateComboAdapter(modeComboBoxEdit, null);
        fourthTextBinding = context.CreateComboAdapter(formatComboBoxEdit, formatLabel);
        firstSpinBinding = context.CreateSpinAdapter(ThresholdSpin, thresholdLabel);
        secondSpinBinding = context.CreateSpinAdapter(DepthSpin, depthLabel);
        checkBinding = context.CreateCheckAdapter(optionCheckEdit, null);

        // The panel starts on the settings view with the back button hidden.
        SetResultsVisible(false);
    }

    #endregion


    #region Public Methods

    /// <summary>
    /// Replaces the left list's contents with the given names and passes each one a running index
    /// that counts from 0.
    /// </summary>
    public void SetNames(IEnumerable<string> names)
    {
        collectionsDualListBox.BeginUpdate2();
        try
        {
            collectionsDualListBox.ClearNodes2();
            int index = 0;
            foreach (string name in names)
            {
                // For example, names "a", "b" are added with indexes 0 and 1.
                collectionsDualListBox.AddLeftNode(name, 0, index++);
            }
        }
        finally
        {
            collectionsDualListBox.EndUpdate2();
        }
    }

    /// <summary>
    /// Builds one result row per key, with the name and an initial status, then switches to the
    /// results view and clears the output. A duplicate key adds a second row, but the map keeps
    /// only the later one.
    /// </summary>
    public void SetKeys(IEnumerable<string> keys)
    {
        nodesByName = new Dictionary<string, TreeListNode>();
        resultsTreeList.BeginUnboundLoad();
        try
        {
            resultsTreeList.ClearNodes();
            foreach (string key in keys)
            {
                TreeListNode node = resultsTreeList.AppendNode(null, null);
                node.SetValue(nameColumn, key);
                node.SetValue(statusColumn, StringLookup.GetString(-1399671493));
                nodesByName[key] = node;
            }
            SetResultsVisible(true);
            outputPanel.GetEditor().Clear();
        }
        finally
        {
            resultsTreeList.EndUnboundLoad();
        }
    }

    /// <summary>
    /// Only re-shows the back button, which SetResultsVisible(false) hides.
    /// </summary>
    public void ClearAll()
    {
        backButtonItem.Visibility = BarItemVisibility.Always;
    }

    /// <summary>
    /// Applies a batch of progress requests. Partial requests go to the output as primary text.
    /// Filter or range requests update the row named by the request, and requests with unknown
    /// names are ignored. All others go to the output as plain or secondary text, depending on
    /// IsExact.
    /// </summary>
    public void SetIndexes(IEnumerable<FindRequest> requests)
    {
        resultsTreeList.BeginUpdate();
        outputPanel.GetEditor().BeginUpdate();
        TreeListNode focusNode = null;
        try
        {
            foreach (FindRequest request in requests)
            {
                if (request.IsPartial())
                {
                    outputPanel.AppendPrimaryText(request.GetSortField() + StringLookup.GetString(-1399676686));
                    outputPanel.ScrollToEnd();
                }
                else if (request.UseFilter() || request.HasRange())
                {
                    TreeListNode node;
                    if (nodesByName.TryGetValue(request.GetName(), out node))
                    {
                        if (request.UseFilter())
                        {
                            node.SetValue(statusColumn, request.GetFilterText());
                            // When several rows match this status in one batch, the last one gets
                            // the focus.
                            if (request.GetFilterText() == StringLookup.GetString(-1399739976))
                            {
                                focusNode = node;
                            }
                        }
                        if (request.HasRange())
                        {
                            node.SetValue(processedColumn, request.GetOffset());
                            // A negative limit leaves the total cell unchanged, so the progress
                            // bar keeps its earlier total.
                            if (request.GetLimit() >= 0L)
                            {
                                node.SetValue(totalColumn, request.GetLimit());
                            }
                        }
                    }
                }
                else
                {
                    if (!request.IsExact())
                    {
                        outputPanel.AppendText(request.GetSortField() + StringLookup.GetString(-1399676686));
                    }
                    else
                    {
                        outputPanel.AppendSecondaryText(request.GetSortField() + StringLookup.GetString(-1399676686));
                    }
                    outputPanel.ScrollToEnd();
                }
            }
        }
        finally
        {
            outputPanel.GetEditor().EndUpdate();
            resultsTreeList.EndUpdate();
        }

        // The focus is set after EndUpdate, so it acts on the refreshed tree.
        if (focusNode != null)
        {
            resultsTreeList.SetFocusedNode(focusNode);
        }
    }

    /// <summary>
    /// Yields the names currently in the right-hand list, read lazily on enumeration.
    /// </summary>
    public IEnumerable<string> GetIndexNames()
    {
        foreach (string name in collectionsDualListBox.GetRightItems())
        {
            yield return name;
        }
    }

    /// <summary>
    /// Moves each given name from the left list to the right one. Selection events are suppressed
    /// so this programmatic change does not raise selectionChanged.
    /// </summary>
    public void SetIndexNames(IEnumerable<string> names)
    {
        suppressSelectionEvents++;
        collectionsDualListBox.BeginUpdate2();
        try
        {
            foreach (string name in names)
            {
                collectionsDualListBox.SelectInLeft(name);
            }
        }
        finally
        {
            collectionsDualListBox.EndUpdate2();
            suppressSelectionEvents--;
        }
    }

    public IColumnView GetFirstButton()
    {
        return firstButtonBinding;
    }

    public IColumnView GetSecondButton()
    {
        return secondButtonBinding;
    }

    public IFieldList GetFirstTextBox()
    {
        return firstTextBinding;
    }

    public IFieldList GetSecondTextBox()
    {
        return secondTextBinding;
    }

    public CheckBinding GetComboBox()
    {
        return checkBinding;
    }

    public IFieldList GetThirdTextBox()
    {
        return thirdTextBinding;
    }

    public IFieldList GetFourthTextBox()
    {
        return fourthTextBinding;
    }

    public SpinBinding GetFirstGrid()
    {
        return firstSpinBinding;
    }

    public SpinBinding GetSecondGrid()
    {
        return secondSpinBinding;
    }

    public CheckBinding GetCurrentOptions()
    {
        return currentOptions;
    }

    public void AddGridSelectHandler(ValuesNameHandler handler)
    {
        valuesRequested += handler;
    }

    public void RemoveGridSelectHandler(ValuesNameHandler handler)
    {
        valuesRequested -= handler;
    }

    public void AddGridChangedHandler(StartCallback handler)
    {
        selectionChanged += handler;
    }

    public void RemoveGridChangedHandler(StartCallback handler)
    {
        selectionChanged -= handler;
    }

    #endregion


    #region Overrides

    protected override int HelpTopicId()
    {
        return 190;
    }

    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap04();
    }

    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[] { barManager };
    }

    #endregion


    #region Private Methods

    /// <summary>
    /// Refills the database list each time it opens. The wait cursor is shown, and DoEvents lets it
    /// paint before the blocking handler call. On an error the message is shown and the list stays
    /// empty. The cursor is restored in every case.
    /// </summary>
    void DatabaseComboBoxEdit_QueryPopUp(object sender, CancelEventArgs e)
    {
        databaseComboBoxEdit.Properties.Items.Clear();
        Cursor = Cursors.WaitCursor;
        Application.DoEvents();
        try
        {
            IEnumerable<string> names;
            string error;
            valuesRequested(out names, out error);
            if (!string.IsNullOrEmpty(error))
            {
                MessageDisplay display = new MessageDisplay();
                display.ShowError(StringLookup.GetString(-1399707539) + error);
                return;
            }
            foreach (string name in names)
            {
                databaseComboBoxEdit.Properties.Items.Add(name);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Serves both the item-removed and item-returned events of the dual list.
    /// </summary>
    void OnSelectionChanged(string name)
    {
        if (suppressSelectionEvents == 0 && selectionChanged != null)
        {
            selectionChanged();
        }
    }

    void BackButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        SetResultsVisible(false);
    }

    /// <summary>
    /// Draws the processed cell as a progress bar: green for processed/total of the cell width, the
    /// theme window colour for the rest, then the cell text on top.
    /// </summary>
    void ResultsTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
        if (e.Column != processedColumn)
        {
            return;
        }

        long total = 0L;
        object totalValue = e.Node.GetValue(totalColumn);
        if (totalValue != null)
        {
            // The cell values are unboxed as long. A missing value counts as 0.
            total = (long)totalValue;
        }

        long processed = 0L;
        object processedValue = e.Node.GetValue(processedColumn);
        if (processedValue != null)
        {
            processed = (long)processedValue;
        }

        int doneWidth;
        if (processed <= 0L || total <= 0L)
        {
            doneWidth = 0;
        }
        else
        {
            // The multiplication runs in long before the division, so small fractions are not
            // lost. For example, width 170, processed 50 and total 200 give 8500 / 200 = 42
            // pixels. A zero or negative value on either side draws no green part.
            doneWidth = (int)(e.Bounds.Width * processed / total);
        }

        if (doneWidth != 0)
        {
            SolidBrush doneBrush = new SolidBrush(Color.Green);
            Rectangle doneRect = new Rectangle(e.Bounds.X, e.Bounds.Y, doneWidth, e.Bounds.Height);
            e.Graphics.FillRectangle(doneBrush, doneRect);
        }

        SolidBrush restBrush = new SolidBrush(ThemedForm.GetWindowColor());
        Rectangle restRect = new Rectangle(e.Bounds.X + doneWidth, e.Bounds.Y, e.Bounds.Width - doneWidth, e.Bounds.Height);
        e.Graphics.FillRectangle(restBrush, restRect);

        SolidBrush textBrush = new SolidBrush(ThemedForm.GetTextColor());
        e.Graphics.DrawString(e.CellText, e.Appearance.Font, textBrush, e.Bounds, e.Appearance.GetStringFormat());
        // This marks the cell as drawn, so the default rendering is skipped.
        e.Handled = true;
    }

    void SetResultsVisible(bool showResults)
    {
        if (showResults)
        {
            resultsSplitContainer.Visible = true;
            settingsPanel.Visible = false;
            // The total and processed columns show only when the check option is set. Its value is
            // read each time the results view opens.
            totalColumn.Visible = GetComboBox().GetValue();
            processedColumn.Visible = GetComboBox().GetValue();
            return;
        }

        resultsSplitContainer.Visible = false;
        settingsPanel.Visible = true;
        // The back button is hidden only here. Showing the results view does not re-show it;
        // ClearAll does.
        backButtonItem.Visibility = BarItemVisibility.Never;
    }

    #endregion
}
