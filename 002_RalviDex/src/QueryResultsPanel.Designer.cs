sealed class QueryResultsPanel : ManagedUserControl, IQueryEditor3, IWidget {
    private readonly IColumnView refreshAction;

    private readonly IColumnView secondaryAction;

    private readonly IColumnView runAction;

    private readonly TextBinding resultsView;

    private readonly TextBinding editorView;

    private readonly DataViewerControl viewer;

    private System.DateTime lastScrollTime;

    private System.DateTime loadStartTime;

    private int pendingSplitterPosition;

    private System.Drawing.Font editorFont = default!;

    private string helpLink;

    private volatile bool isLoading;

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraBars.BarDockControl barDockControlTop = default!;

    private DevExpress.XtraBars.BarDockControl barDockControlBottom = default!;

    private DevExpress.XtraBars.BarDockControl barDockControlLeft = default!;

    private DevExpress.XtraBars.BarDockControl barDockControlRight = default!;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryComboBox = default!;

    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCheckEdit = default!;

    protected DevExpress.XtraEditors.SplitContainerControl splitContainer = default!;

    protected DevExpress.XtraEditors.PanelControl mainPanel = default!;

    public DevExpress.XtraBars.Bar statusBar = default!;

    public DevExpress.XtraBars.BarManager barManager = default!;

    public DevExpress.Utils.ImageCollection imageCollection = default!;

    public DevExpress.XtraBars.Bar toolBar = default!;

    public DevExpress.XtraBars.BarStaticItem statusItem = default!;

    protected DevExpress.XtraBars.BarStaticItem spacerItem = default!;

    public DevExpress.XtraBars.BarButtonItem openItem = default!;

    public DevExpress.XtraBars.BarButtonItem saveItem = default!;

    public DevExpress.XtraBars.BarButtonItem secondaryItem = default!;

    public DevExpress.XtraBars.BarButtonItem refreshItem = default!;

    public DevExpress.XtraBars.BarButtonItem helpItem = default!;

    private System.Windows.Forms.Timer elapsedTimer = default!;

    private DevExpress.XtraBars.BarStaticItem statusSpacerItem = default!;

    private DevExpress.XtraTab.XtraTabControl outputTabControl = default!;

    private DevExpress.XtraTab.XtraTabPage messagesPage = default!;

    private DevExpress.XtraTab.XtraTabPage resultsPage = default!;

    private CodeEditor messagesEditor = default!;

    private DevExpress.XtraTab.XtraTabControl inputTabControl = default!;

    private DevExpress.XtraTab.XtraTabPage settingsPage = default!;

    private DevExpress.XtraTab.XtraTabPage queryPage = default!;

    private CodeEditor queryEditor = default!;

    private PathBrowserControl pathBrowser = default!;

    private DevExpress.XtraEditors.LabelControl pathLabel = default!;

    private CodeEditorControl resultsEditor = default!;

    private DevExpress.XtraEditors.PanelControl loadingPanel = default!;

    private DevExpress.XtraEditors.SimpleButton runButton = default!;

    private DevExpress.XtraEditors.LabelControl loadingLabel = default!;

    private DevExpress.XtraEditors.LabelControl infoLabel = default!;

    private DevExpress.XtraEditors.HyperlinkLabelControl linkLabel = default!;

    private DevExpress.XtraEditors.HyperlinkLabelControl helpLinkLabel = default!;

    public QueryResultsPanel() {
        InitializeComponent();
        helpLink = string.Empty;
    }

    public QueryResultsPanel(DialogContext dialogContext, DataViewerControl viewerForm) {
        if (viewerForm is null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399745264));
        }

        viewer = viewerForm;
        InitializeComponent();
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = string.Empty;
        inputTabControl.SelectedTabPage = queryPage;
        outputTabControl.SelectedTabPage = messagesPage;
        resultsPage.PageVisible = false;
        refreshAction = dialogContext.CreateBarItemAdapter((DevExpress.XtraBars.BarItem)refreshItem);
        secondaryAction = dialogContext.CreateBarItemAdapter((DevExpress.XtraBars.BarItem)secondaryItem);
        runAction = dialogContext.CreateSimpleButtonAdapter(runButton);
        editorView = dialogContext.CreateLabeledValueAdapter(queryEditor, null);
        resultsView = dialogContext.CreateTextAdapter(pathBrowser.GetPathEditor(), null);
        ((System.Windows.Forms.Control)viewer).Parent = (System.Windows.Forms.Control)resultsPage;
        ((System.Windows.Forms.Control)viewer).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)loadingPanel).Visible = false;
        pendingSplitterPosition = 0;
        helpLink = string.Empty;
    }

    public override void SetShortcutsEnabled(bool visible) {
        if (visible) {
            queryEditor.FocusEditor();
        }
    }

    public void StartLoading() {
        isLoading = true;
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = StringLookup.GetString(-1399666696);
        lastScrollTime = System.DateTime.Now;
        loadStartTime = System.DateTime.Now;
        elapsedTimer.Enabled = true;
        ((System.Windows.Forms.Control)outputTabControl).Visible = false;
        ((System.Windows.Forms.Control)loadingPanel).Visible = true;
        viewer.InsertBatch((System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonDocument>)new System.Collections.Generic.List<MongoDB.Bson.BsonDocument>(), false);
        messagesEditor.SetText(string.Empty);
        resultsEditor.SetText(string.Empty);
    }

    public void ShowPage(string message, string resultText, bool showViewer) {
        isLoading = false;
        elapsedTimer.Enabled = false;
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = string.Empty;
        if (message != string.Empty) {
            messagesPage.PageVisible = true;
            resultsPage.PageVisible = false;
            messagesEditor.SetText(message);
            outputTabControl.SelectedTabPage = messagesPage;
        } else {
            messagesPage.PageVisible = false;
            resultsPage.PageVisible = true;
            if (showViewer) {
                ((System.Windows.Forms.Control)viewer).Visible = true;
                ((System.Windows.Forms.Control)resultsEditor).Visible = false;
            } else {
                ((System.Windows.Forms.Control)viewer).Visible = false;
                ((System.Windows.Forms.Control)resultsEditor).Visible = true;
                resultsEditor.SetText(resultText);
            }

            outputTabControl.SelectedTabPage = resultsPage;
        }

        ((System.Windows.Forms.Control)loadingPanel).Visible = false;
        ((System.Windows.Forms.Control)outputTabControl).Visible = true;
    }

    public void SetStatusText(string text) {
        if (base.InvokeRequired) {
            base.BeginInvoke(new QueryResultsPanel.StatusTextHandler(SetStatusText), new object[] {text});
            return;
        }

        ApplyStatus(text, false);
    }

    public void SetStatusTextNow(string text) {
        if (base.InvokeRequired) {
            base.BeginInvoke(new QueryResultsPanel.StatusTextNowHandler(SetStatusTextNow), new object[] {text});
            return;
        }

        ApplyStatus(text, true);
    }

    private void UpdateElapsedTime(System.TimeSpan elapsed, bool withPrefix) {
        if (base.InvokeRequired) {
            base.BeginInvoke(new QueryResultsPanel.ElapsedTimeHandler(UpdateElapsedTime), new object[] {elapsed, withPrefix});
            return;
        }

        string elapsedText = elapsed.TotalSeconds.ToString(StringLookup.GetString(-1399666933)) + StringLookup.GetString(-1399661069);
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = (withPrefix ? StringLookup.GetString(-1399666916) : string.Empty) + elapsedText;
    }

    public void SetEditorFont(string familyName, int size) {
        editorFont = new System.Drawing.Font(familyName, (float)size);
        ((System.Windows.Forms.Control)queryEditor).Font = editorFont;
    }

    public void SelectEditorTab() {
        inputTabControl.SelectedTabPage = settingsPage;
    }

    public void SetHelpLink(string link) {
        helpLink = link;
    }

    protected override System.Drawing.Image GetIcon() {
        return ImageResources7.LoadBitmap19();
    }

    private void HandleLoad(object sender, System.EventArgs e) {
        if (pendingSplitterPosition > 0) {
            splitContainer.SplitterPosition = pendingSplitterPosition;
        }
    }

    protected void OnStatusChanged(string text, bool immediate) {
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
        if (keyData == System.Windows.Forms.Keys.F5) {
            if (RefreshAction.IsEnabled()) {
                RefreshAction.Clear();
            }

            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void ApplyStatus(string text, bool immediate) {
        OnStatusChanged(text, immediate);
        System.DateTime now = System.DateTime.Now;
        if (now.Subtract(lastScrollTime).TotalSeconds > 1.0) {
            messagesEditor.GoToLastLine();
            lastScrollTime = now;
        }
    }

    private void OnHelpLinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e) {
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(helpLink) { UseShellExecute = true });
    }

    protected System.Drawing.Font GetEditorFont() {
        return editorFont ?? this.Font;
    }

    public int SplitterPosition {
        get { return splitContainer.SplitterPosition; }
        set { pendingSplitterPosition = value; }
    }

    public IDocumentWriter Viewer {
        get { return viewer; }
    }

    protected override DevExpress.XtraBars.BarManager[] GetBarManagers() {
        return new DevExpress.XtraBars.BarManager[] {barManager};
    }

    public IColumnView RefreshAction {
        get { return refreshAction; }
    }

    public IColumnView StopAction {
        get { return secondaryAction; }
    }

    public IColumnView RunAction {
        get { return runAction; }
    }

    public TextBinding ResultsView {
        get { return resultsView; }
    }

    public TextBinding EditorView {
        get { return editorView; }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryResultsPanel));
        mainPanel = new DevExpress.XtraEditors.PanelControl();
        linkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
        helpLinkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
        infoLabel = new DevExpress.XtraEditors.LabelControl();
        imageCollection = new DevExpress.Utils.ImageCollection(components);
        barManager = new DevExpress.XtraBars.BarManager(components);
        toolBar = new DevExpress.XtraBars.Bar();
        refreshItem = new DevExpress.XtraBars.BarButtonItem();
        secondaryItem = new DevExpress.XtraBars.BarButtonItem();
        splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        inputTabControl = new DevExpress.XtraTab.XtraTabControl();
        settingsPage = new DevExpress.XtraTab.XtraTabPage();
        pathBrowser = new PathBrowserControl();
        pathLabel = new DevExpress.XtraEditors.LabelControl();
        queryPage = new DevExpress.XtraTab.XtraTabPage();
        queryEditor = new CodeEditor();
        loadingPanel = new DevExpress.XtraEditors.PanelControl();
        runButton = new DevExpress.XtraEditors.SimpleButton();
        loadingLabel = new DevExpress.XtraEditors.LabelControl();
        outputTabControl = new DevExpress.XtraTab.XtraTabControl();
        messagesPage = new DevExpress.XtraTab.XtraTabPage();
        messagesEditor = new CodeEditor();
        resultsPage = new DevExpress.XtraTab.XtraTabPage();
        resultsEditor = new CodeEditorControl();
        statusBar = new DevExpress.XtraBars.Bar();
        statusItem = new DevExpress.XtraBars.BarStaticItem();
        statusSpacerItem = new DevExpress.XtraBars.BarStaticItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        spacerItem = new DevExpress.XtraBars.BarStaticItem();
        saveItem = new DevExpress.XtraBars.BarButtonItem();
        openItem = new DevExpress.XtraBars.BarButtonItem();
        repositoryCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        helpItem = new DevExpress.XtraBars.BarButtonItem();
        elapsedTimer = new System.Windows.Forms.Timer(components);
        repositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
        ((System.Windows.Forms.Control)mainPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainer.Panel1).BeginInit();
        ((System.Windows.Forms.Control)splitContainer.Panel1).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainer.Panel2).BeginInit();
        ((System.Windows.Forms.Control)splitContainer.Panel2).SuspendLayout();
        ((System.Windows.Forms.Control)splitContainer).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)inputTabControl).BeginInit();
        ((System.Windows.Forms.Control)inputTabControl).SuspendLayout();
        ((System.Windows.Forms.Control)settingsPage).SuspendLayout();
        ((System.Windows.Forms.Control)queryPage).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)loadingPanel).BeginInit();
        ((System.Windows.Forms.Control)loadingPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)outputTabControl).BeginInit();
        ((System.Windows.Forms.Control)outputTabControl).SuspendLayout();
        ((System.Windows.Forms.Control)messagesPage).SuspendLayout();
        ((System.Windows.Forms.Control)resultsPage).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)repositoryCheckEdit).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryComboBox).BeginInit();
        base.SuspendLayout();
        mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        ((System.Windows.Forms.Control)mainPanel).Controls.Add((System.Windows.Forms.Control)splitContainer);
        ((System.Windows.Forms.Control)mainPanel).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)mainPanel).Location = new System.Drawing.Point(0, 24);
        ((System.Windows.Forms.Control)mainPanel).Name = StringLookup.GetString(-1399671170);
        ((System.Windows.Forms.Control)mainPanel).Size = new System.Drawing.Size(694, 387);
        ((System.Windows.Forms.Control)mainPanel).TabIndex = 0;
        linkLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler((sender, e) => { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(StringLookup.GetString(-1399745253)) { UseShellExecute = true }); });
        ((DevExpress.Utils.AppearanceObject)linkLabel.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((DevExpress.Utils.AppearanceOptions)linkLabel.Appearance.Options).UseFont = true;
        ((System.Windows.Forms.Control)linkLabel).Location = new System.Drawing.Point(12, 120);
        ((System.Windows.Forms.Control)linkLabel).Name = StringLookup.GetString(-1399747894);
        ((System.Windows.Forms.Control)linkLabel).Size = new System.Drawing.Size(159, 16);
        ((System.Windows.Forms.Control)linkLabel).TabIndex = 14;
        ((DevExpress.XtraEditors.LabelControl)linkLabel).TabStop = true;
        ((System.Windows.Forms.Control)linkLabel).Text = StringLookup.GetString(-1399747877);
        helpLinkLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(OnHelpLinkClick);
        ((DevExpress.Utils.AppearanceObject)helpLinkLabel.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((DevExpress.Utils.AppearanceOptions)helpLinkLabel.Appearance.Options).UseFont = true;
        ((System.Windows.Forms.Control)helpLinkLabel).Location = new System.Drawing.Point(12, 96);
        ((System.Windows.Forms.Control)helpLinkLabel).Name = StringLookup.GetString(-1399748091);
        ((System.Windows.Forms.Control)helpLinkLabel).Size = new System.Drawing.Size(232, 16);
        ((System.Windows.Forms.Control)helpLinkLabel).TabIndex = 13;
        ((DevExpress.XtraEditors.LabelControl)helpLinkLabel).TabStop = true;
        ((System.Windows.Forms.Control)helpLinkLabel).Text = StringLookup.GetString(-1399748076);
        infoLabel.AllowHtmlString = true;
        ((DevExpress.Utils.AppearanceObject)infoLabel.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        ((DevExpress.Utils.AppearanceOptions)infoLabel.Appearance.Options).UseFont = true;
        ((DevExpress.Utils.AppearanceOptions)infoLabel.Appearance.Options).UseTextOptions = true;
        ((DevExpress.Utils.AppearanceObject)infoLabel.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        ((DevExpress.Utils.AppearanceObject)infoLabel.Appearance).TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        ((System.Windows.Forms.Control)infoLabel).Location = new System.Drawing.Point(12, 52);
        ((System.Windows.Forms.Control)infoLabel).Name = StringLookup.GetString(-1399748035);
        ((System.Windows.Forms.Control)infoLabel).Size = new System.Drawing.Size(664, 38);
        ((System.Windows.Forms.Control)infoLabel).TabIndex = 12;
        ((System.Windows.Forms.Control)infoLabel).Text = StringLookup.GetString(-1399748010);
        imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
        imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
        imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
        imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
        imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399701631));
        imageCollection.Images.SetKeyName(4, StringLookup.GetString(-1399701603));
        imageCollection.Images.SetKeyName(5, StringLookup.GetString(-1399748599));
        imageCollection.Images.SetKeyName(6, StringLookup.GetString(-1399660480));
        imageCollection.Images.SetKeyName(8, StringLookup.GetString(-1399748570));
        imageCollection.Images.SetKeyName(9, StringLookup.GetString(-1399748546));
        imageCollection.Images.SetKeyName(10, StringLookup.GetString(-1399748526));
        imageCollection.Images.SetKeyName(11, StringLookup.GetString(-1399748492));
        imageCollection.Images.SetKeyName(12, StringLookup.GetString(-1399668147));
        imageCollection.Images.SetKeyName(13, StringLookup.GetString(-1399748215));
        imageCollection.Images.SetKeyName(14, StringLookup.GetString(-1399748178));
        imageCollection.Images.SetKeyName(15, StringLookup.GetString(-1399748167));
        imageCollection.Images.SetKeyName(16, StringLookup.GetString(-1399748144));
        imageCollection.Images.SetKeyName(17, StringLookup.GetString(-1399663843));
        barManager.AllowCustomization = false;
        barManager.AllowQuickCustomization = false;
        barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {toolBar, statusBar});
        barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {new DevExpress.XtraBars.BarManagerCategory(StringLookup.GetString(-1399667531), new System.Guid(StringLookup.GetString(-1399667528)))});
        barManager.DockControls.Add(barDockControlTop);
        barManager.DockControls.Add(barDockControlBottom);
        barManager.DockControls.Add(barDockControlLeft);
        barManager.DockControls.Add(barDockControlRight);
        barManager.Form = this;
        barManager.Images = imageCollection;
        barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {openItem, saveItem, statusItem, secondaryItem, spacerItem, refreshItem, helpItem, statusSpacerItem});
        barManager.MaxItemId = 24;
        barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {repositoryCheckEdit, repositoryComboBox});
        barManager.StatusBar = statusBar;
        toolBar.BarName = StringLookup.GetString(-1399664020);
        toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        toolBar.DockCol = 0;
        toolBar.DockRow = 0;
        toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        toolBar.FloatLocation = new System.Drawing.Point(49, 167);
        toolBar.FloatSize = new System.Drawing.Size(46, 24);
        toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(refreshItem), new DevExpress.XtraBars.LinkPersistInfo(secondaryItem)});
        toolBar.OptionsBar.AllowQuickCustomization = false;
        toolBar.OptionsBar.DisableClose = true;
        toolBar.OptionsBar.DisableCustomization = true;
        toolBar.OptionsBar.DrawDragBorder = false;
        toolBar.OptionsBar.UseWholeRow = true;
        toolBar.Text = StringLookup.GetString(-1399664020);
        ((DevExpress.XtraBars.BarItem)refreshItem).Caption = StringLookup.GetString(-1399663685);
        ((DevExpress.XtraBars.BarItem)refreshItem).CategoryGuid = new System.Guid(StringLookup.GetString(-1399667528));
        ((DevExpress.XtraBars.BarItem)refreshItem).Hint = StringLookup.GetString(-1399748118);
        ((DevExpress.XtraBars.BarItem)refreshItem).Id = 15;
        ((DevExpress.Utils.ImageCollectionImageOptions)((DevExpress.XtraBars.BarItem)refreshItem).ImageOptions).ImageIndex = 17;
        ((DevExpress.XtraBars.BarItem)refreshItem).Name = StringLookup.GetString(-1399663671);
        ((DevExpress.XtraBars.BarItem)refreshItem).ShortcutKeyDisplayString = StringLookup.GetString(-1399667709);
        ((DevExpress.XtraBars.BarItem)secondaryItem).Caption = StringLookup.GetString(-1399667245);
        ((DevExpress.XtraBars.BarItem)secondaryItem).CategoryGuid = new System.Guid(StringLookup.GetString(-1399667528));
        ((DevExpress.XtraBars.BarItem)secondaryItem).Hint = StringLookup.GetString(-1399667225);
        ((DevExpress.XtraBars.BarItem)secondaryItem).Id = 9;
        ((DevExpress.Utils.ImageCollectionImageOptions)((DevExpress.XtraBars.BarItem)secondaryItem).ImageOptions).ImageIndex = 6;
        ((DevExpress.XtraBars.BarItem)secondaryItem).Name = StringLookup.GetString(-1399667203);
        splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        splitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        splitContainer.Horizontal = false;
        splitContainer.Location = new System.Drawing.Point(0, 0);
        splitContainer.Name = StringLookup.GetString(-1399666858);
        splitContainer.Panel1.Controls.Add((System.Windows.Forms.Control)inputTabControl);
        splitContainer.Panel1.MinSize = 100;
        splitContainer.Panel1.Text = StringLookup.GetString(-1399664263);
        splitContainer.Panel2.Controls.Add((System.Windows.Forms.Control)loadingPanel);
        splitContainer.Panel2.Controls.Add((System.Windows.Forms.Control)outputTabControl);
        splitContainer.Panel2.MinSize = 100;
        splitContainer.Panel2.Text = StringLookup.GetString(-1399662962);
        splitContainer.Size = new System.Drawing.Size(694, 387);
        splitContainer.SplitterPosition = 180;
        splitContainer.TabIndex = 0;
        splitContainer.Text = StringLookup.GetString(-1399662957);
        inputTabControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        inputTabControl.Appearance.Options.UseFont = true;
        inputTabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        inputTabControl.AppearancePage.Header.Options.UseFont = true;
        inputTabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        inputTabControl.AppearancePage.HeaderActive.Options.UseFont = true;
        inputTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        inputTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        inputTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        inputTabControl.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
        inputTabControl.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
        inputTabControl.Location = new System.Drawing.Point(0, 0);
        inputTabControl.Name = StringLookup.GetString(-1399747940);
        inputTabControl.PaintStyleName = StringLookup.GetString(-1399667583);
        inputTabControl.SelectedTabPage = settingsPage;
        inputTabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        inputTabControl.Size = new System.Drawing.Size(694, 197);
        inputTabControl.TabIndex = 6;
        inputTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {queryPage, settingsPage});
        settingsPage.Controls.Add((System.Windows.Forms.Control)linkLabel);
        settingsPage.Controls.Add((System.Windows.Forms.Control)helpLinkLabel);
        settingsPage.Controls.Add((System.Windows.Forms.Control)infoLabel);
        settingsPage.Controls.Add((System.Windows.Forms.Control)pathBrowser);
        settingsPage.Controls.Add((System.Windows.Forms.Control)pathLabel);
        settingsPage.Name = StringLookup.GetString(-1399747935);
        settingsPage.Size = new System.Drawing.Size(686, 166);
        settingsPage.Text = StringLookup.GetString(-1399747906);
        pathBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        pathBrowser.BackColor = System.Drawing.SystemColors.ControlLightLight;
        pathBrowser.SetDefaultExtension(string.Empty);
        pathBrowser.SetPath(string.Empty);
        pathBrowser.SetFilter(StringLookup.GetString(-1399747813));
        pathBrowser.SetInitialDirectory(string.Empty);
        pathBrowser.Location = new System.Drawing.Point(133, 15);
        pathBrowser.Margin = new System.Windows.Forms.Padding(5);
        pathBrowser.Name = StringLookup.GetString(-1399747753);
        pathBrowser.MultiSelect = true;
        pathBrowser.SetSaveMode(false);
        pathBrowser.Size = new System.Drawing.Size(543, 25);
        pathBrowser.TabIndex = 4;
        pathLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        pathLabel.Appearance.Options.UseFont = true;
        pathLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        pathLabel.Location = new System.Drawing.Point(12, 17);
        pathLabel.Name = StringLookup.GetString(-1399747732);
        pathLabel.Size = new System.Drawing.Size(113, 20);
        pathLabel.TabIndex = 3;
        pathLabel.Text = StringLookup.GetString(-1399747719);
        queryPage.Controls.Add((System.Windows.Forms.Control)queryEditor);
        queryPage.Name = StringLookup.GetString(-1399748462);
        queryPage.Size = new System.Drawing.Size(686, 149);
        queryPage.Text = StringLookup.GetString(-1399748441);
        queryEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        queryEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        queryEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        queryEditor.Location = new System.Drawing.Point(0, 0);
        queryEditor.Margin = new System.Windows.Forms.Padding(4);
        queryEditor.Name = StringLookup.GetString(-1399743343);
        queryEditor.SetReadOnly(false);
        queryEditor.SetText(string.Empty);
        queryEditor.Size = new System.Drawing.Size(686, 149);
        queryEditor.TabIndex = 1;
        loadingPanel.Controls.Add((System.Windows.Forms.Control)runButton);
        loadingPanel.Controls.Add((System.Windows.Forms.Control)loadingLabel);
        loadingPanel.Location = new System.Drawing.Point(20, 20);
        loadingPanel.Name = StringLookup.GetString(-1399704586);
        loadingPanel.Size = new System.Drawing.Size(398, 85);
        loadingPanel.TabIndex = 17;
        runButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        runButton.Appearance.Options.UseFont = true;
        runButton.Location = new System.Drawing.Point(162, 43);
        runButton.Name = StringLookup.GetString(-1399748425);
        runButton.Size = new System.Drawing.Size(75, 25);
        runButton.TabIndex = 19;
        runButton.Text = StringLookup.GetString(-1399672795);
        loadingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        loadingLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, System.Drawing.FontStyle.Bold);
        loadingLabel.Appearance.Options.UseFont = true;
        loadingLabel.Appearance.Options.UseTextOptions = true;
        loadingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        loadingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        loadingLabel.Location = new System.Drawing.Point(5, 17);
        loadingLabel.Name = StringLookup.GetString(-1399748411);
        loadingLabel.Size = new System.Drawing.Size(388, 16);
        loadingLabel.TabIndex = 18;
        loadingLabel.Text = StringLookup.GetString(-1399666696);
        outputTabControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        outputTabControl.Appearance.Options.UseFont = true;
        outputTabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        outputTabControl.AppearancePage.Header.Options.UseFont = true;
        outputTabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        outputTabControl.AppearancePage.HeaderActive.Options.UseFont = true;
        outputTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        outputTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        outputTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        outputTabControl.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
        outputTabControl.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
        outputTabControl.Location = new System.Drawing.Point(0, 0);
        outputTabControl.Name = StringLookup.GetString(-1399615769);
        outputTabControl.PaintStyleName = StringLookup.GetString(-1399667583);
        outputTabControl.SelectedTabPage = messagesPage;
        outputTabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        outputTabControl.Size = new System.Drawing.Size(694, 180);
        outputTabControl.TabIndex = 5;
        outputTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {resultsPage, messagesPage});
        messagesPage.Controls.Add((System.Windows.Forms.Control)messagesEditor);
        messagesPage.Name = StringLookup.GetString(-1399748393);
        messagesPage.Size = new System.Drawing.Size(686, 149);
        messagesPage.Text = StringLookup.GetString(-1399748378);
        messagesEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        messagesEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        messagesEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        messagesEditor.Location = new System.Drawing.Point(0, 0);
        messagesEditor.Margin = new System.Windows.Forms.Padding(4);
        messagesEditor.Name = StringLookup.GetString(-1399748373);
        messagesEditor.SetReadOnly(false);
        messagesEditor.SetText(string.Empty);
        messagesEditor.Size = new System.Drawing.Size(686, 149);
        messagesEditor.TabIndex = 1;
        resultsPage.Controls.Add((System.Windows.Forms.Control)resultsEditor);
        resultsPage.Name = StringLookup.GetString(-1399615954);
        resultsPage.Size = new System.Drawing.Size(686, 155);
        resultsPage.Text = StringLookup.GetString(-1399680813);
        ((System.Windows.Forms.Control)resultsEditor).BackColor = System.Drawing.SystemColors.ControlLightLight;
        ((System.Windows.Forms.Control)resultsEditor).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)resultsEditor).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        resultsEditor.SetAutocompleteSource(null);
        resultsEditor.HighlightingEnabled = true;
        ((System.Windows.Forms.Control)resultsEditor).Location = new System.Drawing.Point(0, 0);
        ((System.Windows.Forms.Control)resultsEditor).Margin = new System.Windows.Forms.Padding(4);
        ((System.Windows.Forms.Control)resultsEditor).Name = StringLookup.GetString(-1399748358);
        resultsEditor.SetReadOnly(true);
        resultsEditor.SetText(string.Empty);
        ((System.Windows.Forms.Control)resultsEditor).Size = new System.Drawing.Size(686, 155);
        ((System.Windows.Forms.Control)resultsEditor).TabIndex = 2;
        statusBar.BarName = StringLookup.GetString(-1399667444);
        statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        statusBar.DockCol = 0;
        statusBar.DockRow = 0;
        statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        statusBar.FloatLocation = new System.Drawing.Point(70, 651);
        statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(statusItem), new DevExpress.XtraBars.LinkPersistInfo(statusSpacerItem)});
        statusBar.OptionsBar.AllowQuickCustomization = false;
        statusBar.OptionsBar.DisableClose = true;
        statusBar.OptionsBar.DisableCustomization = true;
        statusBar.OptionsBar.DrawDragBorder = false;
        statusBar.OptionsBar.UseWholeRow = true;
        statusBar.Text = StringLookup.GetString(-1399667428);
        statusItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = StringLookup.GetString(-1399667411);
        ((DevExpress.XtraBars.BarItem)statusItem).CategoryGuid = new System.Guid(StringLookup.GetString(-1399667528));
        ((DevExpress.XtraBars.BarItem)statusItem).Id = 8;
        ((DevExpress.XtraBars.BarItem)statusItem).Name = StringLookup.GetString(-1399667386);
        ((DevExpress.XtraBars.BarItem)statusItem).Size = new System.Drawing.Size(150, 0);
        ((DevExpress.XtraBars.BarItem)statusItem).Width = 150;
        statusSpacerItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
        ((DevExpress.XtraBars.BarItem)statusSpacerItem).Id = 23;
        ((DevExpress.XtraBars.BarItem)statusSpacerItem).Name = StringLookup.GetString(-1399667376);
        ((DevExpress.XtraBars.BarItem)statusSpacerItem).Size = new System.Drawing.Size(32, 0);
        ((DevExpress.XtraBars.BarItem)statusSpacerItem).Width = 32;
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        barDockControlTop.Location = new System.Drawing.Point(0, 0);
        ((DevExpress.XtraBars.Controls.CustomControl)barDockControlTop).Manager = barManager;
        barDockControlTop.Size = new System.Drawing.Size(694, 24);
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        barDockControlBottom.Location = new System.Drawing.Point(0, 411);
        ((DevExpress.XtraBars.Controls.CustomControl)barDockControlBottom).Manager = barManager;
        barDockControlBottom.Size = new System.Drawing.Size(694, 22);
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        barDockControlLeft.Location = new System.Drawing.Point(0, 24);
        ((DevExpress.XtraBars.Controls.CustomControl)barDockControlLeft).Manager = barManager;
        barDockControlLeft.Size = new System.Drawing.Size(0, 387);
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        barDockControlRight.Location = new System.Drawing.Point(694, 24);
        ((DevExpress.XtraBars.Controls.CustomControl)barDockControlRight).Manager = barManager;
        barDockControlRight.Size = new System.Drawing.Size(0, 387);
        spacerItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
        ((DevExpress.XtraBars.BarItem)spacerItem).Id = 14;
        ((DevExpress.XtraBars.BarItem)spacerItem).Name = StringLookup.GetString(-1399703038);
        ((DevExpress.XtraBars.BarItem)spacerItem).Size = new System.Drawing.Size(32, 0);
        ((DevExpress.XtraBars.BarItem)spacerItem).Width = 32;
        ((DevExpress.XtraBars.BarItem)saveItem).Caption = StringLookup.GetString(-1399684463);
        ((DevExpress.XtraBars.BarItem)saveItem).CategoryGuid = new System.Guid(StringLookup.GetString(-1399667528));
        ((DevExpress.XtraBars.BarItem)saveItem).Id = 4;
        ((DevExpress.Utils.ImageCollectionImageOptions)((DevExpress.XtraBars.BarItem)saveItem).ImageOptions).ImageIndex = 4;
        ((DevExpress.XtraBars.BarItem)saveItem).ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
        ((DevExpress.XtraBars.BarItem)saveItem).Name = StringLookup.GetString(-1399702884);
        ((DevExpress.XtraBars.BarItem)openItem).Caption = StringLookup.GetString(-1399667357);
        ((DevExpress.XtraBars.BarItem)openItem).CategoryGuid = new System.Guid(StringLookup.GetString(-1399667528));
        ((DevExpress.XtraBars.BarItem)openItem).Id = 2;
        ((DevExpress.Utils.ImageCollectionImageOptions)((DevExpress.XtraBars.BarItem)openItem).ImageOptions).ImageIndex = 3;
        ((DevExpress.XtraBars.BarItem)openItem).ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O);
        ((DevExpress.XtraBars.BarItem)openItem).Name = StringLookup.GetString(-1399667330);
        repositoryCheckEdit.AutoHeight = false;
        repositoryCheckEdit.Name = StringLookup.GetString(-1399663795);
        ((DevExpress.XtraBars.BarItem)helpItem).Caption = StringLookup.GetString(-1399703023);
        ((DevExpress.XtraBars.BarItem)helpItem).CategoryGuid = new System.Guid(StringLookup.GetString(-1399667528));
        ((DevExpress.XtraBars.BarItem)helpItem).Id = 17;
        ((DevExpress.Utils.ImageCollectionImageOptions)((DevExpress.XtraBars.BarItem)helpItem).ImageOptions).ImageIndex = 12;
        ((DevExpress.XtraBars.BarItem)helpItem).Name = StringLookup.GetString(-1399702995);
        elapsedTimer.Interval = 500;
        elapsedTimer.Tick += new System.EventHandler((sender, e) => {
            if (isLoading) {
                UpdateElapsedTime(System.DateTime.Now - loadStartTime, false);
            }
        });
        repositoryComboBox.AutoHeight = false;
        repositoryComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
        repositoryComboBox.ImmediatePopup = true;
        repositoryComboBox.Name = StringLookup.GetString(-1399663764);
        repositoryComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(mainPanel);
        this.Controls.Add(barDockControlLeft);
        this.Controls.Add(barDockControlRight);
        this.Controls.Add(barDockControlBottom);
        this.Controls.Add(barDockControlTop);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        this.Name = StringLookup.GetString(-1399748347);
        this.Size = new System.Drawing.Size(694, 433);
        ((System.Windows.Forms.UserControl)this).Load += new System.EventHandler(HandleLoad);
        ((System.Windows.Forms.Control)this).SizeChanged += new System.EventHandler((sender, e) => {
            if (((System.Windows.Forms.Control)splitContainer.Panel1).Height < splitContainer.Panel1.MinSize) {
                ((System.Windows.Forms.Control)splitContainer.Panel1).Height = splitContainer.Panel1.MinSize;
                return;
            }

            if (((System.Windows.Forms.Control)splitContainer.Panel2).Height < splitContainer.Panel2.MinSize) {
                ((System.Windows.Forms.Control)splitContainer.Panel2).Height = splitContainer.Panel2.MinSize;
            }
        });
        ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
        ((System.Windows.Forms.Control)mainPanel).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitContainer.Panel1).EndInit();
        ((System.Windows.Forms.Control)splitContainer.Panel1).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainer.Panel2).EndInit();
        ((System.Windows.Forms.Control)splitContainer.Panel2).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
        ((System.Windows.Forms.Control)splitContainer).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)inputTabControl).EndInit();
        ((System.Windows.Forms.Control)inputTabControl).ResumeLayout(false);
        ((System.Windows.Forms.Control)settingsPage).ResumeLayout(false);
        ((System.Windows.Forms.Control)settingsPage).PerformLayout();
        ((System.Windows.Forms.Control)queryPage).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)loadingPanel).EndInit();
        ((System.Windows.Forms.Control)loadingPanel).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)outputTabControl).EndInit();
        ((System.Windows.Forms.Control)outputTabControl).ResumeLayout(false);
        ((System.Windows.Forms.Control)messagesPage).ResumeLayout(false);
        ((System.Windows.Forms.Control)resultsPage).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)repositoryCheckEdit).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryComboBox).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private delegate void StatusTextNowHandler(string text);

    private delegate void StatusTextHandler(string text);

    private delegate void ElapsedTimeHandler(System.TimeSpan elapsed, bool withPrefix);
}
