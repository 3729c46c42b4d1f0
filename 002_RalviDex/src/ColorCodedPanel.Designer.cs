using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

#pragma warning disable CS0108
#pragma warning disable CS0219

partial class ColorCodedPanel
{
    private System.ComponentModel.IContainer components = null;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorCodedPanel));
        panelControl1 = new DevExpress.XtraEditors.PanelControl();
        panelTip = new InfoBanner();
        xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        tableLayoutPanel1 = new TableLayoutPanel();
        xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        tlpMemory = new TableLayoutPanel();
        tlCommand = new DevExpress.XtraTab.XtraTabPage();
        tlRequests = new TableLayoutPanel();
        xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
        tlCommandStats = new TableLayoutPanel();
        barManager1 = new DevExpress.XtraBars.BarManager();
        bar1 = new DevExpress.XtraBars.Bar();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        imageCollection = new DevExpress.Utils.ImageCollection();
        bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
        xtraTabControl1.SuspendLayout();
        xtraTabPage1.SuspendLayout();
        xtraTabPage2.SuspendLayout();
        tlCommand.SuspendLayout();
        xtraTabPage4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
        SuspendLayout();
        // 
        // panelControl1
        // 
        panelControl1.Appearance.Font = new System.Drawing.Font("Roboto", 10F);
        panelControl1.Appearance.Options.UseFont = true;
        panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        panelControl1.Controls.Add(panelTip);
        panelControl1.Controls.Add(xtraTabControl1);
        panelControl1.Dock = DockStyle.Fill;
        panelControl1.Location = new System.Drawing.Point(0, 0);
        panelControl1.Name = "panelControl1";
        panelControl1.Size = new Size(691, 483);
        panelControl1.TabIndex = 0;
        // 
        // panelTip
        // 
        panelTip.Location = new Point(40, 40);
        panelTip.Margin = new System.Windows.Forms.Padding(6);
        panelTip.Name = "panelTip";
        panelTip.Size = new Size(550, 128);
        panelTip.TabIndex = 24;
        panelTip.Visible = false;
        // 
        // xtraTabControl1
        // 
        xtraTabControl1.Appearance.Font = new Font("Roboto", 10F);
        xtraTabControl1.Appearance.Options.UseFont = true;
        xtraTabControl1.AppearancePage.Header.Font = new Font("Roboto", 10F);
        xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
        xtraTabControl1.Dock = DockStyle.Fill;
        xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
        xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Vertical;
        xtraTabControl1.Location = new System.Drawing.Point(0, 0);
        xtraTabControl1.Name = "xtraTabControl1";
        xtraTabControl1.SelectedTabPage = xtraTabPage1;
        xtraTabControl1.Size = new Size(691, 483);
        xtraTabControl1.TabIndex = 1;
        xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2, tlCommand, xtraTabPage4 });
        // 
        // xtraTabPage1
        // 
        xtraTabPage1.Controls.Add(tableLayoutPanel1);
        xtraTabPage1.Name = "xtraTabPage1";
        xtraTabPage1.Size = new Size(662, 479);
        xtraTabPage1.Text = "CPU IO";
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel1.Size = new Size(662, 479);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // xtraTabPage2
        // 
        xtraTabPage2.Controls.Add(tlpMemory);
        xtraTabPage2.Name = "xtraTabPage2";
        xtraTabPage2.Size = new Size(662, 479);
        xtraTabPage2.Text = "Memory";
        // 
        // tlpMemory
        // 
        tlpMemory.ColumnCount = 1;
        tlpMemory.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMemory.Dock = DockStyle.Fill;
        tlpMemory.Location = new System.Drawing.Point(0, 0);
        tlpMemory.Name = "tlpMemory";
        tlpMemory.RowCount = 3;
        tlpMemory.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tlpMemory.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tlpMemory.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpMemory.Size = new Size(662, 479);
        tlpMemory.TabIndex = 1;
        // 
        // tlCommand
        // 
        tlCommand.Controls.Add(tlRequests);
        tlCommand.Name = "tlCommand";
        tlCommand.Size = new Size(662, 479);
        tlCommand.Text = "Requests";
        // 
        // tlRequests
        // 
        tlRequests.ColumnCount = 1;
        tlRequests.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlRequests.Dock = DockStyle.Fill;
        tlRequests.Location = new System.Drawing.Point(0, 0);
        tlRequests.Name = "tlRequests";
        tlRequests.RowCount = 3;
        tlRequests.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tlRequests.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tlRequests.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlRequests.Size = new Size(662, 479);
        tlRequests.TabIndex = 2;
        // 
        // xtraTabPage4
        // 
        xtraTabPage4.Controls.Add(tlCommandStats);
        xtraTabPage4.Name = "xtraTabPage4";
        xtraTabPage4.Size = new Size(662, 479);
        xtraTabPage4.Text = "Commands";
        // 
        // tlCommandStats
        // 
        tlCommandStats.ColumnCount = 1;
        tlCommandStats.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlCommandStats.Dock = DockStyle.Fill;
        tlCommandStats.Location = new System.Drawing.Point(0, 0);
        tlCommandStats.Name = "tlCommandStats";
        tlCommandStats.RowCount = 4;
        tlCommandStats.RowStyles.Add(new RowStyle(SizeType.Percent, 26.66667F));
        tlCommandStats.RowStyles.Add(new RowStyle(SizeType.Percent, 26.66667F));
        tlCommandStats.RowStyles.Add(new RowStyle(SizeType.Percent, 26.66667F));
        tlCommandStats.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tlCommandStats.Size = new Size(662, 479);
        tlCommandStats.TabIndex = 3;
        // 
        // barManager1
        // 
        barManager1.AllowCustomization = false;
        barManager1.AllowQuickCustomization = false;
        barManager1.Bars.AddRange(new Bar[] { bar1 });
        barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] { new DevExpress.XtraBars.BarManagerCategory("Actions", new Guid("f33476cb-42cd-46f7-a42f-807b83afd356")) });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Images = imageCollection;
        barManager1.Items.AddRange(new BarItem[] { bbiRefresh });
        barManager1.MaxItemId = 13;
        barManager1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemButtonEdit1 });
        barManager1.StatusBar = bar1;
        // 
        // bar1
        // 
        bar1.BarName = "Custom 4";
        bar1.CanDockStyle = BarCanDockStyle.Bottom;
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = BarDockStyle.Bottom;
        bar1.FloatLocation = new System.Drawing.Point(70, 651);
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        bar1.Text = "Custom 4";
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new System.Drawing.Point(0, 0);
        barDockControlTop.Size = new Size(691, 0);
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new System.Drawing.Point(0, 483);
        barDockControlBottom.Size = new Size(691, 18);
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        barDockControlLeft.Size = new Size(0, 483);
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new System.Drawing.Point(691, 0);
        barDockControlRight.Size = new Size(0, 483);
        // 
        // imageCollection
        // 
        imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
        imageCollection.Images.SetKeyName(0, "action_refresh_16x16.png");
        imageCollection.Images.SetKeyName(1, "action_add_16x16.png");
        imageCollection.Images.SetKeyName(2, "action_save_16x16.png");
        imageCollection.Images.SetKeyName(3, "action_delete_16x16.png");
        imageCollection.Images.SetKeyName(4, "actions_editsave_16x16.png");
        imageCollection.Images.SetKeyName(5, "actions_custom_32x32.png");
        imageCollection.Images.SetKeyName(6, "svgimages/business objects/bo_classlibrary.svg");
        // 
        // bbiRefresh
        // 
        bbiRefresh.Caption = "Refresh";
        bbiRefresh.CategoryGuid = new Guid("f33476cb-42cd-46f7-a42f-807b83afd356");
        bbiRefresh.Id = 9;
        bbiRefresh.ImageIndex = 0;
        bbiRefresh.Name = "bbiRefresh";
        // 
        // repositoryItemCheckEdit1
        // 
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemButtonEdit1
        // 
        repositoryItemButtonEdit1.AutoHeight = false;
        repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        repositoryItemButtonEdit1.ImmediatePopup = true;
        repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
        repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // UCTimeAnalysis
        // 
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(panelControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Font = new System.Drawing.Font("Roboto", 10F);
        Name = "UCTimeAnalysis";
        Size = new Size(691, 501);
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
        xtraTabControl1.ResumeLayout(false);
        xtraTabPage1.ResumeLayout(false);
        xtraTabPage2.ResumeLayout(false);
        tlCommand.ResumeLayout(false);
        xtraTabPage4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
        ResumeLayout(false);
    }

    private PanelControl panelControl1;
    private DevExpress.XtraBars.BarManager barManager1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private ImageCollection imageCollection;
    private RepositoryItemComboBox repositoryItemButtonEdit1;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private Bar bar1;
    private BarButtonItem bbiRefresh;
    private TableLayoutPanel tableLayoutPanel1;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private TableLayoutPanel tlpMemory;
    private DevExpress.XtraTab.XtraTabPage tlCommand;
    private TableLayoutPanel tlRequests;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
    private TableLayoutPanel tlCommandStats;
    private InfoBanner panelTip;
}
