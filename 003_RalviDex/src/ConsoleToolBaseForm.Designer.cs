using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

partial class ConsoleToolBaseForm
{
	private IContainer components;

	private Bar bar1;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;

	private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

	private Bar bar2;

	private BarStaticItem bsiExecTime;

	protected DevExpress.XtraEditors.PanelControl paMain;
	protected DevExpress.XtraEditors.PanelControl paOptions;
	protected DevExpress.XtraEditors.PanelControl paOutput;
	private ScriptEditorControl edOutput;
	private DevExpress.XtraEditors.LabelControl laResult;
	private DevExpress.XtraBars.BarStaticItem bsiEmpty;
	public DevExpress.XtraBars.BarManager MainBarManager;
	protected DevExpress.XtraBars.BarButtonItem bbExecute;
	protected DevExpress.XtraBars.BarButtonItem bbiAbort;
	protected DevExpress.XtraBars.BarButtonItem bbDisplayCommand;
	private BarButtonItem bbOptions;
	protected DevExpress.Utils.ImageCollection ToolbarImages;
    protected DevExpress.XtraEditors.SplitterControl spDelim;

	#region Component Designer generated code

    private DateTime FLastUpdate;
    private int FMessageCount;
    private const int cMaxMessageCount = 3000;
    private bool FMessageLimit;
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsoleToolBaseForm));
        this.paMain = new DevExpress.XtraEditors.PanelControl();
        this.spDelim = new DevExpress.XtraEditors.SplitterControl();
        this.paOutput = new DevExpress.XtraEditors.PanelControl();
        this.edOutput = new ScriptEditorControl();
        this.laResult = new DevExpress.XtraEditors.LabelControl();
        this.paOptions = new DevExpress.XtraEditors.PanelControl();
        this.MainBarManager = new DevExpress.XtraBars.BarManager();
        this.bar1 = new DevExpress.XtraBars.Bar();
        this.bbExecute = new DevExpress.XtraBars.BarButtonItem();
        this.bbiAbort = new DevExpress.XtraBars.BarButtonItem();
        this.bbDisplayCommand = new DevExpress.XtraBars.BarButtonItem();
        this.bar2 = new DevExpress.XtraBars.Bar();
        this.bsiExecTime = new DevExpress.XtraBars.BarStaticItem();
        this.bsiEmpty = new DevExpress.XtraBars.BarStaticItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.ToolbarImages = new DevExpress.Utils.ImageCollection();
        this.bbOptions = new DevExpress.XtraBars.BarButtonItem();
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paOutput)).BeginInit();
        this.paOutput.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paOptions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.MainBarManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ToolbarImages)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // paMain
        // 
        this.paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paMain.Controls.Add(this.spDelim);
        this.paMain.Controls.Add(this.paOutput);
        this.paMain.Controls.Add(this.paOptions);
        this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paMain.Location = new System.Drawing.Point(0, 26);
        this.paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paMain.Name = "paMain";
        this.paMain.Size = new System.Drawing.Size(694, 456);
        this.paMain.TabIndex = 0;
        // 
        // spDelim
        // 
        this.spDelim.Cursor = Cursors.HSplit;
        this.spDelim.Dock = System.Windows.Forms.DockStyle.Top;
        this.spDelim.Location = new System.Drawing.Point(0, 285);
        this.spDelim.Name = "spDelim";
        this.spDelim.Size = new System.Drawing.Size(694, 4);
        this.spDelim.TabIndex = 9;
        this.spDelim.TabStop = false;
        // 
        // paOutput
        // 
        this.paOutput.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paOutput.Controls.Add(this.edOutput);
        this.paOutput.Controls.Add(this.laResult);
        this.paOutput.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paOutput.Location = new System.Drawing.Point(0, 285);
        this.paOutput.MinimumSize = new System.Drawing.Size(0, 100);
        this.paOutput.Name = "paOutput";
        this.paOutput.Size = new System.Drawing.Size(694, 171);
        this.paOutput.TabIndex = 2;
        // 
        // edOutput
        // 
        this.edOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edOutput.SetAutocompleteEnabled(true);
        this.edOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edOutput.SetAutoRefresh(false);
        this.edOutput.Location = new System.Drawing.Point(12, 27);
        this.edOutput.Margin = new System.Windows.Forms.Padding(4);
        this.edOutput.Name = "edOutput";
        this.edOutput.SetReadOnly(true);
        this.edOutput.SetEditorText("");
        this.edOutput.Size = new System.Drawing.Size(669, 134);
        this.edOutput.TabIndex = 0;
        // 
        // laResult
        // 
        this.laResult.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laResult.Location = new System.Drawing.Point(12, 6);
        this.laResult.Name = "laResult";
        this.laResult.Size = new System.Drawing.Size(38, 16);
        this.laResult.TabIndex = 4;
        this.laResult.Text = "Output";
        // 
        // paOptions
        // 
        this.paOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paOptions.Dock = System.Windows.Forms.DockStyle.Top;
        this.paOptions.Location = new System.Drawing.Point(0, 0);
        this.paOptions.Name = "paOptions";
        this.paOptions.Size = new System.Drawing.Size(694, 285);
        this.paOptions.TabIndex = 0;
        // 
        // MainBarManager
        // 
        this.MainBarManager.AllowCustomization = false;
        this.MainBarManager.AllowQuickCustomization = false;
        this.MainBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.bar1,
        this.bar2});
        this.MainBarManager.DockControls.Add(this.barDockControlTop);
        this.MainBarManager.DockControls.Add(this.barDockControlBottom);
        this.MainBarManager.DockControls.Add(this.barDockControlLeft);
        this.MainBarManager.DockControls.Add(this.barDockControlRight);
        this.MainBarManager.Form = this;
        this.MainBarManager.Images = this.ToolbarImages;
        this.MainBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.bbExecute,
        this.bsiExecTime,
        this.bbiAbort,
        this.bbDisplayCommand,
        this.bsiEmpty,
        this.bbOptions});
        this.MainBarManager.MaxItemId = 18;
        this.MainBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit1,
        this.repositoryItemComboBox1});
        this.MainBarManager.StatusBar = this.bar2;
        // 
        // bar1
        // 
        this.bar1.BarName = "Toolbar";
        this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this.bar1.DockCol = 0;
        this.bar1.DockRow = 0;
        this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar1.FloatLocation = new System.Drawing.Point(49, 167);
        this.bar1.FloatSize = new System.Drawing.Size(46, 24);
        this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bbExecute, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbiAbort),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbDisplayCommand, true)
        });
        this.bar1.OptionsBar.AllowQuickCustomization = false;
        this.bar1.OptionsBar.DisableClose = true;
        this.bar1.OptionsBar.DisableCustomization = true;
        this.bar1.OptionsBar.DrawDragBorder = false;
        this.bar1.OptionsBar.UseWholeRow = true;
        this.bar1.Text = "Toolbar";
        // 
        // bbExecute
        // 
        this.bbExecute.Caption = "Execute";
        this.bbExecute.Id = 7;
        this.bbExecute.ImageIndex = 0;
        this.bbExecute.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
        this.bbExecute.Name = "bbExecute";
        this.bbExecute.ShortcutKeyDisplayString = "F5";
        // 
        // bbiAbort
        // 
        this.bbiAbort.Caption = "Abort";
        this.bbiAbort.Hint = "Abort Executing";
        this.bbiAbort.Id = 9;
        this.bbiAbort.ImageIndex = 1;
        this.bbiAbort.Name = "bbiAbort";
        // 
        // bbDisplayCommand
        // 
        this.bbDisplayCommand.Caption = "Display Command";
        this.bbDisplayCommand.Id = 15;
        this.bbDisplayCommand.ImageIndex = 2;
        this.bbDisplayCommand.Name = "bbDisplayCommand";
        // 
        // bar2
        // 
        this.bar2.BarName = "StatusBar";
        this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        this.bar2.DockCol = 0;
        this.bar2.DockRow = 0;
        this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        this.bar2.FloatLocation = new System.Drawing.Point(70, 651);
        this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bsiExecTime),
        new DevExpress.XtraBars.LinkPersistInfo(this.bsiEmpty)});
        this.bar2.OptionsBar.AllowQuickCustomization = false;
        this.bar2.OptionsBar.DisableClose = true;
        this.bar2.OptionsBar.DisableCustomization = true;
        this.bar2.OptionsBar.DrawDragBorder = false;
        this.bar2.OptionsBar.UseWholeRow = true;
        this.bar2.Text = "Status Bar";
        // 
        // bsiExecTime
        // 
        this.bsiExecTime.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
        this.bsiExecTime.Caption = "Execution time: 0s";
        this.bsiExecTime.Id = 8;
        this.bsiExecTime.Name = "bsiExecTime";
        this.bsiExecTime.TextAlignment = System.Drawing.StringAlignment.Near;
        this.bsiExecTime.Width = 200;
        // 
        // bsiEmpty
        // 
        this.bsiEmpty.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
        this.bsiEmpty.Id = 16;
        this.bsiEmpty.Name = "bsiEmpty";
        this.bsiEmpty.TextAlignment = System.Drawing.StringAlignment.Near;
        this.bsiEmpty.Width = 32;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(694, 26);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 482);
        this.barDockControlBottom.Size = new System.Drawing.Size(694, 21);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 456);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(694, 26);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 456);
        // 
        // ToolbarImages
        // 
        this.ToolbarImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
        this.ToolbarImages.Images.SetKeyName(0, "Execute.png");
        this.ToolbarImages.Images.SetKeyName(1, "cancel.png");
        this.ToolbarImages.Images.SetKeyName(2, "script_text.png");
        this.ToolbarImages.Images.SetKeyName(3, "refresh.png");
        this.ToolbarImages.Images.SetKeyName(4, "options2.png");
        // 
        // bbOptions
        // 
        this.bbOptions.Caption = "Show Options";
        this.bbOptions.Id = 17;
        this.bbOptions.ImageIndex = 4;
        this.bbOptions.Name = "bbOptions";
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;
        // 
        // ConsoleToolBaseForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.paMain);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "ConsoleToolBaseForm";
        this.Size = new System.Drawing.Size(694, 503);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paOutput)).EndInit();
        this.paOutput.ResumeLayout(false);
        this.paOutput.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paOptions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.MainBarManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ToolbarImages)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        this.ResumeLayout(false);

	}

	#endregion
}
