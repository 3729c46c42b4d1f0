partial class MapReduceEditorForm
{
	private System.ComponentModel.IContainer componentContainer = null;

	private DevExpress.XtraEditors.PanelControl paMain;

	private DevExpress.XtraBars.BarManager barManager;
	private DevExpress.XtraBars.Bar barTools;
	private DevExpress.XtraBars.BarDockControl barDockControlTop;
	private DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private DevExpress.XtraBars.BarDockControl barDockControlRight;
	private DevExpress.XtraBars.PopupMenu pmData;
	private DevExpress.Utils.ImageCollection ilMain;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
	private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
	private DevExpress.XtraTab.XtraTabControl tcMain;
	private DevExpress.XtraTab.XtraTabPage tpMap;
	private DevExpress.XtraTab.XtraTabPage tpReduce;
	private DevExpress.XtraTab.XtraTabPage tpFinalization;
	private DevExpress.XtraTab.XtraTabPage tpInput;
	private DevExpress.XtraBars.BarButtonItem bbExecute;
	private DevExpress.XtraBars.BarButtonItem bbLoad;
	private DevExpress.XtraBars.BarButtonItem bbSave;
	private DevExpress.XtraEditors.SplitContainerControl scMain;
	private DevExpress.XtraTab.XtraTabControl tcResult;
	private DevExpress.XtraTab.XtraTabPage tpData;
	private DevExpress.XtraTab.XtraTabPage tpLog;
	private ScriptEditorControl seMap;
	private ScriptEditorControl seReduce;
	private ScriptEditorControl seFinalization;
	private DevExpress.XtraTab.XtraTabPage tpOutput;
	private DevExpress.XtraEditors.LabelControl laQuery;
	private DevExpress.XtraEditors.ComboBoxEdit edCollection;
	private System.Windows.Forms.TableLayoutPanel paInput;
	private DevExpress.XtraEditors.LabelControl laCollection;

	private ScriptEditorControl seQuery;

	private DevExpress.XtraEditors.LabelControl laScope;

	private ScriptEditorControl seScope;

	private DevExpress.XtraEditors.LabelControl laSort;

	private ScriptEditorControl seSort;

	private DevExpress.XtraEditors.CheckEdit cbUseLimit;

	private DevExpress.XtraEditors.SpinEdit edLimit;

	private DevExpress.XtraEditors.TextEdit edDatabaseName;

	private DevExpress.XtraEditors.LabelControl laDatabaseName;

	private DevExpress.XtraEditors.TextEdit edCollectionName;

	private DevExpress.XtraEditors.LabelControl laCollectionName;

	private DevExpress.XtraEditors.LabelControl laOutput;

	private DevExpress.XtraEditors.ComboBoxEdit cbOutput;

	private LogControl edLog;

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.componentContainer != null)
		{
			this.componentContainer.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent_1()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MapReduceEditorForm));
		this.paMain = new DevExpress.XtraEditors.PanelControl();
		this.scMain = new DevExpress.XtraEditors.SplitContainerControl();
		this.tcMain = new DevExpress.XtraTab.XtraTabControl();
		this.tpInput = new DevExpress.XtraTab.XtraTabPage();
		this.paInput = new System.Windows.Forms.TableLayoutPanel();
		this.laQuery = new DevExpress.XtraEditors.LabelControl();
		this.laCollection = new DevExpress.XtraEditors.LabelControl();
		this.edCollection = new DevExpress.XtraEditors.ComboBoxEdit();
		this.barManager = new DevExpress.XtraBars.BarManager();
		this.barTools = new DevExpress.XtraBars.Bar();
		this.bbExecute = new DevExpress.XtraBars.BarButtonItem();
		this.bbLoad = new DevExpress.XtraBars.BarButtonItem();
		this.bbSave = new DevExpress.XtraBars.BarButtonItem();
		this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		this.ilMain = new DevExpress.Utils.ImageCollection();
		this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.seQuery = new ScriptEditorControl();
		this.laScope = new DevExpress.XtraEditors.LabelControl();
		this.seScope = new ScriptEditorControl();
		this.laSort = new DevExpress.XtraEditors.LabelControl();
		this.seSort = new ScriptEditorControl();
		this.cbUseLimit = new DevExpress.XtraEditors.CheckEdit();
		this.edLimit = new DevExpress.XtraEditors.SpinEdit();
		this.tpMap = new DevExpress.XtraTab.XtraTabPage();
		this.seMap = new ScriptEditorControl();
		this.tpReduce = new DevExpress.XtraTab.XtraTabPage();
		this.seReduce = new ScriptEditorControl();
		this.tpFinalization = new DevExpress.XtraTab.XtraTabPage();
		this.seFinalization = new ScriptEditorControl();
		this.tpOutput = new DevExpress.XtraTab.XtraTabPage();
		this.edDatabaseName = new DevExpress.XtraEditors.TextEdit();
		this.laDatabaseName = new DevExpress.XtraEditors.LabelControl();
		this.edCollectionName = new DevExpress.XtraEditors.TextEdit();
		this.laCollectionName = new DevExpress.XtraEditors.LabelControl();
		this.laOutput = new DevExpress.XtraEditors.LabelControl();
		this.cbOutput = new DevExpress.XtraEditors.ComboBoxEdit();
		this.tcResult = new DevExpress.XtraTab.XtraTabControl();
		this.tpData = new DevExpress.XtraTab.XtraTabPage();
		this.tpLog = new DevExpress.XtraTab.XtraTabPage();
		this.edLog = new LogControl();
		this.pmData = new DevExpress.XtraBars.PopupMenu();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
		this.scMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
		this.tcMain.SuspendLayout();
		this.tpInput.SuspendLayout();
		this.paInput.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edCollection.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cbUseLimit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edLimit.Properties)).BeginInit();
		this.tpMap.SuspendLayout();
		this.tpReduce.SuspendLayout();
		this.tpFinalization.SuspendLayout();
		this.tpOutput.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edDatabaseName.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edCollectionName.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cbOutput.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tcResult)).BeginInit();
		this.tcResult.SuspendLayout();
		this.tpLog.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pmData)).BeginInit();
		base.SuspendLayout();
		this.paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paMain.Controls.Add(this.scMain);
		this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.paMain.Location = new System.Drawing.Point(0, 26);
		this.paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
		this.paMain.Name = "paMain";
		this.paMain.Size = new System.Drawing.Size(830, 516);
		this.paMain.TabIndex = 0;
		this.scMain.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
		this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.scMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
		this.scMain.Horizontal = false;
		this.scMain.Location = new System.Drawing.Point(0, 0);
		this.scMain.Name = "scMain";
		this.scMain.Panel1.Controls.Add(this.tcMain);
		this.scMain.Panel1.MinSize = 200;
		this.scMain.Panel1.Text = "Panel1";
		this.scMain.Panel2.Controls.Add(this.tcResult);
		this.scMain.Panel2.Text = "Panel2";
		this.scMain.Size = new System.Drawing.Size(830, 516);
		this.scMain.SplitterPosition = 230;
		this.scMain.TabIndex = 1;
		this.tcMain.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.tcMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
		this.tcMain.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.tcMain.Appearance.Options.UseBackColor = true;
		this.tcMain.Appearance.Options.UseFont = true;
		this.tcMain.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10f);
		this.tcMain.AppearancePage.Header.Options.UseFont = true;
		this.tcMain.Location = new System.Drawing.Point(0, 0);
		this.tcMain.Name = "tcMain";
		this.tcMain.PaintStyleName = "WindowsXP";
		this.tcMain.SelectedTabPage = this.tpInput;
		this.tcMain.Size = new System.Drawing.Size(830, 280);
		this.tcMain.TabIndex = 0;
		this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
		{
			this.tpInput,
			this.tpMap,
			this.tpReduce,
			this.tpFinalization,
			this.tpOutput
		});
		this.tpInput.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
		this.tpInput.Appearance.PageClient.Options.UseBackColor = true;
		this.tpInput.Controls.Add(this.paInput);
		this.tpInput.Name = "tpInput";
		this.tpInput.Size = new System.Drawing.Size(822, 249);
		this.tpInput.Text = "Input";
		this.paInput.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.paInput.ColumnCount = 2;
		this.paInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
		this.paInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.paInput.Controls.Add(this.laQuery, 0, 1);
		this.paInput.Controls.Add(this.laCollection, 0, 0);
		this.paInput.Controls.Add(this.edCollection, 1, 0);
		this.paInput.Controls.Add(this.seQuery, 1, 1);
		this.paInput.Controls.Add(this.laScope, 0, 2);
		this.paInput.Controls.Add(this.seScope, 1, 2);
		this.paInput.Controls.Add(this.laSort, 0, 3);
		this.paInput.Controls.Add(this.seSort, 1, 3);
		this.paInput.Controls.Add(this.cbUseLimit, 0, 4);
		this.paInput.Controls.Add(this.edLimit, 1, 4);
		this.paInput.Location = new System.Drawing.Point(15, 15);
		this.paInput.Name = "paInput";
		this.paInput.RowCount = 5;
		this.paInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.paInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334f));
		this.paInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334f));
		this.paInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33332f));
		this.paInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.paInput.Size = new System.Drawing.Size(791, 232);
		this.paInput.TabIndex = 5;
		this.laQuery.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laQuery.Location = new System.Drawing.Point(0, 35);
		this.laQuery.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.laQuery.Name = "laQuery";
		this.laQuery.Size = new System.Drawing.Size(34, 16);
		this.laQuery.TabIndex = 2;
		this.laQuery.Text = "Query";
		this.laCollection.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laCollection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laCollection.Dock = System.Windows.Forms.DockStyle.Top;
		this.laCollection.Location = new System.Drawing.Point(0, 0);
		this.laCollection.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.laCollection.Name = "laCollection";
		this.laCollection.Size = new System.Drawing.Size(100, 20);
		this.laCollection.TabIndex = 1;
		this.laCollection.Text = "Collection";
		this.edCollection.Location = new System.Drawing.Point(100, 0);
		this.edCollection.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
		this.edCollection.MenuManager = this.barManager;
		this.edCollection.Name = "edCollection";
		this.edCollection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edCollection.Properties.Appearance.Options.UseFont = true;
		this.edCollection.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edCollection.Properties.AppearanceDropDown.Options.UseFont = true;
		this.edCollection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.edCollection.Properties.DropDownRows = 15;
		this.edCollection.Properties.PopupSizeable = true;
		this.edCollection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.edCollection.Size = new System.Drawing.Size(264, 25);
		this.edCollection.TabIndex = 1;
		this.barManager.AllowCustomization = false;
		this.barManager.AllowQuickCustomization = false;
		this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[]
		{
			this.barTools
		});
		this.barManager.DockControls.Add(this.barDockControlTop);
		this.barManager.DockControls.Add(this.barDockControlBottom);
		this.barManager.DockControls.Add(this.barDockControlLeft);
		this.barManager.DockControls.Add(this.barDockControlRight);
		this.barManager.Form = this;
		this.barManager.Images = this.ilMain;
		this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
		{
			this.bbExecute,
			this.bbLoad,
			this.bbSave
		});
		this.barManager.MaxItemId = 10;
		this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
		{
			this.repositoryItemCheckEdit1,
			this.repositoryItemComboBox1
		});
		this.barTools.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.barTools.Appearance.Options.UseFont = true;
		this.barTools.BarName = "Toolbar";
		this.barTools.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
		this.barTools.DockCol = 0;
		this.barTools.DockRow = 0;
		this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
		this.barTools.FloatLocation = new System.Drawing.Point(49, 167);
		this.barTools.FloatSize = new System.Drawing.Size(46, 24);
		this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
		{
			new DevExpress.XtraBars.LinkPersistInfo(this.bbExecute),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbLoad, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbSave)
		});
		this.barTools.OptionsBar.AllowQuickCustomization = false;
		this.barTools.OptionsBar.DisableClose = true;
		this.barTools.OptionsBar.DisableCustomization = true;
		this.barTools.OptionsBar.DrawDragBorder = false;
		this.barTools.OptionsBar.UseWholeRow = true;
		this.barTools.Text = "Toolbar";
		this.bbExecute.Caption = "Execute";
		this.bbExecute.Hint = "Execute";
		this.bbExecute.Id = 7;
		this.bbExecute.ImageIndex = 0;
		this.bbExecute.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
		this.bbExecute.Name = "bbExecute";
		this.bbExecute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
		this.bbLoad.Caption = "Open";
		this.bbLoad.Hint = "Load Map-Reduce Operation from File";
		this.bbLoad.Id = 8;
		this.bbLoad.ImageIndex = 2;
		this.bbLoad.Name = "bbLoad";
		this.bbSave.Caption = "Save";
		this.bbSave.Hint = "Save Map-Reduce Operation to File";
		this.bbSave.Id = 9;
		this.bbSave.ImageIndex = 1;
		this.bbSave.Name = "bbSave";
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Size = new System.Drawing.Size(830, 26);
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 542);
		this.barDockControlBottom.Size = new System.Drawing.Size(830, 0);
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 516);
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(830, 26);
		this.barDockControlRight.Size = new System.Drawing.Size(0, 516);
		this.ilMain.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("ilMain.ImageStream");
		this.ilMain.Images.SetKeyName(0, "Execute.png");
		this.ilMain.Images.SetKeyName(1, "save_file.png");
		this.ilMain.Images.SetKeyName(2, "open_file.png");
		this.repositoryItemCheckEdit1.AutoHeight = false;
		this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
		this.repositoryItemComboBox1.AutoHeight = false;
		this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.repositoryItemComboBox1.ImmediatePopup = true;
		this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
		this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.seQuery.Dock = System.Windows.Forms.DockStyle.Fill;
		this.seQuery.SetAutocompleteEnabled(true);
		this.seQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.seQuery.SetAutoRefresh(false);
		this.seQuery.Location = new System.Drawing.Point(100, 35);
		this.seQuery.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
		this.seQuery.Name = "seQuery";
		this.seQuery.SetReadOnly(false);
		this.seQuery.SetEditorText("");
		this.seQuery.Size = new System.Drawing.Size(691, 44);
		this.seQuery.TabIndex = 3;
		this.laScope.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laScope.Location = new System.Drawing.Point(0, 89);
		this.laScope.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.laScope.Name = "laScope";
		this.laScope.Size = new System.Drawing.Size(35, 16);
		this.laScope.TabIndex = 4;
		this.laScope.Text = "Scope";
		this.seScope.Dock = System.Windows.Forms.DockStyle.Fill;
		this.seScope.SetAutocompleteEnabled(true);
		this.seScope.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.seScope.SetAutoRefresh(false);
		this.seScope.Location = new System.Drawing.Point(100, 89);
		this.seScope.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
		this.seScope.Name = "seScope";
		this.seScope.SetReadOnly(false);
		this.seScope.SetEditorText("");
		this.seScope.Size = new System.Drawing.Size(691, 44);
		this.seScope.TabIndex = 5;
		this.laSort.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laSort.Location = new System.Drawing.Point(0, 143);
		this.laSort.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.laSort.Name = "laSort";
		this.laSort.Size = new System.Drawing.Size(24, 16);
		this.laSort.TabIndex = 6;
		this.laSort.Text = "Sort";
		this.seSort.Dock = System.Windows.Forms.DockStyle.Fill;
		this.seSort.SetAutocompleteEnabled(true);
		this.seSort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.seSort.SetAutoRefresh(false);
		this.seSort.Location = new System.Drawing.Point(100, 143);
		this.seSort.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
		this.seSort.Name = "seSort";
		this.seSort.SetReadOnly(false);
		this.seSort.SetEditorText("");
		this.seSort.Size = new System.Drawing.Size(691, 43);
		this.seSort.TabIndex = 7;
		this.cbUseLimit.Location = new System.Drawing.Point(0, 196);
		this.cbUseLimit.Margin = new System.Windows.Forms.Padding(0);
		this.cbUseLimit.MenuManager = this.barManager;
		this.cbUseLimit.Name = "cbUseLimit";
		this.cbUseLimit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.cbUseLimit.Properties.Appearance.Options.UseFont = true;
		this.cbUseLimit.Properties.Caption = "Limit";
		this.cbUseLimit.Size = new System.Drawing.Size(94, 21);
		this.cbUseLimit.TabIndex = 8;
		this.edLimit.EditValue = 1000m;
		this.edLimit.Location = new System.Drawing.Point(100, 196);
		this.edLimit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
		this.edLimit.MenuManager = this.barManager;
		this.edLimit.Name = "edLimit";
		this.edLimit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edLimit.Properties.Appearance.Options.UseFont = true;
		this.edLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.edLimit.Properties.Increment = 10m;
		this.edLimit.Properties.IsFloatValue = false;
		this.edLimit.Properties.Mask.EditMask = "N00";
		this.edLimit.Properties.MaxValue = 1000000m;
		this.edLimit.Properties.MinValue = 1m;
		this.edLimit.Size = new System.Drawing.Size(137, 25);
		this.edLimit.TabIndex = 9;
		this.tpMap.Controls.Add(this.seMap);
		this.tpMap.Name = "tpMap";
		this.tpMap.Size = new System.Drawing.Size(822, 249);
		this.tpMap.Text = "Map Function";
		this.seMap.Dock = System.Windows.Forms.DockStyle.Fill;
		this.seMap.SetAutocompleteEnabled(true);
		this.seMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.seMap.SetAutoRefresh(false);
		this.seMap.Location = new System.Drawing.Point(0, 0);
		this.seMap.Margin = new System.Windows.Forms.Padding(4);
		this.seMap.Name = "seMap";
		this.seMap.SetReadOnly(false);
		this.seMap.SetEditorText("");
		this.seMap.Size = new System.Drawing.Size(822, 249);
		this.seMap.TabIndex = 0;
		this.tpReduce.Controls.Add(this.seReduce);
		this.tpReduce.Name = "tpReduce";
		this.tpReduce.Size = new System.Drawing.Size(822, 249);
		this.tpReduce.Text = "Reduce Function";
		this.seReduce.Dock = System.Windows.Forms.DockStyle.Fill;
		this.seReduce.SetAutocompleteEnabled(true);
		this.seReduce.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.seReduce.SetAutoRefresh(false);
		this.seReduce.Location = new System.Drawing.Point(0, 0);
		this.seReduce.Margin = new System.Windows.Forms.Padding(4);
		this.seReduce.Name = "seReduce";
		this.seReduce.SetReadOnly(false);
		this.seReduce.SetEditorText("");
		this.seReduce.Size = new System.Drawing.Size(822, 249);
		this.seReduce.TabIndex = 1;
		this.tpFinalization.Controls.Add(this.seFinalization);
		this.tpFinalization.Name = "tpFinalization";
		this.tpFinalization.Size = new System.Drawing.Size(822, 249);
		this.tpFinalization.Text = "Finalization Function";
		this.seFinalization.Dock = System.Windows.Forms.DockStyle.Fill;
		this.seFinalization.SetAutocompleteEnabled(true);
		this.seFinalization.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.seFinalization.SetAutoRefresh(false);
		this.seFinalization.Location = new System.Drawing.Point(0, 0);
		this.seFinalization.Margin = new System.Windows.Forms.Padding(4);
		this.seFinalization.Name = "seFinalization";
		this.seFinalization.SetReadOnly(false);
		this.seFinalization.SetEditorText("");
		this.seFinalization.Size = new System.Drawing.Size(822, 249);
		this.seFinalization.TabIndex = 2;
		this.tpOutput.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
		this.tpOutput.Appearance.PageClient.Options.UseBackColor = true;
		this.tpOutput.Controls.Add(this.edDatabaseName);
		this.tpOutput.Controls.Add(this.laDatabaseName);
		this.tpOutput.Controls.Add(this.edCollectionName);
		this.tpOutput.Controls.Add(this.laCollectionName);
		this.tpOutput.Controls.Add(this.laOutput);
		this.tpOutput.Controls.Add(this.cbOutput);
		this.tpOutput.Name = "tpOutput";
		this.tpOutput.Size = new System.Drawing.Size(822, 249);
		this.tpOutput.Text = "Output";
		this.edDatabaseName.Location = new System.Drawing.Point(130, 72);
		this.edDatabaseName.MenuManager = this.barManager;
		this.edDatabaseName.Name = "edDatabaseName";
		this.edDatabaseName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edDatabaseName.Properties.Appearance.Options.UseFont = true;
		this.edDatabaseName.Size = new System.Drawing.Size(229, 25);
		this.edDatabaseName.TabIndex = 7;
		this.laDatabaseName.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laDatabaseName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laDatabaseName.Location = new System.Drawing.Point(12, 73);
		this.laDatabaseName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.laDatabaseName.Name = "laDatabaseName";
		this.laDatabaseName.Size = new System.Drawing.Size(100, 20);
		this.laDatabaseName.TabIndex = 6;
		this.laDatabaseName.Text = "Database name";
		this.edCollectionName.Location = new System.Drawing.Point(130, 43);
		this.edCollectionName.MenuManager = this.barManager;
		this.edCollectionName.Name = "edCollectionName";
		this.edCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edCollectionName.Properties.Appearance.Options.UseFont = true;
		this.edCollectionName.Size = new System.Drawing.Size(229, 25);
		this.edCollectionName.TabIndex = 5;
		this.laCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laCollectionName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laCollectionName.Location = new System.Drawing.Point(12, 44);
		this.laCollectionName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.laCollectionName.Name = "laCollectionName";
		this.laCollectionName.Size = new System.Drawing.Size(100, 20);
		this.laCollectionName.TabIndex = 4;
		this.laCollectionName.Text = "Collection name";
		this.laOutput.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laOutput.Location = new System.Drawing.Point(12, 15);
		this.laOutput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.laOutput.Name = "laOutput";
		this.laOutput.Size = new System.Drawing.Size(100, 20);
		this.laOutput.TabIndex = 3;
		this.laOutput.Text = "Output";
		this.cbOutput.Location = new System.Drawing.Point(130, 14);
		this.cbOutput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
		this.cbOutput.MenuManager = this.barManager;
		this.cbOutput.Name = "cbOutput";
		this.cbOutput.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.cbOutput.Properties.Appearance.Options.UseFont = true;
		this.cbOutput.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
		this.cbOutput.Properties.AppearanceDropDown.Options.UseFont = true;
		this.cbOutput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.cbOutput.Properties.DropDownRows = 15;
		this.cbOutput.Properties.Items.AddRange(new object[]
		{
			"Inline",
			"Replace",
			"Merge",
			"Reduce"
		});
		this.cbOutput.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.cbOutput.Size = new System.Drawing.Size(229, 25);
		this.cbOutput.TabIndex = 2;
		this.tcResult.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.tcResult.Appearance.Options.UseFont = true;
		this.tcResult.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10f);
		this.tcResult.AppearancePage.Header.Options.UseFont = true;
		this.tcResult.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tcResult.Location = new System.Drawing.Point(0, 0);
		this.tcResult.Name = "tcResult";
		this.tcResult.PaintStyleName = "WindowsXP";
		this.tcResult.SelectedTabPage = this.tpData;
		this.tcResult.Size = new System.Drawing.Size(830, 230);
		this.tcResult.TabIndex = 0;
		this.tcResult.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
		{
			this.tpData,
			this.tpLog
		});
		this.tpData.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
		this.tpData.Appearance.PageClient.Options.UseBackColor = true;
		this.tpData.Name = "tpData";
		this.tpData.Size = new System.Drawing.Size(822, 199);
		this.tpData.Text = "Result";
		this.tpLog.Controls.Add(this.edLog);
		this.tpLog.Name = "tpLog";
		this.tpLog.Size = new System.Drawing.Size(822, 199);
		this.tpLog.Text = "Log";
		this.edLog.Dock = System.Windows.Forms.DockStyle.Fill;
		this.edLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.edLog.Location = new System.Drawing.Point(0, 0);
		this.edLog.Margin = new System.Windows.Forms.Padding(4);
		this.edLog.Name = "edLog";
		this.edLog.SetReadOnly(true);
		this.edLog.Size = new System.Drawing.Size(822, 199);
		this.edLog.TabIndex = 0;
		this.pmData.Manager = this.barManager;
		this.pmData.Name = "pmData";
		base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.paMain);
		base.Controls.Add(this.barDockControlLeft);
		base.Controls.Add(this.barDockControlRight);
		base.Controls.Add(this.barDockControlBottom);
		base.Controls.Add(this.barDockControlTop);
		base.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		base.Name = "MapReduceEditorForm";
		base.Size = new System.Drawing.Size(830, 542);
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
		this.scMain.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
		this.tcMain.ResumeLayout(false);
		this.tpInput.ResumeLayout(false);
		this.paInput.ResumeLayout(false);
		this.paInput.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.edCollection.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cbUseLimit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edLimit.Properties)).EndInit();
		this.tpMap.ResumeLayout(false);
		this.tpReduce.ResumeLayout(false);
		this.tpFinalization.ResumeLayout(false);
		this.tpOutput.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.edDatabaseName.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edCollectionName.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cbOutput.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tcResult)).EndInit();
		this.tcResult.ResumeLayout(false);
		this.tpLog.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pmData)).EndInit();
		base.ResumeLayout(false);
	}
}
