/*
 * Runs the result side of a script editor panel. It has a wait panel with a progress message, a
 * row count and an Abort button, plus a result tab control with a read-only text view, a document
 * view hosting the injected data editor, and a redirect-to-file tab. The constructor wraps the
 * Abort button, the explain menu items and the file-redirect controls through the control factory
 * and exposes them as interface properties, so callers work through those wrappers.
 * SetDatabaseName opens a run by showing the wait panel. SetRange and SetPageSize update it,
 * marshaling to the UI thread when needed, and Reset closes it. Bottom statement bars are created
 * by SetSort under an integer handle and rewritten by SetSortOptions with that same handle.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

public class ShellForm : ScriptEditorFormBase, IQueryEditor, IWidget, IDatabaseEvents
{
    /// <summary>
    /// Wraps the redirect-to-file checkbox and is exposed as Fields; its two siblings wrap the file
    /// name editor (Summary) and the replace checkbox (Aggregates).
    /// </summary>
    private readonly ICheckBinding _fileState;
    private readonly IEditorBinding _fileNameState;
    private readonly ICheckBinding _replaceFileState;
    /// <summary>
    /// Submenu holding the three explain modes, shown both on the toolbar and in each script
    /// editor's popup menu.
    /// </summary>
    private readonly BarSubItem _explainUnderCursorItem;
    /// <summary>
    /// Autocomplete keywords refilled by SetColumns and handed to every script editor, both
    /// existing and newly created.
    /// </summary>
    private readonly List<string> _autocompleteKeywordList;
    /// <summary>
    /// Created on the first SetSort call and reused by the progress item of every later statement
    /// bar.
    /// </summary>
    private RepositoryItemMarqueeProgressBar _progressBarRepositoryItem;
    /// <summary>
    /// Time of the last progress-text update; SetRange skips calls within 500 ms of it, and
    /// SetDatabaseName resets it to MinValue so the first update of a run always passes.
    /// </summary>
    private System.DateTime _lastWorkingInterfaceRefresh;

    private IContainer components;
    private BarStaticItem bsiLinesReceived;
    private PanelControl paWait;
    private SimpleButton bAbortExecuting;
    private LabelControl laPleaseWait;
    private LabelControl laRowsCount;
    private LabelControl laRowsCountLabel;
    private XtraTabControl tcResult;
    private XtraTabPage tpTextView;
    private ScriptEditorControl edTextView;
    private XtraTabPage tpDocumentView;
    private XtraTabPage tpSaveToFile;
    private CheckEdit edReplaceFile;
    private FileEditControl edFileName;
    private LabelControl laFileName;
    private CheckEdit edSaveToFile;
    public PanelControl paWaitPanel;

    public ShellForm()
    {
        InitializeComponent();
    }

    public ShellForm(IControlFactory controlFactory, DataEditorControl dataEditor)
        : base(controlFactory)
    {
        // Checked before any controls are built, so a null editor leaves no half-initialized form.
        if (dataEditor == null)
            throw new System.ArgumentNullException("dataEditor");

        InitializeComponent();

        Scope = dataEditor;

        // A fresh form shows the text view, with the document tab and wait panel hidden until a
        // run needs them.
        tcResult.SelectedTabPage = tpTextView;
        tpDocumentView.PageVisible = false;
        paWaitPanel.Visible = false;

        // Index 19 is the image keyed "ExplainFromFile.png" in InitializeComponent.
        bbExecuteFromFile.ImageIndex = 19;

        // The data editor is reparented into the document tab and fills it, so SetReadOnly only
        // has to toggle that tab.
        dataEditor.Parent = tpDocumentView;
        dataEditor.Dock = DockStyle.Fill;
        dataEditor.BorderStyle = BorderStyle.FixedSingle;
        dataEditor.SetFlagThree(false);

        Query = controlFactory.CreateSimpleButton(bAbortExecuting);

        // Menu
        var subItem1 = new BarButtonItem(barManager, "Explain Query under Cursor (queryPlanner mode)", 13);
        var subItem2 = new BarButtonItem(barManager, "Explain Query under Cursor (executionStats mode)", 13);
        var subItem3 = new BarButtonItem(barManager, "Explain Query under Cursor (allPlansExecution mode)", 13);
        _explainUnderCursorItem = new BarSubItem(barManager, "Explain Query under Cursor", 13, new BarItem[] { subItem1, subItem2, subItem3 })
        {
            PaintStyle = BarItemPaintStyle.CaptionInMenu
        };
        // The second argument true starts a new link group, so separators fall before explain,
        // save, add script, add favorite and options.
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(_explainUnderCursorItem, true));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbSaveFile, true));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbOpenFile));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbAddScript, true));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbRemoveScript));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbExecuteFromFile));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbAddFavorite, true));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbRemoveFavorite));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbFavorites));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(bbOptions, true));

        // Sort wraps the submenu; Filter, Grouping and Projection wrap the queryPlanner,
        // allPlansExecution and executionStats items respectively.
        Sort = controlFactory.CreateBarItem(_explainUnderCursorItem);
        Filter = controlFactory.CreateBarItem(subItem1);
        Grouping = controlFactory.CreateBarItem(subItem3);
        Projection = controlFactory.CreateBarItem(subItem2);

        _fileState = controlFactory.CreateCheckEdit(edSaveToFile, null);
        _fileNameState = controlFactory.CreateTextEdit(edFileName.GetEditor(), laFileName);
        _replaceFileState = controlFactory.CreateCheckEdit(edReplaceFile, null);
        _autocompleteKeywordList = new List<string>();
    }

    public ICollectionWriter Scope { get; private set; }

    public ITextEdit Query { get; private set; }

    public ITextEdit Sort { get; private set; }

    public ITextEdit Filter { get; private set; }

    public ITextEdit Projection { get; private set; }

    public ITextEdit Grouping { get; private set; }

    public ICheckBinding Fields
    {
        get { return _fileState; }
    }

    public IEditorBinding Summary
    {
        get { return _fileNameState; }
    }

    public ICheckBinding Aggregates
    {
        get { return _replaceFileState; }
    }

    /// <summary>
    /// Marshals with BeginInvoke, so a worker thread does not wait for the UI. Both count labels
    /// appear only when rows &gt; 1: rows = 1 keeps them hidden, rows = 2 shows them. Update forces
    /// an immediate repaint while the UI thread may still be busy.
    /// </summary>
    public void SetPageSize(int rows)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new RowsCountChangedHandler(SetPageSize), new object[] { rows });
            return;
        }

        laRowsCount.Text = string.Format(CultureInfo.InvariantCulture, "{0}", rows);

        var visible = rows > 1;

        if (laRowsCount.Visible != visible)
        {
            laRowsCount.Visible = visible;
            laRowsCountLabel.Visible = visible;

            laRowsCountLabel.Update();
        }

        laRowsCount.Update();
    }

    /// <summary>
    /// With true, the document tab is shown before being selected. With false, the text tab is
    /// selected before the document tab is hidden, so the hidden page is never the selected one.
    /// </summary>
    public void SetReadOnly(bool documentView)
    {
        UpdateFormatting();

        if (documentView)
        {
            tpDocumentView.PageVisible = true;
            tcResult.SelectedTabPage = tpDocumentView;
        }
        else
        {
            tcResult.SelectedTabPage = tpTextView;
            tpDocumentView.PageVisible = false;
        }
    }

    public void SetColumns(IEnumerable<string> list)
    {
        _autocompleteKeywordList.Clear();
        _autocompleteKeywordList.AddRange(list);

        // Tabs whose ScriptTabInfo has no editor yet are skipped; CreateScriptEditor gives those
        // the list later.
        foreach (XtraTabPage tab in tcScripts.TabPages)
        {
            var info = (ScriptTabInfo)tab.Tag;

            if (!info.HasEditor)
                continue;

            ((ScriptEditorControl)info.Editor).SetKeywords(_autocompleteKeywordList);
        }
    }

    /// <summary>
    /// Adds a bottom-docked bar tagged with the handle that cannot be closed or customized. It
    /// holds a marquee progress item captioned with the statement, and SetSortOptions later finds
    /// it by that tag.
    /// </summary>
    public void SetSort(int handle, string statement)
    {
        var bar = new Bar(barManager)
        {
            DockStyle = BarDockStyle.Bottom,
            CanDockStyle = BarCanDockStyle.Bottom,
            Tag = handle,
            OptionsBar = 
            {
                UseWholeRow = true,
                DisableClose = true,
                DisableCustomization = true,
                AllowQuickCustomization = false
            }
        };

        if (_progressBarRepositoryItem == null)
            _progressBarRepositoryItem = new RepositoryItemMarqueeProgressBar();

        var editItem = new BarEditItem(barManager, _progressBarRepositoryItem)
        {
            PaintStyle = BarItemPaintStyle.CaptionGlyph,
            EditHeight = 16,
            Caption = statement,
            Width = 250
        };

        bar.AddItem(editItem);
    }

    public void SetSortOptions(int handle, string text, bool error, bool success)
    {
        Bar statementBar = null;
        var barIndex = -1;

        // Takes the first bar whose Tag is a boxed int equal to the handle; bars with other tags
        // are skipped.
        for (var i = 0; i < barManager.Bars.Count; i++)
        {
            if (!(barManager.Bars[i].Tag is int) || (int)barManager.Bars[i].Tag != handle)
                continue;

            statementBar = barManager.Bars[i];
            barIndex = i;
            break;
        }

        statementBar.ItemLinks.Clear();

        // Image 17 is the success icon and 18 the error icon, chosen by the success flag.
        var staticItem = new BarStaticItem
        {
            Caption = text,
            PaintStyle = BarItemPaintStyle.CaptionGlyph,
            ImageIndex = success ? 17 : 18
        };

        statementBar.AddItem(staticItem);

        var button = new BarButtonItem(barManager, "Hide") { Tag = statementBar };

        button.ItemClick += delegate
        {
            // The index is looked up at click time because removing other bars shifts positions
            // after this bar was found.
            var b = barManager.Bars.IndexOf((Bar)button.Tag);

            barManager.Bars.RemoveAt(b);
        };

        statementBar.AddItem(button);

        // With error set, the bar is removed at once using the index found above, so its text and
        // Hide button are never shown.
        if (error)
            barManager.Bars.RemoveAt(barIndex);
    }

    /// <summary>
    /// The throttle is checked before the thread check, so throttled calls from a worker return
    /// without marshaling. Invoke blocks the caller until the label changes. currentHandle is
    /// zero-based: 0 of 3 shows "Executing statement 1 of 3...", and a handleCount of 0 shows
    /// "Executing statement #1...".
    /// </summary>
    public void SetRange(int currentHandle, int handleCount)
    {
        if ((System.DateTime.Now - _lastWorkingInterfaceRefresh).TotalMilliseconds < 500)
            return;

        if (InvokeRequired)
        {
            Invoke(new ProgressChangedHandler(SetRange), new object[] { currentHandle, handleCount });
            return;
        }

        _lastWorkingInterfaceRefresh = System.DateTime.Now;

        laPleaseWait.Text = handleCount > 0
            ? string.Format("Executing statement {0} of {1}...", currentHandle + 1, handleCount)
            : string.Format("Executing statement #{0}...", currentHandle + 1);
    }

    /// <summary>
    /// Starts a run: it clears and selects the text view, hides the document and file tabs, zeroes
    /// and hides the row count, and shows the wait panel with the given text.
    /// </summary>
    public override void SetDatabaseName(string text)
    {
        base.SetDatabaseName(text);

        tcResult.SelectedTabPage = tpTextView;
        tpDocumentView.PageVisible = false;
        tpSaveToFile.PageVisible = false;
        edTextView.SetEditorText(string.Empty);

        paWaitPanel.Visible = true;

        laRowsCount.Visible = false;
        laRowsCount.Text = "0";

        laRowsCountLabel.Visible = false;

        laPleaseWait.Text = text;

        _lastWorkingInterfaceRefresh = System.DateTime.MinValue;
    }

    /// <summary>
    /// Ends a run by restoring the file tab and hiding the wait panel.
    /// </summary>
    public override void Reset()
    {
        base.Reset();

        tpSaveToFile.PageVisible = true;

        paWaitPanel.Visible = false;
    }

    protected override ScriptEditorControlBase CreateScriptEditor()
    {
        // Each new editor starts with the current keyword list and the shared save, open, explain
        // and execute popup items.
        var scriptEditorCtrl = new ScriptEditorControl();
        scriptEditorCtrl.SetKeywords(_autocompleteKeywordList);
        scriptEditorCtrl.AddPopupItem(bbSaveFile, false);
        scriptEditorCtrl.AddPopupItem(bbOpenFile, true);
        scriptEditorCtrl.AddPopupItem(_explainUnderCursorItem, true);
        scriptEditorCtrl.AddPopupItem(bbExecuteSelected, false);
        scriptEditorCtrl.AddPopupItem(bbExecuteUnderCursor, false);
        scriptEditorCtrl.AddPopupItem(bbExecute, false);

        return scriptEditorCtrl;
    }

    protected override System.Drawing.Image GetIcon()
    {
        return ImageResources.GetShellImage();
    }

    protected override int GetHelpTopicId()
    {
        return 650;
    }

    protected override void OnOutputWritten(string script, bool executed)
    {
        // When nothing was executed, the wait label switches to the preparing message before the
        // text is loaded.
        if (!executed)
            UpdateFormatting();

        // Autocomplete is turned off for output above 500000 characters; a 600000-character result
        // loads without it.
        edTextView.SetAutocompleteEnabled(script.Length <= 500000);
        edTextView.GetEditor().SetText(script);
    }

    public override void SetLimit(string fontName, int fontSize)
    {
        base.SetLimit(fontName, fontSize);

        // Keeps the result view on the same font the base applies to the script editors.
        edTextView.GetEditor().Font = GetEditorFont();
    }

    /// <summary>
    /// Update repaints the label and Abort button synchronously, so the message shows even if the
    /// UI thread stays busy afterward.
    /// </summary>
    private void UpdateFormatting()
    {
        laPleaseWait.Text = "Preparing data to display...";
        laPleaseWait.Update();
        bAbortExecuting.Update();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Begins init and suspends layout on the inherited and new controls, configures them, then
    /// ends init and resumes in matching order. The image keys set here are the indices used
    /// elsewhere: 6 for abort, 13 for explain, 17 and 18 for statement results, and 19 for execute
    /// from file.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(ShellForm));
        bsiLinesReceived = new BarStaticItem();
        paWait = new PanelControl();
        laRowsCount = new LabelControl();
        laRowsCountLabel = new LabelControl();
        bAbortExecuting = new SimpleButton();
        laPleaseWait = new LabelControl();
        paWaitPanel = new PanelControl();
        tcResult = new XtraTabControl();
        tpTextView = new XtraTabPage();
        edTextView = new ScriptEditorControl();
        tpDocumentView = new XtraTabPage();
        tpSaveToFile = new XtraTabPage();
        edReplaceFile = new CheckEdit();
        edFileName = new FileEditControl();
        laFileName = new LabelControl();
        edSaveToFile = new CheckEdit();
        ((ISupportInitialize)sccMain).BeginInit();
        sccMain.SuspendLayout();
        ((ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize)imageCollection).BeginInit();
        ((ISupportInitialize)tcScripts).BeginInit();
        ((ISupportInitialize)paWait).BeginInit();
        paWait.SuspendLayout();
        ((ISupportInitialize)paWaitPanel).BeginInit();
        paWaitPanel.SuspendLayout();
        ((ISupportInitialize)tcResult).BeginInit();
        tcResult.SuspendLayout();
        tpTextView.SuspendLayout();
        tpSaveToFile.SuspendLayout();
        ((ISupportInitialize)edReplaceFile.Properties).BeginInit();
        ((ISupportInitialize)edSaveToFile.Properties).BeginInit();
        SuspendLayout();
        // 
        // sccMain
        // 
        sccMain.Panel2.Controls.Add(tcResult);
        sccMain.Panel2.Controls.Add(paWaitPanel);
        sccMain.Size = new System.Drawing.Size(694, 456);
        // 
        // paMain
        // 
        paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        paMain.Size = new System.Drawing.Size(694, 456);
        // 
        // imageCollection
        // 
        imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("ilMain.ImageStream");
        imageCollection.Images.SetKeyName(0, "refresh.png");
        imageCollection.Images.SetKeyName(1, "Symbol Cancel.png");
        imageCollection.Images.SetKeyName(2, "Symbol OK.png");
        imageCollection.Images.SetKeyName(3, "open_file.png");
        imageCollection.Images.SetKeyName(4, "save_file.png");
        imageCollection.Images.SetKeyName(5, "ExecuteAll.png");
        imageCollection.Images.SetKeyName(6, "cancel.png");
        imageCollection.Images.SetKeyName(8, "script_remove.png");
        imageCollection.Images.SetKeyName(9, "ExecuteNextResult.png");
        imageCollection.Images.SetKeyName(10, "ExecuteSelected.png");
        imageCollection.Images.SetKeyName(11, "ExecuteUnderCursor.png");
        imageCollection.Images.SetKeyName(12, "options2.png");
        imageCollection.Images.SetKeyName(13, "ExplainUnderCursor.png");
        imageCollection.Images.SetKeyName(14, "favorite.png");
        imageCollection.Images.SetKeyName(15, "favorite_add.png");
        imageCollection.Images.SetKeyName(16, "favorite_remove.png");
        imageCollection.Images.SetKeyName(17, "success.png");
        imageCollection.Images.SetKeyName(18, "error_small.png");
        imageCollection.Images.SetKeyName(19, "ExplainFromFile.png");
        // 
        // tcScripts
        // 
        tcScripts.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        tcScripts.Appearance.Options.UseFont = true;
        tcScripts.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10f);
        tcScripts.AppearancePage.Header.Options.UseFont = true;
        tcScripts.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 10f);
        tcScripts.AppearancePage.HeaderActive.Options.UseFont = true;
        // 
        // bsiLinesReceived
        // 
        bsiLinesReceived.AutoSize = BarStaticItemSize.None;
        bsiLinesReceived.Caption = "Lines received: 0";
        bsiLinesReceived.Id = 14;
        bsiLinesReceived.Name = "bsiLinesReceived";
        bsiLinesReceived.TextAlignment = System.Drawing.StringAlignment.Near;
        bsiLinesReceived.Width = 140;
        // 
        // paWait
        // 
        paWait.Controls.Add(laRowsCount);
        paWait.Controls.Add(laRowsCountLabel);
        paWait.Controls.Add(bAbortExecuting);
        paWait.Controls.Add(laPleaseWait);
        paWait.Location = new System.Drawing.Point(15, 15);
        paWait.Name = "paWait";
        paWait.Size = new System.Drawing.Size(398, 107);
        paWait.TabIndex = 14;
        // 
        // laRowsCount
        // 
        laRowsCount.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laRowsCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        laRowsCount.Location = new System.Drawing.Point(215, 39);
        laRowsCount.Name = "laRowsCount";
        laRowsCount.Size = new System.Drawing.Size(7, 16);
        laRowsCount.TabIndex = 21;
        laRowsCount.Text = "0";
        // 
        // laRowsCountLabel
        // 
        laRowsCountLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laRowsCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        laRowsCountLabel.Location = new System.Drawing.Point(121, 39);
        laRowsCountLabel.Name = "laRowsCountLabel";
        laRowsCountLabel.Size = new System.Drawing.Size(88, 16);
        laRowsCountLabel.TabIndex = 20;
        laRowsCountLabel.Text = "Rows received:";
        // 
        // bAbortExecuting
        // 
        bAbortExecuting.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        bAbortExecuting.Appearance.Options.UseFont = true;
        bAbortExecuting.ImageIndex = 6;
        bAbortExecuting.ImageList = imageCollection;
        bAbortExecuting.Location = new System.Drawing.Point(164, 66);
        bAbortExecuting.Name = "bAbortExecuting";
        bAbortExecuting.Size = new System.Drawing.Size(70, 25);
        bAbortExecuting.TabIndex = 19;
        bAbortExecuting.Text = "Abort";
        // 
        // laPleaseWait
        // 
        laPleaseWait.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
        laPleaseWait.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        laPleaseWait.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laPleaseWait.Location = new System.Drawing.Point(6, 17);
        laPleaseWait.Name = "laPleaseWait";
        laPleaseWait.Size = new System.Drawing.Size(386, 16);
        laPleaseWait.TabIndex = 18;
        laPleaseWait.Text = "Executing, please wait...";
        // 
        // paWaitPanel
        // 
        paWaitPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paWaitPanel.Controls.Add(paWait);
        paWaitPanel.Dock = DockStyle.Top;
        paWaitPanel.Location = new System.Drawing.Point(0, 0);
        paWaitPanel.Name = "paWaitPanel";
        paWaitPanel.Size = new System.Drawing.Size(694, 138);
        paWaitPanel.TabIndex = 15;
        // 
        // tcResult
        // 
        tcResult.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        tcResult.Appearance.Options.UseFont = true;
        tcResult.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10f);
        tcResult.AppearancePage.Header.Options.UseFont = true;
        tcResult.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 10f);
        tcResult.AppearancePage.HeaderActive.Options.UseFont = true;
        tcResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        tcResult.Dock = DockStyle.Fill;
        tcResult.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        tcResult.HeaderButtons = TabButtons.None;
        tcResult.HeaderButtonsShowMode = TabButtonShowMode.Never;
        tcResult.Location = new System.Drawing.Point(0, 138);
        tcResult.Name = "tcResult";
        tcResult.PaintStyleName = "WindowsXP";
        tcResult.SelectedTabPage = tpTextView;
        tcResult.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        tcResult.Size = new System.Drawing.Size(694, 164);
        tcResult.TabIndex = 16;
        tcResult.TabPages.AddRange(new XtraTabPage[] { tpTextView, tpDocumentView, tpSaveToFile });
        // 
        // tpTextView
        // 
        tpTextView.Controls.Add(edTextView);
        tpTextView.Name = "tpTextView";
        tpTextView.Size = new System.Drawing.Size(686, 133);
        tpTextView.Text = "Result";
        // 
        // edTextView
        // 
        edTextView.Dock = DockStyle.Fill;
        edTextView.SetAutocompleteEnabled(true);
        edTextView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        edTextView.SetAutoRefresh(false);
        edTextView.Location = new System.Drawing.Point(0, 0);
        edTextView.Margin = new Padding(4);
        edTextView.Name = "edTextView";
        edTextView.SetReadOnly(true);
        edTextView.SetEditorText("");
        edTextView.Size = new System.Drawing.Size(686, 133);
        edTextView.TabIndex = 3;
        // 
        // tpDocumentView
        // 
        tpDocumentView.Name = "tpDocumentView";
        tpDocumentView.Size = new System.Drawing.Size(686, 133);
        tpDocumentView.Text = "Document view";
        // 
        // tpSaveToFile
        // 
        tpSaveToFile.Controls.Add(edReplaceFile);
        tpSaveToFile.Controls.Add(edFileName);
        tpSaveToFile.Controls.Add(laFileName);
        tpSaveToFile.Controls.Add(edSaveToFile);
        tpSaveToFile.Name = "tpSaveToFile";
        tpSaveToFile.Size = new System.Drawing.Size(686, 133);
        tpSaveToFile.Text = "Redirect to File";
        // 
        // edReplaceFile
        // 
        edReplaceFile.Location = new System.Drawing.Point(41, 79);
        edReplaceFile.Name = "edReplaceFile";
        edReplaceFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edReplaceFile.Properties.Appearance.Options.UseFont = true;
        edReplaceFile.Properties.Caption = "Replace existing file, otherwise existing file is appended";
        edReplaceFile.Size = new System.Drawing.Size(578, 21);
        edReplaceFile.TabIndex = 9;
        // 
        // edFileName
        // 
        edFileName.SetFilePath("");
        edFileName.SetFilter("All files|*.*|TXT Files|*.txt");
        edFileName.SetInitialDirectory("");
        edFileName.Location = new System.Drawing.Point(123, 45);
        edFileName.Margin = new Padding(7, 6, 7, 6);
        edFileName.Name = "edFileName";
        edFileName.SetSaveMode(true);
        edFileName.Size = new System.Drawing.Size(470, 25);
        edFileName.TabIndex = 8;
        // 
        // laFileName
        // 
        laFileName.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laFileName.AutoSizeMode = LabelAutoSizeMode.None;
        laFileName.Location = new System.Drawing.Point(43, 46);
        laFileName.Name = "laFileName";
        laFileName.Size = new System.Drawing.Size(70, 20);
        laFileName.TabIndex = 7;
        laFileName.Text = "File name";
        // 
        // edSaveToFile
        // 
        edSaveToFile.Location = new System.Drawing.Point(15, 15);
        edSaveToFile.Name = "edSaveToFile";
        edSaveToFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edSaveToFile.Properties.Appearance.Options.UseFont = true;
        edSaveToFile.Properties.Caption = "Redirect results to a file instead of displaying on the Result tab. Use this option for large result sets.";
        edSaveToFile.Size = new System.Drawing.Size(630, 21);
        edSaveToFile.TabIndex = 6;
        // 
        // ShellForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        Name = "ShellForm";
        Size = new System.Drawing.Size(694, 503);
        ((ISupportInitialize)sccMain).EndInit();
        sccMain.ResumeLayout(false);
        ((ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ((ISupportInitialize)imageCollection).EndInit();
        ((ISupportInitialize)tcScripts).EndInit();
        ((ISupportInitialize)paWait).EndInit();
        paWait.ResumeLayout(false);
        paWait.PerformLayout();
        ((ISupportInitialize)paWaitPanel).EndInit();
        paWaitPanel.ResumeLayout(false);
        ((ISupportInitialize)tcResult).EndInit();
        tcResult.ResumeLayout(false);
        tpTextView.ResumeLayout(false);
        tpSaveToFile.ResumeLayout(false);
        ((ISupportInitialize)edReplaceFile.Properties).EndInit();
        ((ISupportInitialize)edSaveToFile.Properties).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Matches SetPageSize so BeginInvoke can re-enter it on the UI thread; the next delegate does
    /// the same for SetRange.
    /// </summary>
    private delegate void RowsCountChangedHandler(int rows);

    private delegate void ProgressChangedHandler(int currentHandle, int handleCount);
}
