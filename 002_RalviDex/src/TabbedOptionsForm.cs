/// <summary>
/// Options dialog that replaces tab headers with a tree list on the left. After adding pages to
/// tabControl, a derived form calls PopulateNavigation, which adds one node per visible page, tags
/// it with that page, focuses the first node and hides the tab headers. Focusing a node selects its
/// tagged page, and SelectNodeForPage moves focus from code. InitializeComponent builds a bottom
/// strip with three buttons and a main area split into navigation and the tab host.
/// </summary>
internal class TabbedOptionsForm : FixedSizeDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected DevExpress.XtraEditors.PanelControl bottomPanel;
    protected DevExpress.XtraEditors.PanelControl mainPanel;
    protected DevExpress.XtraEditors.PanelControl tabHostPanel;
    protected DevExpress.XtraEditors.PanelControl navigationPanel;
    public DevExpress.Utils.ImageCollection imageList;
    public DevExpress.XtraTab.XtraTabControl tabControl;
    public DevExpress.XtraTab.XtraTabPage contentPage;
    protected DevExpress.XtraEditors.PanelControl buttonPanel;
    public DevExpress.XtraEditors.SimpleButton okButton;
    public DevExpress.XtraEditors.SimpleButton cancelButton;
    public DevExpress.XtraEditors.SimpleButton helpButton;
    private SeparatorLine sepLine;
    private DevExpress.XtraTreeList.TreeList tl_Tab;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlc_Text;
    private DevExpress.XtraEditors.PanelControl pnlSep2;

    #region Construtores, Desconstrutor

    public TabbedOptionsForm()
    {
        this.InitializeComponent();
    }

    #endregion

    #region Métodos Públicos/Privados (Eventos)

    protected void PopulateNavigation()
    {
        // Inicializa a estrutura de navegação.
        tl_Tab.BeginUpdate();
        // EndUpdate in finally resumes tree painting even if appending a node throws.
        try
        {
            foreach (DevExpress.XtraTab.XtraTabPage otp in tabControl.TabPages)
            {
                // Hidden pages get no node and so cannot be reached from the navigation.
                if (otp.PageVisible == true)
                {
                    // The node's tag holds the page, which OnNavigationNodeChanged and
                    // SelectNodeForPage compare against.
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = tl_Tab.AppendNode(null, null, otp);
                    node.StateImageIndex = otp.ImageIndex;
                    node.SetValue(tlc_Text, otp.Text);
                }
            }

            // With no visible pages no node is focused, and the current tab selection stays as it
            // was.
            if (tl_Tab.Nodes.Count > 0) tl_Tab.SetFocusedNode(tl_Tab.Nodes[0]);
        }
        finally
        {
            tl_Tab.EndUpdate();
        }

        tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
    }

    protected void SelectNodeForPage(DevExpress.XtraTab.XtraTabPage page)
    {
        // Only top-level nodes are searched. If no node carries the page, focus is left unchanged.
        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tl_Tab.Nodes)
        {
            if (node.Tag == page)
            {
                tl_Tab.SetFocusedNode(node);
                break;
            }
        }
    }

    private void OnNavigationNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
        tabControl.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)e.Node.Tag;
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// The FocusedNodeChanged handler wired here is what links tree selection to the tab pages.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabbedOptionsForm));
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.helpButton = new DevExpress.XtraEditors.SimpleButton();
            this.sepLine = new SeparatorLine();
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.tabHostPanel = new DevExpress.XtraEditors.PanelControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.contentPage = new DevExpress.XtraTab.XtraTabPage();
            this.imageList = new DevExpress.Utils.ImageCollection();
            this.navigationPanel = new DevExpress.XtraEditors.PanelControl();
            this.tl_Tab = new DevExpress.XtraTreeList.TreeList();
            this.tlc_Text = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pnlSep2 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabHostPanel)).BeginInit();
            this.tabHostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationPanel)).BeginInit();
            this.navigationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tl_Tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSep2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bottomPanel.Controls.Add(this.buttonPanel);
            this.bottomPanel.Controls.Add(this.sepLine);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 268);
            this.bottomPanel.Name = "pnlContent";
            this.bottomPanel.Size = new System.Drawing.Size(482, 50);
            this.bottomPanel.TabIndex = 3;
            // 
            // pnlButton
            // 
            this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.helpButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.Location = new System.Drawing.Point(211, 2);
            this.buttonPanel.Name = "pnlButton";
            this.buttonPanel.Size = new System.Drawing.Size(271, 48);
            this.buttonPanel.TabIndex = 6;
            // 
            // btApply
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.okButton.Appearance.Options.UseFont = true;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(22, 11);
            this.okButton.Name = "btApply";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "&Aplicar";
            // 
            // btCancel
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(103, 11);
            this.cancelButton.Name = "btCancel";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "C&ancelar";
            // 
            // btHelp
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.helpButton.Appearance.Options.UseFont = true;
            this.helpButton.Location = new System.Drawing.Point(184, 11);
            this.helpButton.Name = "btHelp";
            this.helpButton.Size = new System.Drawing.Size(75, 25);
            this.helpButton.TabIndex = 2;
            this.helpButton.Text = "Aj&uda";
            // 
            // sepLine
            // 
            this.sepLine.BackColor = System.Drawing.SystemColors.Control;
            this.sepLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.sepLine.Enabled = false;
            this.sepLine.SetLineColor(System.Drawing.SystemColors.ScrollBar);
            this.sepLine.Location = new System.Drawing.Point(0, 0);
            this.sepLine.Name = "sepLine";
            this.sepLine.Size = new System.Drawing.Size(482, 2);
            this.sepLine.TabIndex = 5;
            // 
            // pnlChange
            // 
            this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainPanel.Controls.Add(this.tabHostPanel);
            this.mainPanel.Controls.Add(this.navigationPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "pnlChange";
            this.mainPanel.Size = new System.Drawing.Size(482, 268);
            this.mainPanel.TabIndex = 4;
            // 
            // pnlContainer
            // 
            this.tabHostPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabHostPanel.Controls.Add(this.tabControl);
            this.tabHostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHostPanel.Location = new System.Drawing.Point(153, 0);
            this.tabHostPanel.Name = "pnlContainer";
            this.tabHostPanel.Size = new System.Drawing.Size(329, 268);
            this.tabHostPanel.TabIndex = 6;
            // 
            // tabc_Container
            // 
            this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.tabControl.Images = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabc_Container";
            this.tabControl.PaintStyleName = "Skin";
            this.tabControl.SelectedTabPage = this.contentPage;
            this.tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.tabControl.Size = new System.Drawing.Size(329, 268);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.contentPage});
            // 
            // tbpFirst
            // 
            this.contentPage.Name = "tbpFirst";
            this.contentPage.Size = new System.Drawing.Size(329, 246);
            this.contentPage.Text = "tbpFirst";
            // 
            // imgc
            // 
            this.imageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgc.ImageStream")));
            // 
            // pnlTab
            // 
            this.navigationPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navigationPanel.Controls.Add(this.tl_Tab);
            this.navigationPanel.Controls.Add(this.pnlSep2);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationPanel.Location = new System.Drawing.Point(0, 0);
            this.navigationPanel.Name = "pnlTab";
            this.navigationPanel.Size = new System.Drawing.Size(153, 268);
            this.navigationPanel.TabIndex = 5;
            // 
            // tl_Tab
            // 
            this.tl_Tab.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tl_Tab.Appearance.Row.Options.UseFont = true;
            this.tl_Tab.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlc_Text});
            this.tl_Tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_Tab.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tl_Tab.Location = new System.Drawing.Point(8, 0);
            this.tl_Tab.Margin = new System.Windows.Forms.Padding(0);
            this.tl_Tab.Name = "tl_Tab";
            this.tl_Tab.OptionsBehavior.Editable = false;
            this.tl_Tab.OptionsLayout.AddNewColumns = false;
            this.tl_Tab.OptionsSelection.InvertSelection = true;
            this.tl_Tab.OptionsView.ShowButtons = false;
            this.tl_Tab.OptionsView.ShowColumns = false;
            this.tl_Tab.OptionsView.ShowHorzLines = false;
            this.tl_Tab.OptionsView.ShowIndicator = false;
            this.tl_Tab.OptionsView.ShowRoot = false;
            this.tl_Tab.OptionsView.ShowVertLines = false;
            this.tl_Tab.Size = new System.Drawing.Size(145, 268);
            this.tl_Tab.StateImageList = this.imageList;
            this.tl_Tab.TabIndex = 2;
            this.tl_Tab.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnNavigationNodeChanged);
            // 
            // tlc_Text
            // 
            this.tlc_Text.Caption = "Text";
            this.tlc_Text.FieldName = "Text";
            this.tlc_Text.MinWidth = 33;
            this.tlc_Text.Name = "tlc_Text";
            this.tlc_Text.Visible = true;
            this.tlc_Text.VisibleIndex = 0;
            // 
            // pnlSep2
            // 
            this.pnlSep2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSep2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSep2.Location = new System.Drawing.Point(0, 0);
            this.pnlSep2.Name = "pnlSep2";
            this.pnlSep2.Size = new System.Drawing.Size(8, 268);
            this.pnlSep2.TabIndex = 1;
            // 
            // TabbedOptionsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(482, 318);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "TabbedOptionsForm";
            this.Text = "Opções";
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabHostPanel)).EndInit();
            this.tabHostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationPanel)).EndInit();
            this.navigationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tl_Tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSep2)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
