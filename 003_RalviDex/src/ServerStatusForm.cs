/*
 * Shows server status as tabs, one per key, each holding a DataViewerControl that shows the
 * matching BsonDocument. The binder wraps the Refresh, Copy and Export toolbar buttons, and
 * outside code reaches them through the action properties. A status-bar caption reports
 * refreshing, and an error panel shows a message. The changingState flag is set whenever this
 * class changes tabs itself, so PageSelectionChanged fires only for other selection changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.Utils;
using MongoDB.Bson;

class ServerStatusForm : BaseChildForm, IStatusView, IWidget 
{
    readonly IControlBinder viewControlFactory;
    IColumnView refreshAction = null;
    IColumnView exportAction  = null;
    IColumnView copyAction    = null;
    event DetailsChangedHandler OnPageSelectionChanged;
    /// <summary>
    /// Set during LoadPages and the SelectedPageTitle setter; tcPages_SelectedPageChanged returns
    /// early while it is true.
    /// </summary>
    bool changingState = false;

    IContainer components;
    PanelControl paMain;
    BarManager barManager;
    Bar barTools;
    BarDockControl barDockControlTop;
    BarDockControl barDockControlBottom;
    BarDockControl barDockControlLeft;
    BarDockControl barDockControlRight;
    ImageCollection ilMain;
    RepositoryItemComboBox repositoryItemComboBox1;
    RepositoryItemCheckEdit repositoryItemCheckEdit1;
    Bar barStatus;
    BarStaticItem bsiState;
    XtraTabControl tcPages;
    BarButtonItem bbRefresh;
    ErrorInfoControl laError;
    BarButtonItem bbCopyToClipboard;
    BarButtonItem bbExportData;
    BarStaticItem bsiEmpty;

    /// <summary>
    /// Builds the controls only: viewControlFactory is not set, and RefreshAction, CopyAction and
    /// ExportAction stay null.
    /// </summary>
    public ServerStatusForm()
    {
        InitializeComponent();
        bsiState.Caption = string.Empty;
    }

    public ServerStatusForm(IControlBinder viewControlFactory)
    {
        if(viewControlFactory == null)
        	throw new System.ArgumentNullException("viewControlFactory");
        
        this.viewControlFactory = viewControlFactory;
        InitializeComponent();
        bsiState.Caption = string.Empty;

        // Must follow InitializeComponent, which creates the buttons passed to GetViewProperties.
        RefreshAction = viewControlFactory.GetViewProperties(bbRefresh);
        CopyAction = viewControlFactory.GetViewProperties(bbCopyToClipboard);
        ExportAction = viewControlFactory.GetViewProperties(bbExportData);
    }

    #region IStatusView Members

    public void SetRefreshing(bool refreshing)
    {
        this.bsiState.Caption = refreshing ? "Refreshing..." : string.Empty;
    }

    public void ShowError(string errorMessage)
    {
        // Only the empty string hides the panel; a null message does not equal string.Empty, so it
        // would show the panel.
        laError.Visible = errorMessage != string.Empty;
        laError.Message = errorMessage;
    }

    /// <summary>
    /// Pairs keys and results by index, so results needs at least keys.Length entries; keys
    /// {"a","b"} gives two tabs, and tab "b" shows results[1]. Old tabs are cleared first, and
    /// changingState stays set until finally, so selection changes from the clear or the adds raise
    /// no event.
    /// </summary>
    public void LoadPages(string[] keys, BsonDocument[] results)
    {
        tcPages.BeginUpdate();
        changingState = true;
        try
        {
            tcPages.TabPages.Clear();
            for ( int i = 0; i < keys.Length; i++ ) {
                XtraTabPage page = tcPages.TabPages.Add( keys[i] );
                DataViewerControl viewer = new DataViewerControl(viewControlFactory) {
                    Parent = page, 
                    Dock = DockStyle.Fill
                };
                viewer.SetTypeColumnVisible( false );
                viewer.SetBarsVisible( false );
                viewer.InsertOne( results[i], true );
            }
        }
        finally
        {
            changingState = false;
            tcPages.EndUpdate();
        }
    }

    private void tcPages_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
        if(changingState)
            return;

        // Invoked without a null check, so a handler must be attached through PageSelectionChanged
        // before such a selection change.
        OnPageSelectionChanged();
    }
    
    protected override Image GetIconImage()
    {
    	return ImageResources2.GetServerPropertiesIcon();
    }

    /// <summary>
    /// Get gives empty text when no tab is selected. Set selects the first tab whose title matches
    /// exactly, with no event raised, and an unmatched title leaves the selection as it is.
    /// </summary>
    public string SelectedPageTitle {
        get {
            if( this.tcPages.SelectedTabPage == null )
                return string.Empty;
            else
                return this.tcPages.SelectedTabPage.Text;
        }
        set {
            foreach( XtraTabPage page in this.tcPages.TabPages ) {
                if( page.Text == value ) {
                    changingState = true;
                    try {
                        this.tcPages.SelectedTabPage = page;
                    }
                    finally {
                        changingState = false;
                    }
                    break;
                }
            }
        }
    }

    #endregion

    public IColumnView RefreshAction
    {
        get { return refreshAction; }
        private set { refreshAction = value; }
    }

    public IColumnView ExportAction 
    {
        get { return exportAction; }
        private set { exportAction = value; }
    }
    
    public IColumnView CopyAction 
    {
        get { return copyAction; }
        private set { copyAction = value; }
    }
    
    /// <summary>
    /// Gives the base class the one bar manager, which holds both the toolbar and the status bar.
    /// </summary>
    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[] { barManager };
    }

    /// <summary>
    /// Forwards to the private delegate that tcPages_SelectedPageChanged invokes.
    /// </summary>
    public event DetailsChangedHandler PageSelectionChanged {
        add { OnPageSelectionChanged += value; }
        remove { OnPageSelectionChanged -= value; }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Button ImageIndex values point into ilMain by the key order set below: 0 refresh, 4 copy, 5
    /// export.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ServerStatusForm));
        this.paMain = new PanelControl();
        this.laError = new ErrorInfoControl();
        this.tcPages = new XtraTabControl();
        this.barManager = new BarManager(this.components);
        this.barTools = new Bar();
        this.bbRefresh = new BarButtonItem();
        this.bbCopyToClipboard = new BarButtonItem();
        this.bbExportData = new BarButtonItem();
        this.barStatus = new Bar();
        this.bsiState = new BarStaticItem();
        this.bsiEmpty = new BarStaticItem();
        this.barDockControlTop = new BarDockControl();
        this.barDockControlBottom = new BarDockControl();
        this.barDockControlLeft = new BarDockControl();
        this.barDockControlRight = new BarDockControl();
        this.ilMain = new ImageCollection(this.components);
        this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        this.repositoryItemComboBox1 = new RepositoryItemComboBox();
        ((ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((ISupportInitialize)(this.tcPages)).BeginInit();
        ((ISupportInitialize)(this.barManager)).BeginInit();
        ((ISupportInitialize)(this.ilMain)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // paMain
        // 
        this.paMain.BorderStyle = BorderStyles.NoBorder;
        this.paMain.Controls.Add(this.laError);
        this.paMain.Controls.Add(this.tcPages);
        this.paMain.Dock = DockStyle.Fill;
        this.paMain.Location = new Point(0, 26);
        this.paMain.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paMain.Name = "paMain";
        this.paMain.Size = new Size(691, 454);
        this.paMain.TabIndex = 0;
        // 
        // laError
        // 
        this.laError.Anchor = AnchorStyles.None;
        this.laError.Message = "Error message";
        this.laError.Location = new Point(95, 187);
        this.laError.Margin = new Padding(4);
        this.laError.Name = "laError";
        this.laError.Size = new Size(500, 60);
        this.laError.TabIndex = 0;
        this.laError.Visible = false;
        // 
        // tcPages
        // 
        this.tcPages.Appearance.Font = new Font("Tahoma", 10F);
        this.tcPages.Appearance.Options.UseFont = true;
        this.tcPages.AppearancePage.Header.Font = new Font("Tahoma", 10F);
        this.tcPages.AppearancePage.Header.Options.UseFont = true;
        this.tcPages.Dock = DockStyle.Fill;
        this.tcPages.Location = new Point(0, 0);
        this.tcPages.Name = "tcPages";
        this.tcPages.PaintStyleName = "WindowsXP";
        this.tcPages.ShowHeaderFocus = DefaultBoolean.False;
        this.tcPages.Size = new Size(691, 454);
        this.tcPages.TabIndex = 0;
        this.tcPages.SelectedPageChanged += new TabPageChangedEventHandler(this.tcPages_SelectedPageChanged);
        // 
        // barManager
        // 
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new Bar[] { this.barTools, this.barStatus });
        this.barManager.Categories.AddRange(new BarManagerCategory[] {
            new BarManagerCategory("Menu", new Guid("3a745051-05a4-4c39-8b80-c47a89cede08"))});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.ilMain;
        this.barManager.Items.AddRange(new BarItem[] {
            this.bsiState,
            this.bbRefresh,
            this.bbCopyToClipboard,
            this.bbExportData,
            this.bsiEmpty});
        this.barManager.MaxItemId = 13;
        this.barManager.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1});
        this.barManager.StatusBar = this.barStatus;
        // 
        // barTools
        // 
        this.barTools.BarName = "Toolbar";
        this.barTools.CanDockStyle = BarCanDockStyle.Top;
        this.barTools.DockCol = 0;
        this.barTools.DockRow = 0;
        this.barTools.DockStyle = BarDockStyle.Top;
        this.barTools.FloatLocation = new Point(49, 167);
        this.barTools.FloatSize = new Size(46, 24);
        this.barTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bbRefresh),
            new LinkPersistInfo(this.bbCopyToClipboard, true),
            new LinkPersistInfo(this.bbExportData)});
        this.barTools.OptionsBar.AllowQuickCustomization = false;
        this.barTools.OptionsBar.DisableClose = true;
        this.barTools.OptionsBar.DisableCustomization = true;
        this.barTools.OptionsBar.DrawDragBorder = false;
        this.barTools.OptionsBar.UseWholeRow = true;
        this.barTools.Text = "Toolbar";
        // 
        // bbRefresh
        // 
        this.bbRefresh.Caption = "Refresh";
        this.bbRefresh.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
        this.bbRefresh.Id = 9;
        this.bbRefresh.ImageIndex = 0;
        this.bbRefresh.Name = "bbRefresh";
        // 
        // bbCopyToClipboard
        // 
        this.bbCopyToClipboard.Caption = "Copy Status to Clipboard";
        this.bbCopyToClipboard.Hint = "Copy Status to Clipboard";
        this.bbCopyToClipboard.Id = 10;
        this.bbCopyToClipboard.ImageIndex = 4;
        this.bbCopyToClipboard.Name = "bbCopyToClipboard";
        // 
        // bbExportData
        // 
        this.bbExportData.Caption = "Export Status";
        this.bbExportData.Id = 11;
        this.bbExportData.ImageIndex = 5;
        this.bbExportData.Name = "bbExportData";
        // 
        // barStatus
        // 
        this.barStatus.BarName = "StatusBar";
        this.barStatus.CanDockStyle = BarCanDockStyle.Bottom;
        this.barStatus.DockCol = 0;
        this.barStatus.DockRow = 0;
        this.barStatus.DockStyle = BarDockStyle.Bottom;
        this.barStatus.FloatLocation = new Point(70, 651);
        this.barStatus.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bsiState),
            new LinkPersistInfo(this.bsiEmpty)});
        this.barStatus.OptionsBar.AllowQuickCustomization = false;
        this.barStatus.OptionsBar.DisableClose = true;
        this.barStatus.OptionsBar.DisableCustomization = true;
        this.barStatus.OptionsBar.DrawDragBorder = false;
        this.barStatus.OptionsBar.UseWholeRow = true;
        this.barStatus.Text = "Status Bar";
        // 
        // bsiState
        // 
        this.bsiState.AutoSize = BarStaticItemSize.None;
        this.bsiState.Caption = "Refreshing...";
        this.bsiState.Id = 8;
        this.bsiState.Name = "bsiState";
        this.bsiState.TextAlignment = StringAlignment.Near;
        this.bsiState.Width = 200;
        // 
        // bsiEmpty
        // 
        this.bsiEmpty.AutoSize = BarStaticItemSize.Spring;
        this.bsiEmpty.Id = 12;
        this.bsiEmpty.Name = "bsiEmpty";
        this.bsiEmpty.TextAlignment = StringAlignment.Near;
        this.bsiEmpty.Width = 32;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = DockStyle.Top;
        this.barDockControlTop.Location = new Point(0, 0);
        this.barDockControlTop.Size = new Size(691, 26);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = DockStyle.Bottom;
        this.barDockControlBottom.Location = new Point(0, 480);
        this.barDockControlBottom.Size = new Size(691, 21);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = DockStyle.Left;
        this.barDockControlLeft.Location = new Point(0, 26);
        this.barDockControlLeft.Size = new Size(0, 454);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = DockStyle.Right;
        this.barDockControlRight.Location = new Point(691, 26);
        this.barDockControlRight.Size = new Size(0, 454);
        // 
        // ilMain
        // 
        this.ilMain.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
        this.ilMain.Images.SetKeyName(0, "refresh.png");
        this.ilMain.Images.SetKeyName(1, "Symbol Cancel.png");
        this.ilMain.Images.SetKeyName(2, "Symbol OK.png");
        this.ilMain.Images.SetKeyName(3, "Execute.png");
        this.ilMain.Images.SetKeyName(4, "copy.png");
        this.ilMain.Images.SetKeyName(5, "export_table_data.png");
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // ServerStatusForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(691, 501);
        this.Controls.Add(this.paMain);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new Font("Microsoft Sans Serif", 10F);
        this.Name = "ServerStatusForm";
        this.Text = "Server Status";
        ((ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        ((ISupportInitialize)(this.tcPages)).EndInit();
        ((ISupportInitialize)(this.barManager)).EndInit();
        ((ISupportInitialize)(this.ilMain)).EndInit();
        ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        this.ResumeLayout(false);
    }
}
