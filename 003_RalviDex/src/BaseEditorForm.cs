/*
 * Builds a dialog that shows a list on the left and a tab control on the right, with one list
 * entry for each visible tab page. A subclass adds its pages to tcPages and then calls
 * PopulatePageTree. Each list node keeps its page in Tag, so focusing a node, by the user or
 * through SelectPageNode, switches the tab control to that page. After the list is built, the tab
 * headers are hidden and the list becomes the only way to change pages.
 */
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.ComponentModel;
using DevExpress.XtraEditors;

public class BaseEditorForm : BaseDialogForm
{
    public BaseEditorForm()
    {
        this.InitializeComponent();
    }

    public ImageCollection imageCollection;
    public XtraTabControl tcPages;
    public XtraTabPage xtraTabPage1;

    /// <summary>
    /// Pages with PageVisible false get no node, so they cannot be reached from the list. A node's
    /// state image uses the page's ImageIndex, and both controls draw from imageCollection.
    /// </summary>
    protected void PopulatePageTree()
    {
        this.tlPage.BeginUpdate();
        try
        {
            foreach (XtraTabPage xtraTabPage in this.tcPages.TabPages)
            {
                if (xtraTabPage.PageVisible)
                {
                    TreeListNode treeListNode = this.tlPage.AppendNode(null, null, xtraTabPage);
                    treeListNode.StateImageIndex = xtraTabPage.ImageIndex;
                    treeListNode.SetValue(this.tlName, xtraTabPage.Text);
                }
            }
            // With no visible pages, nothing is focused and the tab control keeps its current
            // selection.
            if (this.tlPage.Nodes.Count != 0)
            {
                this.tlPage.SetFocusedNode(this.tlPage.Nodes[0]);
            }
        }
        finally
        {
            this.tlPage.EndUpdate();
        }
        this.tcPages.ShowTabHeader = DefaultBoolean.False;
    }

    /// <summary>
    /// Only top-level nodes are searched, and a node matches when its Tag is the same object as
    /// page. With no match, the focus stays where it was.
    /// </summary>
    protected void SelectPageNode(XtraTabPage page)
    {
        foreach (object objectValue in this.tlPage.Nodes)
        {
            TreeListNode treeListNode = (TreeListNode)objectValue;
            if (treeListNode.Tag == page)
            {
                this.tlPage.SetFocusedNode(treeListNode);
                break;
            }
        }
    }

    private void tlPage_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        // This handler is what switches pages, so anything that moves the list focus also changes
        // the visible page.
        this.tcPages.SelectedTabPage = (XtraTabPage)e.Node.Tag;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BaseEditorForm));

        this.paBottom = new DevExpress.XtraEditors.PanelControl();
        this.paAntiMove = new DevExpress.XtraEditors.PanelControl();
        this.bOk = new DevExpress.XtraEditors.SimpleButton();
        this.bCancel = new DevExpress.XtraEditors.SimpleButton();
        this.bHelp = new DevExpress.XtraEditors.SimpleButton();
        this.bevelLine1 = new BevelLine();
        this.pcTop = new DevExpress.XtraEditors.PanelControl();
        this.pcPages = new DevExpress.XtraEditors.PanelControl();
        this.tcPages = new DevExpress.XtraTab.XtraTabControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection();
        this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        this.pcLeft = new DevExpress.XtraEditors.PanelControl();
        this.tlPage = new DevExpress.XtraTreeList.TreeList();
        this.tlName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(this.paBottom)).BeginInit();
        this.paBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paAntiMove)).BeginInit();
        this.paAntiMove.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pcTop)).BeginInit();
        this.pcTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pcPages)).BeginInit();
        this.pcPages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tcPages)).BeginInit();
        this.tcPages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pcLeft)).BeginInit();
        this.pcLeft.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tlPage)).BeginInit();
        this.SuspendLayout();
        // 
        // paBottom
        // 
        this.paBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paBottom.Controls.Add(this.paAntiMove);
        this.paBottom.Controls.Add(this.bevelLine1);
        this.paBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.paBottom.Location = new System.Drawing.Point(0, 268);
        this.paBottom.Name = "paBottom";
        this.paBottom.Size = new System.Drawing.Size(482, 50);
        this.paBottom.TabIndex = 3;
        // 
        // paAntiMove
        // 
        this.paAntiMove.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.paAntiMove.Appearance.Options.UseBackColor = true;
        this.paAntiMove.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paAntiMove.Controls.Add(this.bOk);
        this.paAntiMove.Controls.Add(this.bCancel);
        this.paAntiMove.Controls.Add(this.bHelp);
        this.paAntiMove.Dock = System.Windows.Forms.DockStyle.Right;
        this.paAntiMove.Location = new System.Drawing.Point(211, 4);
        this.paAntiMove.Name = "paAntiMove";
        this.paAntiMove.Size = new System.Drawing.Size(271, 46);
        this.paAntiMove.TabIndex = 6;
        // 
        // bOk
        // 
        this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.bOk.Location = new System.Drawing.Point(22, 11);
        this.bOk.Name = "bOk";
        this.bOk.Size = new System.Drawing.Size(75, 25);
        this.bOk.TabIndex = 0;
        this.bOk.Text = "OK";
        // 
        // bCancel
        // 
        this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(103, 11);
        this.bCancel.Name = "bCancel";
        this.bCancel.Size = new System.Drawing.Size(75, 25);
        this.bCancel.TabIndex = 1;
        this.bCancel.Text = "Cancel";
        // 
        // bHelp
        // 
        this.bHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.bHelp.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bHelp.Appearance.Options.UseFont = true;
        this.bHelp.Location = new System.Drawing.Point(184, 11);
        this.bHelp.Name = "bHelp";
        this.bHelp.Size = new System.Drawing.Size(75, 25);
        this.bHelp.TabIndex = 2;
        this.bHelp.Text = "Help";
        // 
        // bevelLine1
        // 
        this.bevelLine1.Dock = System.Windows.Forms.DockStyle.Top;
        this.bevelLine1.Enabled = false;
        this.bevelLine1.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.bevelLine1.Location = new System.Drawing.Point(0, 0);
        this.bevelLine1.Name = "bevelLine1";
        this.bevelLine1.Size = new System.Drawing.Size(482, 4);
        this.bevelLine1.TabIndex = 5;
        // 
        // pcTop
        // 
        this.pcTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pcTop.Controls.Add(this.pcPages);
        this.pcTop.Controls.Add(this.pcLeft);
        this.pcTop.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pcTop.Location = new System.Drawing.Point(0, 0);
        this.pcTop.Name = "pcTop";
        this.pcTop.Size = new System.Drawing.Size(482, 268);
        this.pcTop.TabIndex = 4;
        // 
        // pcPages
        // 
        this.pcPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pcPages.Controls.Add(this.tcPages);
        this.pcPages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pcPages.Location = new System.Drawing.Point(153, 0);
        this.pcPages.Name = "pcPages";
        this.pcPages.Size = new System.Drawing.Size(329, 268);
        this.pcPages.TabIndex = 6;
        // 
        // tcPages
        // 
        this.tcPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tcPages.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tcPages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tcPages.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.tcPages.Images = this.imageCollection;
        this.tcPages.Location = new System.Drawing.Point(0, 0);
        this.tcPages.Name = "tcPages";
        this.tcPages.PaintStyleName = "Flat";
        this.tcPages.SelectedTabPage = this.xtraTabPage1;
        this.tcPages.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        this.tcPages.Size = new System.Drawing.Size(329, 268);
        this.tcPages.TabIndex = 0;
        this.tcPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.xtraTabPage1});
        // 
        // imageCollection
        // 
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(componentResourceManager.GetObject("icMain.ImageStream")));
        // 
        // xtraTabPage1
        // 
        this.xtraTabPage1.Name = "xtraTabPage1";
        this.xtraTabPage1.Size = new System.Drawing.Size(329, 246);
        this.xtraTabPage1.Text = "tpPage1";
        // 
        // pcLeft
        // 
        this.pcLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pcLeft.Controls.Add(this.tlPage);
        this.pcLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.pcLeft.Location = new System.Drawing.Point(0, 0);
        this.pcLeft.Name = "pcLeft";
        this.pcLeft.Size = new System.Drawing.Size(153, 268);
        this.pcLeft.TabIndex = 5;
        // 
        // tlPage
        // 
        this.tlPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tlPage.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlPage.Appearance.Row.Options.UseFont = true;
        this.tlPage.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.tlName});
        this.tlPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tlPage.Location = new System.Drawing.Point(4, 4);
        this.tlPage.Name = "tlPage";
        this.tlPage.OptionsBehavior.Editable = false;
        this.tlPage.OptionsLayout.AddNewColumns = false;
        this.tlPage.OptionsSelection.InvertSelection = true;
        this.tlPage.OptionsView.ShowButtons = false;
        this.tlPage.OptionsView.ShowColumns = false;
        this.tlPage.OptionsView.ShowHorzLines = false;
        this.tlPage.OptionsView.ShowIndicator = false;
        this.tlPage.OptionsView.ShowRoot = false;
        this.tlPage.OptionsView.ShowVertLines = false;
        this.tlPage.Size = new System.Drawing.Size(145, 260);
        this.tlPage.StateImageList = this.imageCollection;
        this.tlPage.TabIndex = 0;
        this.tlPage.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlPage_FocusedNodeChanged);
        // 
        // tlName
        // 
        this.tlName.Caption = "Name";
        this.tlName.FieldName = "Name";
        this.tlName.MinWidth = 33;
        this.tlName.Name = "tlName";
        this.tlName.Visible = true;
        this.tlName.VisibleIndex = 0;
        // 
        // BaseEditorForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(482, 318);
        this.Controls.Add(this.pcTop);
        this.Controls.Add(this.paBottom);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.Name = "BaseEditorForm";
        this.Text = "BaseEditorForm";
        ((System.ComponentModel.ISupportInitialize)(this.paBottom)).EndInit();
        this.paBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paAntiMove)).EndInit();
        this.paAntiMove.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pcTop)).EndInit();
        this.pcTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pcPages)).EndInit();
        this.pcPages.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tcPages)).EndInit();
        this.tcPages.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pcLeft)).EndInit();
        this.pcLeft.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tlPage)).EndInit();
        this.ResumeLayout(false);
    }

    protected DevExpress.XtraEditors.PanelControl paBottom;

    protected DevExpress.XtraEditors.PanelControl pcTop;

    protected DevExpress.XtraEditors.PanelControl pcPages;

    protected DevExpress.XtraEditors.PanelControl pcLeft;

    private DevExpress.XtraTreeList.TreeList tlPage;

    private DevExpress.XtraTreeList.Columns.TreeListColumn tlName;

    private System.ComponentModel.IContainer components;

    protected DevExpress.XtraEditors.PanelControl paAntiMove;

    /// <summary>
    /// Because DialogResult is OK, clicking this button closes a modal dialog with that result, and
    /// bCancel does the same with Cancel.
    /// </summary>
    public DevExpress.XtraEditors.SimpleButton bOk;

    public DevExpress.XtraEditors.SimpleButton bCancel;

    public DevExpress.XtraEditors.SimpleButton bHelp;

    private BevelLine bevelLine1;
}
