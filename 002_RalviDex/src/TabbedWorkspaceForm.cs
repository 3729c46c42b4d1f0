/// <summary>
/// Shows a set of named BSON documents as tabs, each in its own BsonViewerForm, under a
/// three-button toolbar and a status bar. With a DialogContext, the constructor wraps each button
/// in an IColumnView adapter, which callers fetch through the getters. Selecting a tab invokes the
/// queryCompleted callbacks, but SetQueryParts and SetQueryToken set suppressTabEvents while they
/// change tabs, so their own changes notify no one. The selected tab's text serves as the query
/// token.
/// </summary>
internal sealed class TabbedWorkspaceForm : ManagedUserControl, IQueryBuilder2, IWidget {
    private IColumnView queryCountCommand;

    private IColumnView auxiliaryCommand;

    private IColumnView queryLimitCommand;

    private CompletionCallback queryCompleted;

    /// <summary>
    /// True only while this class changes tabs itself; the SelectedPageChanged handler returns
    /// early while it is set.
    /// </summary>
    private bool suppressTabEvents;

    /// <summary>
    /// Null when the parameterless constructor is used; it is passed to every tab's viewer.
    /// </summary>
    private readonly DialogContext dialogContext;

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraEditors.PanelControl contentPanel;

    private DevExpress.XtraBars.BarManager barManager;

    private DevExpress.XtraBars.Bar toolBar;

    private DevExpress.XtraBars.BarDockControl barDockTop;

    private DevExpress.XtraBars.BarDockControl barDockBottom;

    private DevExpress.XtraBars.BarDockControl barDockLeft;

    private DevExpress.XtraBars.BarDockControl barDockRight;

    private DevExpress.Utils.ImageCollection imageCollection;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxRepository;

    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepository;

    private DevExpress.XtraBars.Bar statusBar;

    private DevExpress.XtraBars.BarStaticItem statusItem;

    private DevExpress.XtraTab.XtraTabControl tabControl;

    private DevExpress.XtraBars.BarButtonItem queryCountButton;

    private InfoBanner infoBanner;

    private DevExpress.XtraBars.BarButtonItem queryLimitButton;

    private DevExpress.XtraBars.BarButtonItem auxiliaryButton;

    private DevExpress.XtraBars.BarStaticItem spacerItem;

    /// <summary>
    /// Leaves the dialog context and all three commands null. The caption is cleared because
    /// InitializeComponent gives statusItem a default text.
    /// </summary>
    public TabbedWorkspaceForm() {
        InitializeComponent();
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = string.Empty;
    }

    public TabbedWorkspaceForm(DialogContext context) {
        if (context == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399734185));
        }
        dialogContext = context;
        InitializeComponent();
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = string.Empty;
        SetQueryCountCommand(context.CreateBarItemAdapter((DevExpress.XtraBars.BarItem)queryCountButton));
        SetQueryLimitCommand(context.CreateBarItemAdapter((DevExpress.XtraBars.BarItem)queryLimitButton));
        SetAuxiliaryCommand(context.CreateBarItemAdapter((DevExpress.XtraBars.BarItem)auxiliaryButton));
    }

    /// <summary>
    /// Shows the status caption when true and blanks it otherwise.
    /// </summary>
    public void SetQueryEnabled(bool visible) {
        ((DevExpress.XtraBars.BarItem)statusItem).Caption = visible ? StringLookup.GetString(-1399741009) : string.Empty;
    }

    /// <summary>
    /// An empty text hides the banner; any other text shows it with that message.
    /// </summary>
    public void SetQueryText(string text) {
        ((System.Windows.Forms.Control)infoBanner).Visible = text != string.Empty;
        infoBanner.InfoText = text;
    }

    /// <summary>
    /// Rebuilds all tabs so that names[i] titles the tab showing documents[i]. Documents therefore
    /// needs at least as many entries as names, and any extra documents are ignored. The finally
    /// block clears the flag and ends the update even if loading a document throws.
    /// </summary>
    public void SetQueryParts(string[] names, MongoDB.Bson.BsonDocument[] documents) {
        tabControl.BeginUpdate();
        suppressTabEvents = true;
        try {
            ((System.Collections.CollectionBase)tabControl.TabPages).Clear();
            for (int i = 0; i < names.Length; i++) {
                DevExpress.XtraTab.XtraTabPage page = tabControl.TabPages.Add(names[i]);
                ThemedForm.ApplyTheme(page, true);
                BsonViewerForm viewer = new BsonViewerForm(dialogContext){Dock = System.Windows.Forms.DockStyle.Fill};
                viewer.SetTypeColumnVisible(false);
                viewer.GetToolbar().SetHidden(false);
                viewer.LoadDocument(documents[i], true);
                ThemedForm.ApplyTheme(viewer, true);
                ((System.Windows.Forms.Control)viewer).Parent = (System.Windows.Forms.Control)page;
            }
        } finally {
            suppressTabEvents = false;
            tabControl.EndUpdate();
        }
    }

    protected override System.Drawing.Image GetIcon() {
        return ImageResources7.LoadBitmap36();
    }

    /// <summary>
    /// Returns an empty string when no tab is selected, for example after SetQueryParts with no
    /// names.
    /// </summary>
    public string GetQueryToken() {
        if ((object)tabControl.SelectedTabPage == null) {
            return string.Empty;
        }
        return ((System.Windows.Forms.Control)tabControl.SelectedTabPage).Text;
    }

    /// <summary>
    /// Selects the first tab whose text equals token without raising callbacks, and the finally
    /// block still runs after the early return. An unmatched token leaves the selection unchanged.
    /// </summary>
    public void SetQueryToken(string token) {
        foreach (DevExpress.XtraTab.XtraTabPage page in (System.Collections.CollectionBase)tabControl.TabPages) {
            if (!(((System.Windows.Forms.Control)page).Text != token)) {
                suppressTabEvents = true;
                try {
                    tabControl.SelectedTabPage = page;
                    return;
                }
                finally {
                    suppressTabEvents = false;
                }
            }
        }
    }

    public IColumnView GetQueryCount() {
        return queryCountCommand;
    }

    private void SetQueryCountCommand(IColumnView command) {
        queryCountCommand = command;
    }

    public IColumnView GetQueryCommit() {
        return auxiliaryCommand;
    }

    private void SetAuxiliaryCommand(IColumnView command) {
        auxiliaryCommand = command;
    }

    public IColumnView GetQueryLimit() {
        return queryLimitCommand;
    }

    private void SetQueryLimitCommand(IColumnView command) {
        queryLimitCommand = command;
    }

    protected override DevExpress.XtraBars.BarManager[] GetBarManagers() {
        return new DevExpress.XtraBars.BarManager[] {
            barManager
        };
    }

    /// <summary>
    /// Adds a callback without a lock. It combines against a snapshot and stores the result only if
    /// the field still holds that snapshot, and otherwise retries with the newer value, so
    /// concurrent changes are not lost.
    /// </summary>
    public void AddQueryCompletion(CompletionCallback callback) {
        CompletionCallback current = queryCompleted;
        CompletionCallback previous;
        do {
            previous = current;
            CompletionCallback combined = (CompletionCallback)System.Delegate.Combine(previous, callback);
            current = System.Threading.Interlocked.CompareExchange<CompletionCallback>(ref queryCompleted, combined, previous);
        } while ((object)current != (object)previous);
    }

    /// <summary>
    /// Uses the same retry loop; removing a callback that was never added leaves the list
    /// unchanged.
    /// </summary>
    public void RemoveQueryCompletion(CompletionCallback callback) {
        CompletionCallback current = queryCompleted;
        CompletionCallback previous;
        do {
            previous = current;
            CompletionCallback remaining = (CompletionCallback)System.Delegate.Remove(previous, callback);
            current = System.Threading.Interlocked.CompareExchange<CompletionCallback>(ref queryCompleted, remaining, previous);
        } while ((object)current != (object)previous);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The content panel holds the hidden info banner and the tab control, and the bar manager owns
    /// a top toolbar with the three buttons and a bottom status bar. The tab control's
    /// SelectedPageChanged handler invokes queryCompleted unless suppressTabEvents is set. Bar item
    /// Ids run from 8 to 12, below MaxItemId 13.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabbedWorkspaceForm));
        contentPanel = new DevExpress.XtraEditors.PanelControl();
        infoBanner = new InfoBanner();
        tabControl = new DevExpress.XtraTab.XtraTabControl();
        barManager = new DevExpress.XtraBars.BarManager();
        toolBar = new DevExpress.XtraBars.Bar();
        queryCountButton = new DevExpress.XtraBars.BarButtonItem();
        queryLimitButton = new DevExpress.XtraBars.BarButtonItem();
        auxiliaryButton = new DevExpress.XtraBars.BarButtonItem();
        statusBar = new DevExpress.XtraBars.Bar();
        statusItem = new DevExpress.XtraBars.BarStaticItem();
        spacerItem = new DevExpress.XtraBars.BarStaticItem();
        barDockTop = new DevExpress.XtraBars.BarDockControl();
        barDockBottom = new DevExpress.XtraBars.BarDockControl();
        barDockLeft = new DevExpress.XtraBars.BarDockControl();
        barDockRight = new DevExpress.XtraBars.BarDockControl();
        imageCollection = new DevExpress.Utils.ImageCollection();
        checkEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        comboBoxRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        ((System.Windows.Forms.Control)contentPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEditRepository).BeginInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxRepository).BeginInit();
        base.SuspendLayout();

        contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)infoBanner);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)tabControl);
        ((System.Windows.Forms.Control)contentPanel).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)contentPanel).Location = new System.Drawing.Point(0, 26);
        ((System.Windows.Forms.Control)contentPanel).Name = StringLookup.GetString(-1399671170);
        ((System.Windows.Forms.Control)contentPanel).Size = new System.Drawing.Size(691, 454);
        ((System.Windows.Forms.Control)contentPanel).TabIndex = 0;

        infoBanner.InfoText = StringLookup.GetString(-1399741321);
        ((System.Windows.Forms.Control)infoBanner).Location = new System.Drawing.Point(40, 40);
        ((System.Windows.Forms.Control)infoBanner).Margin = new System.Windows.Forms.Padding(4);
        ((System.Windows.Forms.Control)infoBanner).Name = StringLookup.GetString(-1399704226);
        ((System.Windows.Forms.Control)infoBanner).Size = new System.Drawing.Size(550, 80);
        ((System.Windows.Forms.Control)infoBanner).TabIndex = 0;
        ((System.Windows.Forms.Control)infoBanner).Visible = false;

        tabControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        tabControl.Appearance.Options.UseFont = true;
        tabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        tabControl.AppearancePage.Header.Options.UseFont = true;
        ((System.Windows.Forms.Control)tabControl).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)tabControl).Location = new System.Drawing.Point(0, 0);
        ((System.Windows.Forms.Control)tabControl).Name = StringLookup.GetString(-1399672716);
        tabControl.PaintStyleName = StringLookup.GetString(-1399667583);
        tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        ((System.Windows.Forms.Control)tabControl).Size = new System.Drawing.Size(691, 454);
        ((System.Windows.Forms.Control)tabControl).TabIndex = 0;
        tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler((object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) => {
            if (suppressTabEvents) {
                return;
            }
            queryCompleted?.Invoke();
            return;
        } );

        barManager.AllowCustomization = false;
        barManager.AllowQuickCustomization = false;
        barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            toolBar,
            statusBar
        });
        barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory(StringLookup.GetString(-1399667531), new System.Guid(StringLookup.GetString(-1399667528)))
        });
        barManager.DockControls.Add(barDockTop);
        barManager.DockControls.Add(barDockBottom);
        barManager.DockControls.Add(barDockLeft);
        barManager.DockControls.Add(barDockRight);
        barManager.Form = this;
        barManager.Images = imageCollection;
        barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            statusItem,
            queryCountButton,
            queryLimitButton,
            auxiliaryButton,
            spacerItem
        });
        barManager.MaxItemId = 13;
        ((DevExpress.XtraEditors.Container.ComponentEditorContainer)barManager).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            checkEditRepository,
            comboBoxRepository
        });
        barManager.StatusBar = statusBar;

        toolBar.BarName = StringLookup.GetString(-1399664020);
        toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        toolBar.DockCol = 0;
        toolBar.DockRow = 0;
        toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        toolBar.FloatLocation = new System.Drawing.Point(49, 167);
        toolBar.FloatSize = new System.Drawing.Size(46, 24);
        toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(queryCountButton),
            new DevExpress.XtraBars.LinkPersistInfo(queryLimitButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(auxiliaryButton)
        });
        toolBar.OptionsBar.AllowQuickCustomization = false;
        toolBar.OptionsBar.DisableClose = true;
        toolBar.OptionsBar.DisableCustomization = true;
        toolBar.OptionsBar.DrawDragBorder = false;
        toolBar.OptionsBar.UseWholeRow = true;
        toolBar.Text = StringLookup.GetString(-1399664020);

        queryCountButton.Caption = StringLookup.GetString(-1399655044);
        queryCountButton.CategoryGuid = new System.Guid(StringLookup.GetString(-1399667528));
        queryCountButton.Id = 9;
        queryCountButton.ImageIndex = 0;
        queryCountButton.Name = StringLookup.GetString(-1399741053);

        queryLimitButton.Caption = StringLookup.GetString(-1399734182);
        queryLimitButton.Hint = StringLookup.GetString(-1399734182);
        queryLimitButton.Id = 10;
        queryLimitButton.ImageIndex = 4;
        queryLimitButton.Name = StringLookup.GetString(-1399734151);

        auxiliaryButton.Caption = StringLookup.GetString(-1399741037);
        auxiliaryButton.Id = 11;
        auxiliaryButton.ImageIndex = 5;
        auxiliaryButton.Name = StringLookup.GetString(-1399600945);

        statusBar.BarName = StringLookup.GetString(-1399667444);
        statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        statusBar.DockCol = 0;
        statusBar.DockRow = 0;
        statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        statusBar.FloatLocation = new System.Drawing.Point(70, 651);
        statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(statusItem),
            new DevExpress.XtraBars.LinkPersistInfo(spacerItem)
        });
        statusBar.OptionsBar.AllowQuickCustomization = false;
        statusBar.OptionsBar.DisableClose = true;
        statusBar.OptionsBar.DisableCustomization = true;
        statusBar.OptionsBar.DrawDragBorder = false;
        statusBar.OptionsBar.UseWholeRow = true;
        statusBar.Text = StringLookup.GetString(-1399667428);

        statusItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
        statusItem.Caption = StringLookup.GetString(-1399741009);
        statusItem.Id = 8;
        statusItem.Name = StringLookup.GetString(-1399740997);
        statusItem.TextAlignment = System.Drawing.StringAlignment.Near;
        statusItem.Width = 200;

        spacerItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
        spacerItem.Id = 12;
        spacerItem.Name = StringLookup.GetString(-1399703038);
        spacerItem.TextAlignment = System.Drawing.StringAlignment.Near;
        spacerItem.Width = 32;

        ((System.Windows.Forms.Control)barDockTop).CausesValidation = false;
        barDockTop.Dock = System.Windows.Forms.DockStyle.Top;
        barDockTop.Location = new System.Drawing.Point(0, 0);
        barDockTop.Size = new System.Drawing.Size(691, 26);

        ((System.Windows.Forms.Control)barDockBottom).CausesValidation = false;
        barDockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        barDockBottom.Location = new System.Drawing.Point(0, 480);
        barDockBottom.Size = new System.Drawing.Size(691, 21);

        ((System.Windows.Forms.Control)barDockLeft).CausesValidation = false;
        barDockLeft.Dock = System.Windows.Forms.DockStyle.Left;
        barDockLeft.Location = new System.Drawing.Point(0, 26);
        barDockLeft.Size = new System.Drawing.Size(0, 454);

        ((System.Windows.Forms.Control)barDockRight).CausesValidation = false;
        barDockRight.Dock = System.Windows.Forms.DockStyle.Right;
        barDockRight.Location = new System.Drawing.Point(691, 26);
        barDockRight.Size = new System.Drawing.Size(0, 454);

        imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
        imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
        imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
        imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
        imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399663843));
        imageCollection.Images.SetKeyName(4, StringLookup.GetString(-1399706678));
        imageCollection.Images.SetKeyName(5, StringLookup.GetString(-1399600828));

        checkEditRepository.AutoHeight = false;
        checkEditRepository.Name = StringLookup.GetString(-1399663795);

        comboBoxRepository.AutoHeight = false;
        comboBoxRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(unchecked((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5)))
        });
        comboBoxRepository.ImmediatePopup = true;
        comboBoxRepository.Name = StringLookup.GetString(-1399663764);
        comboBoxRepository.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)2;

        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        base.Controls.Add((System.Windows.Forms.Control)contentPanel);
        base.Controls.Add((System.Windows.Forms.Control)barDockLeft);
        base.Controls.Add((System.Windows.Forms.Control)barDockRight);
        base.Controls.Add((System.Windows.Forms.Control)barDockBottom);
        base.Controls.Add((System.Windows.Forms.Control)barDockTop);
        ((System.Windows.Forms.Control)this).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        base.Name = StringLookup.GetString(-1399733871);
        base.Size = new System.Drawing.Size(691, 501);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        ((System.Windows.Forms.Control)contentPanel).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEditRepository).EndInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxRepository).EndInit();
        base.ResumeLayout(false);
    }
}
