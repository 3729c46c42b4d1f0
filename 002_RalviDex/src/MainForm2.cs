/*
 * Shows a log editor under a toolbar of three buttons, with a status bar that shows elapsed time.
 * The constructor that takes a context wraps each toolbar button in an adapter, and GetFirstTime,
 * GetSecondTime and GetThirdTime return those adapters. A run begins with Start, which empties the
 * log and resets the line cap. SetLabel and SetTag then append lines on the UI thread, SetInterval
 * updates the elapsed caption, and Stop scrolls to the end.
 */
using System;

internal class MainForm2 : ManagedUserControl, IPageTimer, IWidget {
	private IColumnView firstView;

	private IColumnView secondView;

	private IColumnView thirdView;

	/// <summary>
	/// Lines accepted since the last Start, shared by SetLabel and SetTag.
	/// </summary>
	private int lineCount;

	/// <summary>
	/// Once set, both SetLabel and SetTag drop every line until Start clears it.
	/// </summary>
	private bool isTruncated;

	private System.ComponentModel.IContainer components;

	private DevExpress.XtraBars.Bar toolBar;

	private DevExpress.XtraBars.BarDockControl barDockControlTop;

	private DevExpress.XtraBars.BarDockControl barDockControlBottom;

	private DevExpress.XtraBars.BarDockControl barDockControlLeft;

	private DevExpress.XtraBars.BarDockControl barDockControlRight;

	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxRepositoryItem;

	private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepositoryItem;

	private DevExpress.XtraBars.Bar statusBar;

	private DevExpress.XtraBars.BarStaticItem elapsedItem;

	protected DevExpress.XtraEditors.PanelControl mainPanel;

	protected DevExpress.XtraEditors.PanelControl bottomPanel;

	private CodeEditorControl2 logEditor;

	private DevExpress.XtraEditors.LabelControl logLabel;

	private DevExpress.XtraBars.BarStaticItem springItem;

	public DevExpress.XtraBars.BarManager barManager;

	private DevExpress.XtraBars.BarButtonItem extraItem;

	protected DevExpress.XtraBars.BarButtonItem refreshItem;

	protected DevExpress.XtraBars.BarButtonItem exportItem;

	protected DevExpress.XtraBars.BarButtonItem settingsItem;

	protected DevExpress.Utils.ImageCollection imageList;

	protected DevExpress.XtraEditors.SplitterControl splitter;

	public DevExpress.XtraEditors.PanelControl logPanel;

	public MainForm2() {
		InitializeComponent();
	}

	/// <summary>
	/// Blanks the elapsed caption set by InitializeComponent and stores adapters for the refresh,
	/// export and settings buttons, in that order.
	/// </summary>
	public MainForm2(DialogContext context) {
		InitializeComponent();
		elapsedItem.Caption = string.Empty;
		SetFirstView(context.CreateBarItemAdapter(refreshItem));
		SetSecondView(context.CreateBarItemAdapter(exportItem));
		SetThirdView(context.CreateBarItemAdapter(settingsItem));
		logEditor.SetBusy(true);
	}

	/// <summary>
	/// Call before each run, or the cap keeps counting from the previous run.
	/// </summary>
	public void Start() {
		logEditor.SetText(string.Empty);
		elapsedItem.Caption = StringLookup.GetString(-1399666696);
		lineCount = 0;
		isTruncated = false;
	}

	public void SetLabel(string text) {
		// Off the UI thread the call re-posts itself with BeginInvoke and returns, so lineCount
		// and the editor are touched only on the UI thread.
		if (base.InvokeRequired) {
			BeginInvoke(new LogLineCallback(SetLabel), text);
			return;
		}
		if (isTruncated) {
			return;
		}
		lineCount++;
		// Example: the 99,999th call appends its own text, but the 100,000th appends the looked-up
		// text and sets isTruncated, so at most 100,000 lines reach the editor.
		if (lineCount >= 100000) {
			isTruncated = true;
			text = StringLookup.GetString(-1399740227);
		}
		AppendLine(text);
	}

	/// <summary>
	/// Same steps as SetLabel with the same counter and cap; only the delegate type differs.
	/// </summary>
	public void SetTag(string text) {
		if (base.InvokeRequired) {
			BeginInvoke(new LogLineDelegate(SetTag), text);
			return;
		}
		if (isTruncated) {
			return;
		}
		lineCount++;
		if (lineCount >= 100000) {
			isTruncated = true;
			text = StringLookup.GetString(-1399740227);
		}
		AppendLine(text);
	}

	public void SetInterval(TimeSpan elapsed) {
		// TotalSeconds is a double, so fractional seconds reach the format string.
		elapsedItem.Caption = string.Format(StringLookup.GetString(-1399740191), elapsed.TotalSeconds);
	}

	public void Stop() {
		logEditor.NavigateToLastLine();
	}

	/// <summary>
	/// Scrolls after every append so the newest line stays visible.
	/// </summary>
	private void AppendLine(string text) {
		logEditor.AppendPlainText(text);
		logEditor.NavigateToLastLine();
	}

	public IColumnView GetFirstTime() {
		return firstView;
	}

	private void SetFirstView(IColumnView view) {
		firstView = view;
	}

	public IColumnView GetSecondTime() {
		return secondView;
	}

	private void SetSecondView(IColumnView view) {
		secondView = view;
	}

	public IColumnView GetThirdTime() {
		return thirdView;
	}

	private void SetThirdView(IColumnView view) {
		thirdView = view;
	}

	protected override DevExpress.XtraBars.BarManager[] GetBarManagers() {
		return new DevExpress.XtraBars.BarManager[1] { barManager };
	}

	protected override void Dispose(bool disposing) {
		// components owns barManager and imageList, which were built with it in
		// InitializeComponent.
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
		mainPanel = new DevExpress.XtraEditors.PanelControl();
		splitter = new DevExpress.XtraEditors.SplitterControl();
		bottomPanel = new DevExpress.XtraEditors.PanelControl();
		logEditor = new CodeEditorControl2();
		logLabel = new DevExpress.XtraEditors.LabelControl();
		logPanel = new DevExpress.XtraEditors.PanelControl();
		barManager = new DevExpress.XtraBars.BarManager(components);
		toolBar = new DevExpress.XtraBars.Bar();
		refreshItem = new DevExpress.XtraBars.BarButtonItem();
		exportItem = new DevExpress.XtraBars.BarButtonItem();
		settingsItem = new DevExpress.XtraBars.BarButtonItem();
		statusBar = new DevExpress.XtraBars.Bar();
		elapsedItem = new DevExpress.XtraBars.BarStaticItem();
		springItem = new DevExpress.XtraBars.BarStaticItem();
		barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		imageList = new DevExpress.Utils.ImageCollection(components);
		extraItem = new DevExpress.XtraBars.BarButtonItem();
		checkEditRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		comboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
		mainPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)bottomPanel).BeginInit();
		bottomPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)logPanel).BeginInit();
		((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
		((System.ComponentModel.ISupportInitialize)imageList).BeginInit();
		((System.ComponentModel.ISupportInitialize)checkEditRepositoryItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)comboBoxRepositoryItem).BeginInit();
		SuspendLayout();
		mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		mainPanel.Controls.Add(splitter);
		mainPanel.Controls.Add(bottomPanel);
		mainPanel.Controls.Add(logPanel);
		mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		mainPanel.Location = new System.Drawing.Point(0, 30);
		mainPanel.Name = StringLookup.GetString(-1399671170);
		mainPanel.Size = new System.Drawing.Size(694, 442);
		mainPanel.TabIndex = 0;
		splitter.Cursor = System.Windows.Forms.Cursors.HSplit;
		splitter.Dock = System.Windows.Forms.DockStyle.Top;
		splitter.Location = new System.Drawing.Point(0, 285);
		splitter.Name = StringLookup.GetString(-1399740409);
		splitter.Size = new System.Drawing.Size(694, 4);
		splitter.TabIndex = 9;
		splitter.TabStop = false;
		bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		bottomPanel.Controls.Add(logEditor);
		bottomPanel.Controls.Add(logLabel);
		bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		bottomPanel.Location = new System.Drawing.Point(0, 285);
		bottomPanel.MinimumSize = new System.Drawing.Size(0, 100);
		bottomPanel.Name = StringLookup.GetString(-1399615939);
		bottomPanel.Size = new System.Drawing.Size(694, 157);
		bottomPanel.TabIndex = 2;
		logEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		logEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
		logEditor.SetBusy(false);
		logEditor.SetInitializing(true);
		logEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		logEditor.Location = new System.Drawing.Point(12, 27);
		logEditor.Margin = new System.Windows.Forms.Padding(4);
		logEditor.Name = StringLookup.GetString(-1399740395);
		logEditor.SetSelectionStart(0);
		logEditor.Size = new System.Drawing.Size(669, 120);
		logEditor.TabIndex = 0;
		logLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		logLabel.Appearance.Options.UseFont = true;
		logLabel.Location = new System.Drawing.Point(12, 6);
		logLabel.Name = StringLookup.GetString(-1399740380);
		logLabel.Size = new System.Drawing.Size(51, 21);
		logLabel.TabIndex = 4;
		logLabel.Text = StringLookup.GetString(-1399740373);
		logPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		logPanel.Dock = System.Windows.Forms.DockStyle.Top;
		logPanel.Location = new System.Drawing.Point(0, 0);
		logPanel.Name = StringLookup.GetString(-1399740360);
		logPanel.Size = new System.Drawing.Size(694, 285);
		logPanel.TabIndex = 0;
		barManager.AllowCustomization = false;
		barManager.AllowQuickCustomization = false;
		barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[2] { toolBar, statusBar });
		barManager.DockControls.Add(barDockControlTop);
		barManager.DockControls.Add(barDockControlBottom);
		barManager.DockControls.Add(barDockControlLeft);
		barManager.DockControls.Add(barDockControlRight);
		barManager.Form = this;
		barManager.Images = imageList;
		barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[6] { refreshItem, elapsedItem, exportItem, settingsItem, springItem, extraItem });
		barManager.MaxItemId = 18;
		barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[2] { checkEditRepositoryItem, comboBoxRepositoryItem });
		barManager.StatusBar = statusBar;
		toolBar.BarName = StringLookup.GetString(-1399664020);
		toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
		toolBar.DockCol = 0;
		toolBar.DockRow = 0;
		toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
		toolBar.FloatLocation = new System.Drawing.Point(49, 167);
		toolBar.FloatSize = new System.Drawing.Size(46, 24);
		toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[3]
		{
			new DevExpress.XtraBars.LinkPersistInfo(refreshItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(exportItem),
			new DevExpress.XtraBars.LinkPersistInfo(settingsItem, true)
		});
		toolBar.OptionsBar.AllowQuickCustomization = false;
		toolBar.OptionsBar.DisableClose = true;
		toolBar.OptionsBar.DisableCustomization = true;
		toolBar.OptionsBar.DrawDragBorder = false;
		toolBar.OptionsBar.UseWholeRow = true;
		toolBar.Text = StringLookup.GetString(-1399664020);
		refreshItem.Caption = StringLookup.GetString(-1399663685);
		refreshItem.Id = 7;
		refreshItem.ImageOptions.ImageIndex = 0;
		refreshItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
		refreshItem.Name = StringLookup.GetString(-1399663671);
		refreshItem.ShortcutKeyDisplayString = StringLookup.GetString(-1399667709);
		exportItem.Caption = StringLookup.GetString(-1399667245);
		exportItem.Hint = StringLookup.GetString(-1399667225);
		exportItem.Id = 9;
		exportItem.ImageOptions.ImageIndex = 1;
		exportItem.Name = StringLookup.GetString(-1399667203);
		settingsItem.Caption = StringLookup.GetString(-1399740344);
		settingsItem.Id = 15;
		settingsItem.ImageOptions.ImageIndex = 2;
		settingsItem.Name = StringLookup.GetString(-1399740314);
		statusBar.BarName = StringLookup.GetString(-1399667444);
		statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
		statusBar.DockCol = 0;
		statusBar.DockRow = 0;
		statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
		statusBar.FloatLocation = new System.Drawing.Point(70, 651);
		statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[2]
		{
			new DevExpress.XtraBars.LinkPersistInfo(elapsedItem),
			new DevExpress.XtraBars.LinkPersistInfo(springItem)
		});
		statusBar.OptionsBar.AllowQuickCustomization = false;
		statusBar.OptionsBar.DisableClose = true;
		statusBar.OptionsBar.DisableCustomization = true;
		statusBar.OptionsBar.DrawDragBorder = false;
		statusBar.OptionsBar.UseWholeRow = true;
		statusBar.Text = StringLookup.GetString(-1399667428);
		elapsedItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
		elapsedItem.Caption = StringLookup.GetString(-1399667411);
		elapsedItem.Id = 8;
		elapsedItem.Name = StringLookup.GetString(-1399667386);
		elapsedItem.Size = new System.Drawing.Size(200, 0);
		elapsedItem.Width = 200;
		springItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
		springItem.Id = 16;
		springItem.Name = StringLookup.GetString(-1399703038);
		springItem.Size = new System.Drawing.Size(32, 0);
		springItem.Width = 32;
		barDockControlTop.CausesValidation = false;
		barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		barDockControlTop.Location = new System.Drawing.Point(0, 0);
		barDockControlTop.Manager = barManager;
		barDockControlTop.Size = new System.Drawing.Size(694, 30);
		barDockControlBottom.CausesValidation = false;
		barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		barDockControlBottom.Location = new System.Drawing.Point(0, 472);
		barDockControlBottom.Manager = barManager;
		barDockControlBottom.Size = new System.Drawing.Size(694, 31);
		barDockControlLeft.CausesValidation = false;
		barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		barDockControlLeft.Location = new System.Drawing.Point(0, 30);
		barDockControlLeft.Manager = barManager;
		barDockControlLeft.Size = new System.Drawing.Size(0, 442);
		barDockControlRight.CausesValidation = false;
		barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		barDockControlRight.Location = new System.Drawing.Point(694, 30);
		barDockControlRight.Manager = barManager;
		barDockControlRight.Size = new System.Drawing.Size(0, 442);
		imageList.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
		imageList.Images.SetKeyName(0, StringLookup.GetString(-1399663843));
		imageList.Images.SetKeyName(1, StringLookup.GetString(-1399660480));
		imageList.Images.SetKeyName(2, StringLookup.GetString(-1399740291));
		imageList.Images.SetKeyName(3, StringLookup.GetString(-1399701949));
		imageList.Images.SetKeyName(4, StringLookup.GetString(-1399668147));
		extraItem.Caption = StringLookup.GetString(-1399740021);
		extraItem.Id = 17;
		extraItem.ImageOptions.ImageIndex = 4;
		extraItem.Name = StringLookup.GetString(-1399702995);
		checkEditRepositoryItem.AutoHeight = false;
		checkEditRepositoryItem.Name = StringLookup.GetString(-1399663795);
		comboBoxRepositoryItem.AutoHeight = false;
		comboBoxRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		comboBoxRepositoryItem.ImmediatePopup = true;
		comboBoxRepositoryItem.Name = StringLookup.GetString(-1399663764);
		comboBoxRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.Controls.Add(mainPanel);
		base.Controls.Add(barDockControlLeft);
		base.Controls.Add(barDockControlRight);
		base.Controls.Add(barDockControlBottom);
		base.Controls.Add(barDockControlTop);
		Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		Name = StringLookup.GetString(-1399739994);
		base.Size = new System.Drawing.Size(694, 503);
		((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
		mainPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)bottomPanel).EndInit();
		bottomPanel.ResumeLayout(false);
		bottomPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)logPanel).EndInit();
		((System.ComponentModel.ISupportInitialize)barManager).EndInit();
		((System.ComponentModel.ISupportInitialize)imageList).EndInit();
		((System.ComponentModel.ISupportInitialize)checkEditRepositoryItem).EndInit();
		((System.ComponentModel.ISupportInitialize)comboBoxRepositoryItem).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	private delegate void LogLineDelegate(string text);

	private delegate void LogLineCallback(string text);
}
