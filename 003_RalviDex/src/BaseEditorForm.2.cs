/*
 * Builds a dialog form whose visible tab pages are listed in a left-hand tree list, with OK,
 * Cancel and Help buttons along the bottom. PopulatePageTree reads the tab pages into the tree and
 * then hides the tab headers, so the tree is the only way for the user to switch pages. Focusing a
 * node, whether by a click or through SelectPageNode, raises tlPage_FocusedNodeChanged, which
 * selects the tab page stored on that node. Pages must be added and their visibility set before
 * PopulatePageTree runs, because it only reads them once.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

public class BaseEditorForm : BaseDialogForm
{
    // Methods
    public BaseEditorForm()
    {
        InitializeComponent();
    }

    protected void PopulatePageTree()
    {
        // BeginUpdate and EndUpdate let the tree redraw once after all nodes are added, and the
        // finally block makes sure the update lock is released even if appending a node throws.
        tlPage.BeginUpdate();
        try
        {
            foreach (XtraTabPage page in tcPages.TabPages)
            {
                if (page.PageVisible)
                {
                    // The tab page is stored as the node's Tag, which SelectPageNode and
                    // FocusedNodeChanged rely on to map between nodes and pages.
                    TreeListNode node = tlPage.AppendNode(null, null, page);
                    // The tree's StateImageList and the tab control's Images are the same
                    // imageCollection, so a page's image index shows the same icon in the tree.
                    node.StateImageIndex = page.ImageIndex;
                    node.SetValue(tlName, page.Text);
                }
            }
            // When the tree is empty no node is focused and the tab selection stays as it was.
            // Otherwise focusing the first node goes through tlPage_FocusedNodeChanged, which
            // selects the first visible page.
            if (tlPage.Nodes.Count != 0)
            {
                tlPage.SetFocusedNode(tlPage.Nodes[0]);
            }
        }
        finally
        {
            tlPage.EndUpdate();
        }
        // Headers are hidden only after the tree has been filled. Pages are still switched in code
        // through SelectedTabPage.
        tcPages.ShowTabHeader = DefaultBoolean.False;
    }

    /// <summary>
    /// Scans only the top-level nodes and compares Tag by reference. If the page is hidden, or the
    /// tree has not been populated yet, no node matches and nothing changes.
    /// </summary>
    protected void SelectPageNode(XtraTabPage page)
    {
        foreach (TreeListNode node in tlPage.Nodes)
        {
            if (node.Tag != page)
                continue;
            tlPage.SetFocusedNode(node);
            return;
        }
    }

    private void tlPage_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        // Assumes every node's Tag is an XtraTabPage set by PopulatePageTree.
        tcPages.SelectedTabPage = (XtraTabPage) e.Node.Tag;
    }

#region Methods

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseEditorForm));
        paBottom = new DevExpress.XtraEditors.PanelControl();
        paAntiMove = new DevExpress.XtraEditors.PanelControl();
        bOk = new DevExpress.XtraEditors.SimpleButton();
        bCancel = new DevExpress.XtraEditors.SimpleButton();
        bHelp = new DevExpress.XtraEditors.SimpleButton();
        bevelLine1 = new BevelLine();
        pcTop = new DevExpress.XtraEditors.PanelControl();
        pcPages = new DevExpress.XtraEditors.PanelControl();
        tcPages = new DevExpress.XtraTab.XtraTabControl();
        imageCollection = new DevExpress.Utils.ImageCollection();
        xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        pcLeft = new DevExpress.XtraEditors.PanelControl();
        tlPage = new DevExpress.XtraTreeList.TreeList();
        tlName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(paBottom)).BeginInit();
        paBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(paAntiMove)).BeginInit();
        paAntiMove.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pcTop)).BeginInit();
        pcTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pcPages)).BeginInit();
        pcPages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(tcPages)).BeginInit();
        tcPages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pcLeft)).BeginInit();
        pcLeft.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(tlPage)).BeginInit();
        SuspendLayout();
        // 
        // paBottom
        // 
        paBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paBottom.Controls.Add(paAntiMove);
        paBottom.Controls.Add(bevelLine1);
        paBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        paBottom.Location = new System.Drawing.Point(0, 268);
        paBottom.Name = "paBottom";
        paBottom.Size = new System.Drawing.Size(482, 50);
        paBottom.TabIndex = 3;
        // 
        // paAntiMove
        // 
        paAntiMove.Appearance.BackColor = System.Drawing.Color.Transparent;
        paAntiMove.Appearance.Options.UseBackColor = true;
        paAntiMove.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paAntiMove.Controls.Add(bOk);
        paAntiMove.Controls.Add(bCancel);
        paAntiMove.Controls.Add(bHelp);
        paAntiMove.Dock = System.Windows.Forms.DockStyle.Right;
        paAntiMove.Location = new System.Drawing.Point(211, 4);
        paAntiMove.Name = "paAntiMove";
        paAntiMove.Size = new System.Drawing.Size(271, 46);
        paAntiMove.TabIndex = 6;
        // 
        // bOk
        // 
        bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bOk.Appearance.Options.UseFont = true;
        bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        bOk.Location = new System.Drawing.Point(22, 11);
        bOk.Name = "bOk";
        bOk.Size = new System.Drawing.Size(75, 25);
        bOk.TabIndex = 0;
        bOk.Text = "OK";
        // 
        // bCancel
        // 
        bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        bCancel.Location = new System.Drawing.Point(103, 11);
        bCancel.Name = "bCancel";
        bCancel.Size = new System.Drawing.Size(75, 25);
        bCancel.TabIndex = 1;
        bCancel.Text = "Cancel";
        // 
        // bHelp
        // 
        bHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        bHelp.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bHelp.Appearance.Options.UseFont = true;
        bHelp.Location = new System.Drawing.Point(184, 11);
        bHelp.Name = "bHelp";
        bHelp.Size = new System.Drawing.Size(75, 25);
        bHelp.TabIndex = 2;
        bHelp.Text = "Help";
        // 
        // bevelLine1
        // 
        bevelLine1.Dock = System.Windows.Forms.DockStyle.Top;
        bevelLine1.Enabled = false;
        bevelLine1.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        bevelLine1.Location = new System.Drawing.Point(0, 0);
        bevelLine1.Name = "bevelLine1";
        bevelLine1.Size = new System.Drawing.Size(482, 4);
        bevelLine1.TabIndex = 5;
        // 
        // pcTop
        // 
        pcTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pcTop.Controls.Add(pcPages);
        pcTop.Controls.Add(pcLeft);
        pcTop.Dock = System.Windows.Forms.DockStyle.Fill;
        pcTop.Location = new System.Drawing.Point(0, 0);
        pcTop.Name = "pcTop";
        pcTop.Size = new System.Drawing.Size(482, 268);
        pcTop.TabIndex = 4;
        // 
        // pcPages
        // 
        pcPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pcPages.Controls.Add(tcPages);
        pcPages.Dock = System.Windows.Forms.DockStyle.Fill;
        pcPages.Location = new System.Drawing.Point(153, 0);
        pcPages.Name = "pcPages";
        pcPages.Size = new System.Drawing.Size(329, 268);
        pcPages.TabIndex = 6;
        // 
        // tcPages
        // 
        tcPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        tcPages.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        tcPages.Dock = System.Windows.Forms.DockStyle.Fill;
        tcPages.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        tcPages.Images = imageCollection;
        tcPages.Location = new System.Drawing.Point(0, 0);
        tcPages.Name = "tcPages";
        tcPages.PaintStyleName = "Flat";
        tcPages.SelectedTabPage = xtraTabPage1;
        tcPages.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        tcPages.Size = new System.Drawing.Size(329, 268);
        tcPages.TabIndex = 0;
        tcPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        xtraTabPage1});
        // 
        // imageCollection
        // 
        imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icMain.ImageStream")));
        // 
        // xtraTabPage1
        // 
        xtraTabPage1.Name = "xtraTabPage1";
        xtraTabPage1.Size = new System.Drawing.Size(329, 246);
        xtraTabPage1.Text = "tpPage1";
        // 
        // pcLeft
        // 
        pcLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pcLeft.Controls.Add(tlPage);
        pcLeft.Dock = System.Windows.Forms.DockStyle.Left;
        pcLeft.Location = new System.Drawing.Point(0, 0);
        pcLeft.Name = "pcLeft";
        pcLeft.Size = new System.Drawing.Size(153, 268);
        pcLeft.TabIndex = 5;
        // 
        // tlPage
        // 
        tlPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        tlPage.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        tlPage.Appearance.Row.Options.UseFont = true;
        tlPage.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        tlName});
        tlPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        tlPage.Location = new System.Drawing.Point(4, 4);
        tlPage.Name = "tlPage";
        tlPage.OptionsBehavior.Editable = false;
        tlPage.OptionsLayout.AddNewColumns = false;
        tlPage.OptionsSelection.InvertSelection = true;
        tlPage.OptionsView.ShowButtons = false;
        tlPage.OptionsView.ShowColumns = false;
        tlPage.OptionsView.ShowHorzLines = false;
        tlPage.OptionsView.ShowIndicator = false;
        tlPage.OptionsView.ShowRoot = false;
        tlPage.OptionsView.ShowVertLines = false;
        tlPage.Size = new System.Drawing.Size(145, 260);
        tlPage.StateImageList = imageCollection;
        tlPage.TabIndex = 0;
        tlPage.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(tlPage_FocusedNodeChanged);
        // 
        // tlName
        // 
        tlName.Caption = "Name";
        tlName.FieldName = "Name";
        tlName.MinWidth = 33;
        tlName.Name = "tlName";
        tlName.Visible = true;
        tlName.VisibleIndex = 0;
        // 
        // BaseEditorForm
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(482, 318);
        Controls.Add(pcTop);
        Controls.Add(paBottom);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        Name = "BaseEditorForm";
        Text = "BaseEditorForm";
        ((System.ComponentModel.ISupportInitialize)(paBottom)).EndInit();
        paBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(paAntiMove)).EndInit();
        paAntiMove.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(pcTop)).EndInit();
        pcTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(pcPages)).EndInit();
        pcPages.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(tcPages)).EndInit();
        tcPages.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pcLeft)).EndInit();
        pcLeft.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(tlPage)).EndInit();
        ResumeLayout(false);
    }

#endregion

    // Fields
    private System.ComponentModel.IContainer components;
    protected DevExpress.XtraEditors.PanelControl paBottom;
    protected DevExpress.XtraEditors.PanelControl pcTop;
    protected DevExpress.XtraEditors.PanelControl pcPages;
    protected DevExpress.XtraEditors.PanelControl pcLeft;
    private DevExpress.XtraTreeList.TreeList tlPage;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlName;
    public DevExpress.Utils.ImageCollection imageCollection;
    public DevExpress.XtraTab.XtraTabControl tcPages;
    public DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    protected DevExpress.XtraEditors.PanelControl paAntiMove;
    public DevExpress.XtraEditors.SimpleButton bOk;
    public DevExpress.XtraEditors.SimpleButton bCancel;
    public DevExpress.XtraEditors.SimpleButton bHelp;
    private BevelLine bevelLine1;
}
