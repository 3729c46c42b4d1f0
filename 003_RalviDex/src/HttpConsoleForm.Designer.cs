using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


partial class HttpConsoleForm {
	private System.ComponentModel.IContainer components;
	private PanelControl paMain;
	private BarManager barManager;
	private Bar barTools;
	private BarDockControl barDockControlTop;
	private BarDockControl barDockControlBottom;
	private BarDockControl barDockControlLeft;
	private BarDockControl barDockControlRight;
	private ImageCollection ilMain;
	private RepositoryItemComboBox riComboBox1;
	private RepositoryItemCheckEdit repositoryItemCheckEdit1;
	private Bar barStatus;
	private BarStaticItem bsiState;
	private BarButtonItem bbRefresh;
	private WebBrowser webBrowser;
	private BarButtonItem bbHome;
	private BarButtonItem bbGoBack;
	private BarButtonItem bbGoNext;
	private ErrorInfoControl edError;
	private BarStaticItem bsiEmpty;
	private LabelControl laWait;

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		var resources = new ComponentResourceManager(typeof(HttpConsoleForm));
		paMain = new PanelControl();
		laWait = new LabelControl();
		edError = new ErrorInfoControl();
		webBrowser = new WebBrowser();
		barManager = new BarManager();
		barTools = new Bar();
		bbHome = new BarButtonItem();
		bbGoBack = new BarButtonItem();
		bbGoNext = new BarButtonItem();
		bbRefresh = new BarButtonItem();
		barStatus = new Bar();
		bsiState = new BarStaticItem();
		bsiEmpty = new BarStaticItem();
		barDockControlTop = new BarDockControl();
		barDockControlBottom = new BarDockControl();
		barDockControlLeft = new BarDockControl();
		barDockControlRight = new BarDockControl();
		ilMain = new ImageCollection();
		repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
		riComboBox1 = new RepositoryItemComboBox();
		((System.ComponentModel.ISupportInitialize)(paMain)).BeginInit();
		paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(ilMain)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(riComboBox1)).BeginInit();
		SuspendLayout();
		// 
		// paMain
		// 
		paMain.BorderStyle = BorderStyles.NoBorder;
		paMain.Controls.Add(laWait);
		paMain.Controls.Add(edError);
		paMain.Controls.Add(webBrowser);
		paMain.Dock = DockStyle.Fill;
		paMain.Location = new Point(0, 26);
		paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		paMain.LookAndFeel.UseDefaultLookAndFeel = false;
		paMain.Name = "paMain";
		paMain.Size = new Size(691, 454);
		paMain.TabIndex = 0;
		// 
		// edError
		// 
		edError.Message = "";
		edError.Location = new Point(20, 20);
		edError.Margin = new Padding(4);
		edError.Name = "edError";
		edError.Size = new Size(500, 85);
		edError.TabIndex = 2;
		// 
		// webBrowser
		// 
		webBrowser.Dock = DockStyle.Fill;
		webBrowser.Location = new Point(0, 0);
		webBrowser.MinimumSize = new Size(20, 20);
		webBrowser.Name = "webBrowser";
		webBrowser.Size = new Size(691, 454);
		webBrowser.TabIndex = 1;
		// 
		// barManager
		// 
		barManager.Bars.AddRange(new Bar[] {
            barTools,
            barStatus});
		barManager.Categories.AddRange(new BarManagerCategory[] {
            new BarManagerCategory("Menu", new Guid("3a745051-05a4-4c39-8b80-c47a89cede08"))});
		barManager.DockControls.Add(barDockControlTop);
		barManager.DockControls.Add(barDockControlBottom);
		barManager.DockControls.Add(barDockControlLeft);
		barManager.DockControls.Add(barDockControlRight);
		barManager.Form = this;
		barManager.Images = ilMain;
		barManager.Items.AddRange(new BarItem[] {
            bsiState,
            bbRefresh,
            bbGoBack,
            bbGoNext,
            bbHome,
            bsiEmpty});
		barManager.MaxItemId = 16;
		barManager.RepositoryItems.AddRange(new RepositoryItem[] {
            repositoryItemCheckEdit1,
            riComboBox1});
		barManager.StatusBar = barStatus;
		// 
		// barTools
		// 
		barTools.BarName = "Toolbar";
		barTools.CanDockStyle = BarCanDockStyle.Top;
		barTools.DockCol = 0;
		barTools.DockRow = 0;
		barTools.DockStyle = BarDockStyle.Top;
		barTools.FloatLocation = new Point(49, 167);
		barTools.FloatSize = new Size(46, 24);
		barTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(bbHome),
            new LinkPersistInfo(bbGoBack),
            new LinkPersistInfo(bbGoNext),
            new LinkPersistInfo(bbRefresh)});
		barTools.OptionsBar.AllowQuickCustomization = false;
		barTools.OptionsBar.DisableClose = true;
		barTools.OptionsBar.DisableCustomization = true;
		barTools.OptionsBar.DrawDragBorder = false;
		barTools.OptionsBar.UseWholeRow = true;
		barTools.Text = "Toolbar";
		// 
		// bbHome
		// 
		bbHome.Caption = "Home";
		bbHome.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
		bbHome.Id = 14;
		bbHome.ImageIndex = 6;
		bbHome.Name = "bbHome";
		bbHome.ItemClick +=bbHome_ItemClick;
		// 
		// bbGoBack
		// 
		bbGoBack.Caption = "Go Back";
		bbGoBack.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
		bbGoBack.Id = 12;
		bbGoBack.ImageIndex = 8;
		bbGoBack.Name = "bbGoBack";
		bbGoBack.ItemClick +=bbGoBack_ItemClick;
		// 
		// bbGoNext
		// 
		bbGoNext.Caption = "Go Forward";
		bbGoNext.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
		bbGoNext.Id = 13;
		bbGoNext.ImageIndex = 7;
		bbGoNext.Name = "bbGoNext";
		bbGoNext.ItemClick +=bbGoNext_ItemClick;
		// 
		// bbRefresh
		// 
		bbRefresh.Caption = "Refresh";
		bbRefresh.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
		bbRefresh.Id = 9;
		bbRefresh.ImageIndex = 0;
		bbRefresh.Name = "bbRefresh";
		bbRefresh.ItemClick +=bbRefresh_ItemClick;
		// 
		// barStatus
		// 
		barStatus.BarName = "StatusBar";
		barStatus.CanDockStyle = BarCanDockStyle.Bottom;
		barStatus.DockCol = 0;
		barStatus.DockRow = 0;
		barStatus.DockStyle = BarDockStyle.Bottom;
		barStatus.FloatLocation = new Point(70, 651);
		barStatus.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(bsiState),
            new LinkPersistInfo(bsiEmpty)});
		barStatus.OptionsBar.AllowQuickCustomization = false;
		barStatus.OptionsBar.DisableClose = true;
		barStatus.OptionsBar.DisableCustomization = true;
		barStatus.OptionsBar.DrawDragBorder = false;
		barStatus.OptionsBar.UseWholeRow = true;
		barStatus.Text = "Status Bar";
		// 
		// bsiState
		// 
		bsiState.Caption = "URL";
		bsiState.Id = 8;
		bsiState.Name = "bsiState";
		bsiState.TextAlignment = System.Drawing.StringAlignment.Near;
		bsiState.Width = 500;
		// 
		// bsiEmpty
		// 
		bsiEmpty.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
		bsiEmpty.Id = 15;
		bsiEmpty.Name = "bsiEmpty";
		bsiEmpty.TextAlignment = System.Drawing.StringAlignment.Near;
		bsiEmpty.Width = 32;
		// 
		// barDockControlTop
		// 
		barDockControlTop.CausesValidation = false;
		barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		barDockControlTop.Location = new System.Drawing.Point(0, 0);
		barDockControlTop.Size = new System.Drawing.Size(691, 26);
		// 
		// barDockControlBottom
		// 
		barDockControlBottom.CausesValidation = false;
		barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		barDockControlBottom.Location = new System.Drawing.Point(0, 480);
		barDockControlBottom.Size = new System.Drawing.Size(691, 21);
		// 
		// barDockControlLeft
		// 
		barDockControlLeft.CausesValidation = false;
		barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		barDockControlLeft.Location = new System.Drawing.Point(0, 26);
		barDockControlLeft.Size = new System.Drawing.Size(0, 454);
		// 
		// barDockControlRight
		// 
		barDockControlRight.CausesValidation = false;
		barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		barDockControlRight.Location = new System.Drawing.Point(691, 26);
		barDockControlRight.Size = new System.Drawing.Size(0, 454);
		// 
		// ilMain
		// 
		ilMain.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream"));
		ilMain.Images.SetKeyName(0, "refresh.png");
		ilMain.Images.SetKeyName(1, "Symbol Cancel.png");
		ilMain.Images.SetKeyName(2, "Symbol OK.png");
		ilMain.Images.SetKeyName(3, "Execute.png");
		ilMain.Images.SetKeyName(4, "copy.png");
		ilMain.Images.SetKeyName(5, "export_table_data.png");
		ilMain.Images.SetKeyName(8, "prev.png");
		// 
		// repositoryItemCheckEdit1
		// 
		repositoryItemCheckEdit1.AutoHeight = false;
		repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
		// 
		// riComboBox1
		// 
		riComboBox1.AutoHeight = false;
		riComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		riComboBox1.ImmediatePopup = true;
		riComboBox1.Name = "repositoryItemComboBox1";
		riComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;
		// 
		// laWait
		// 
		laWait.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		laWait.Location = new System.Drawing.Point(20, 20);
		laWait.Name = "laWait";
		laWait.Size = new System.Drawing.Size(245, 16);
		laWait.TabIndex = 3;
		laWait.Text = "Establishing connection. Please wait...";
		// 
		// HttpConsoleForm
		// 
		AutoScaleMode = AutoScaleMode.None;
		Controls.Add(paMain);
		Controls.Add(barDockControlLeft);
		Controls.Add(barDockControlRight);
		Controls.Add(barDockControlBottom);
		Controls.Add(barDockControlTop);
		Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		Name = "HttpConsoleForm";
		Size = new System.Drawing.Size(691, 501);
		((System.ComponentModel.ISupportInitialize)(paMain)).EndInit();
		paMain.ResumeLayout(false);
		paMain.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(ilMain)).EndInit();
		((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(riComboBox1)).EndInit();
		ResumeLayout(false);
	}
}
