/*
 * A DevExpress-based WinForms control that shows a toolbar above a vertical split: settings tabs
 * on top and an output area below that can collapse. The second constructor wraps each input
 * control in an adapter or binder from the given context, and the public getters hand those
 * objects out so callers read and drive the controls through them. RunScript and FailScript are
 * the output path. Both clear the output panel, write the given text and expand the collapsed
 * output area. RunScript also reveals and selects the tab that holds the supplied viewer, while
 * FailScript hides that tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

internal sealed class CacheSettingsView : ManagedUserControl, IScriptRunner, IWidget
{
	/// <summary>
	/// Each adapter and binder field is assigned only by the second constructor, so with the
	/// parameterless one these fields and the getters that return them stay null.
	/// </summary>
	private IColumnView refreshButtonView;

	private IColumnView toolButton1View;

	private IColumnView toolButton2View;

	private IFieldList modeField;

	private CheckBinding enabledBinding;

	private SpinBinding limitBinding;

	private IFieldList typeField;

	private TextBinding firstTextBinding;

	private TextBinding secondTextBinding;

	private readonly IPageSet scriptPages1;

	private readonly IPageSet scriptPages2;

	private readonly IPageSet scriptPages3;

	private readonly IPageSet fieldPages1;

	private readonly IPageSet fieldPages2;

	private readonly IPageSet fieldPages3;

	/// <summary>
	/// The caller's viewer, reparented into the result tab, where it fills the page.
	/// </summary>
	private readonly BsonViewerForm bsonViewer;

	private IContainer components;

	private PanelControl mainPanel;

	private BarManager barManager;

	private Bar toolBar;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private PopupMenu popupMenu;

	private DevExpress.Utils.ImageCollection imageCollection;

	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;

	private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;

	private XtraTabControl settingsTabControl;

	private XtraTabPage scriptTab1;

	private XtraTabPage scriptTab2;

	private XtraTabPage scriptTab3;

	private XtraTabPage generalTab;

	private BarButtonItem refreshButton;

	private BarButtonItem toolButton1;

	private BarButtonItem toolButton2;

	private SplitContainerControl splitContainer;

	private XtraTabControl outputTabControl;

	private XtraTabPage resultTab;

	private XtraTabPage outputTab;

	private CodeEditorControl scriptEditor1;

	private CodeEditorControl scriptEditor2;

	private CodeEditorControl scriptEditor3;

	private XtraTabPage optionsTab;

	private LabelControl fieldLabel1;

	private ComboBoxEdit modeCombo;

	private TableLayoutPanel settingsTable;

	private LabelControl modeLabel;

	private CodeEditorControl fieldEditor1;

	private LabelControl fieldLabel2;

	private CodeEditorControl fieldEditor2;

	private LabelControl fieldLabel3;

	private CodeEditorControl fieldEditor3;

	private CheckEdit enabledCheck;

	private SpinEdit limitSpin;

	private TextEdit secondTextEdit;

	private LabelControl secondTextLabel;

	private TextEdit firstTextEdit;

	private LabelControl firstTextLabel;

	private LabelControl typeLabel;

	private ComboBoxEdit typeCombo;

	private OutputEditorPanel outputPanel;

	/// <summary>
	/// Builds the controls only: no adapters, no binders and no viewer are created.
	/// </summary>
	public CacheSettingsView()
	{
		InitializeComponent();
	}

	public CacheSettingsView(DialogContext context, BsonViewerForm viewer)
	{
		// Checked before InitializeComponent, so a null viewer throws before any control is built.
		// The context is not checked, so a null context fails at the first adapter call, after the
		// controls exist.
		if (viewer == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399748303));
		}
		bsonViewer = viewer;
		InitializeComponent();
		// The adapters wrap controls that InitializeComponent creates, so these calls must come
		// after it.
		SetRefreshButtonView(context.CreateBarItemAdapter(refreshButton));
		SetToolButton1View(context.CreateBarItemAdapter(toolButton1));
		SetToolButton2View(context.CreateBarItemAdapter(toolButton2));
		SetModeField(context.CreateComboAdapter(modeCombo, null));
		SetEnabledBinding(context.CreateCheckAdapter(enabledCheck, null));
		SetLimitBinding(context.CreateSpinAdapter(limitSpin, null));
		SetTypeField(context.CreateComboAdapter(typeCombo, null));
		SetFirstTextBinding(context.CreateTextAdapter(firstTextEdit, null));
		SetSecondTextBinding(context.CreateTextAdapter(secondTextEdit, null));
		scriptPages1 = new StringListBinder(scriptEditor1, null);
		scriptPages2 = new StringListBinder(scriptEditor2, null);
		scriptPages3 = new StringListBinder(scriptEditor3, null);
		fieldPages1 = new StringListBinder(fieldEditor1, null);
		fieldPages2 = new StringListBinder(fieldEditor2, null);
		fieldPages3 = new StringListBinder(fieldEditor3, null);
		// The output area starts hidden, and the empty result tab stays invisible until RunScript
		// shows it.
		splitContainer.Collapsed = true;
		outputTabControl.SelectedTabPage = outputTab;
		resultTab.PageVisible = false;
		bsonViewer.Parent = resultTab;
		bsonViewer.Dock = DockStyle.Fill;
		bsonViewer.SetValueColumnWidth(170);
	}

	public void ApplySettings()
	{
	}

	public void EndScript()
	{
	}

	/// <summary>
	/// The text goes to the output panel on the output tab, but the result tab holding the viewer
	/// is the one brought forward.
	/// </summary>
	public void RunScript(string text)
	{
		outputPanel.GetEditor().Clear();
		outputPanel.AppendText(text);
		resultTab.PageVisible = true;
		outputTabControl.SelectedTabPage = resultTab;
		ExpandOutput();
	}

	/// <summary>
	/// The result tab is hidden again, so a failure never leaves an earlier result on show.
	/// </summary>
	public void FailScript(string text)
	{
		outputPanel.GetEditor().Clear();
		outputPanel.AppendPrimaryText(text);
		resultTab.PageVisible = false;
		outputTabControl.SelectedTabPage = outputTab;
		ExpandOutput();
	}

	protected override Image GetIcon()
	{
		return ImageResources7.LoadBitmap20();
	}

	/// <summary>
	/// Each getter here returns the object the second constructor made for one control; this one
	/// returns the refresh button's adapter.
	/// </summary>
	public IColumnView GetScriptCount()
	{
		return refreshButtonView;
	}

	private void SetRefreshButtonView(IColumnView value)
	{
		refreshButtonView = value;
	}

	public IColumnView GetScriptRows()
	{
		return toolButton1View;
	}

	private void SetToolButton1View(IColumnView value)
	{
		toolButton1View = value;
	}

	public IColumnView GetScriptState()
	{
		return toolButton2View;
	}

	private void SetToolButton2View(IColumnView value)
	{
		toolButton2View = value;
	}

	public IFieldList GetScriptMode()
	{
		return modeField;
	}

	private void SetModeField(IFieldList value)
	{
		modeField = value;
	}

	public CheckBinding GetScriptPhase()
	{
		return enabledBinding;
	}

	private void SetEnabledBinding(CheckBinding value)
	{
		enabledBinding = value;
	}

	public SpinBinding GetScriptKind()
	{
		return limitBinding;
	}

	private void SetLimitBinding(SpinBinding value)
	{
		limitBinding = value;
	}

	public IFieldList GetScriptValue()
	{
		return typeField;
	}

	private void SetTypeField(IFieldList value)
	{
		typeField = value;
	}

	public TextBinding GetScriptBlock()
	{
		return firstTextBinding;
	}

	private void SetFirstTextBinding(TextBinding value)
	{
		firstTextBinding = value;
	}

	public TextBinding GetScriptBounds()
	{
		return secondTextBinding;
	}

	private void SetSecondTextBinding(TextBinding value)
	{
		secondTextBinding = value;
	}

	public IPageSet GetScriptCodeA()
	{
		return scriptPages1;
	}

	public IPageSet GetScriptCodeB()
	{
		return scriptPages2;
	}

	public IPageSet GetScriptCodeC()
	{
		return scriptPages3;
	}

	public IPageSet GetScriptCodeD()
	{
		return fieldPages1;
	}

	public IPageSet GetScriptCodeE()
	{
		return fieldPages2;
	}

	public IPageSet GetScriptCodeF()
	{
		return fieldPages3;
	}

	/// <summary>
	/// Returns the constructor's viewer, which is null after the parameterless constructor.
	/// </summary>
	public IDocumentEditor4 GetScriptContext()
	{
		return bsonViewer;
	}

	/// <summary>
	/// Only clears the collapsed flag, so calling this when the area is already open has no effect.
	/// </summary>
	private void ExpandOutput()
	{
		if (splitContainer.Collapsed)
		{
			splitContainer.Collapsed = false;
		}
	}

	/// <summary>
	/// Seven managers: the control's own toolbar manager, then the three field editors' managers,
	/// then the three script editors' managers.
	/// </summary>
	protected override BarManager[] GetBarManagers()
	{
		return new BarManager[7] { barManager, fieldEditor1.GetBarManager(), fieldEditor2.GetBarManager(), fieldEditor3.GetBarManager(), scriptEditor1.GetBarManager(), scriptEditor2.GetBarManager(), scriptEditor3.GetBarManager() };
	}

	/// <summary>
	/// The components container owns the bar manager, image collection and popup menu, so disposing
	/// it releases all three.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out a vertical split whose lower panel is fixed, collapsible and set at 230 pixels. The
	/// limit spinner defaults to 1000, steps by 10 and holds integers from 1 to 1,000,000. Layout
	/// stays suspended until every control is configured.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CacheSettingsView));
		mainPanel = new PanelControl();
		splitContainer = new SplitContainerControl();
		settingsTabControl = new XtraTabControl();
		generalTab = new XtraTabPage();
		settingsTable = new TableLayoutPanel();
		fieldLabel1 = new LabelControl();
		modeLabel = new LabelControl();
		modeCombo = new ComboBoxEdit();
		barManager = new BarManager(components);
		toolBar = new Bar();
		refreshButton = new BarButtonItem();
		toolButton1 = new BarButtonItem();
		toolButton2 = new BarButtonItem();
		barDockControlTop = new BarDockControl();
		barDockControlBottom = new BarDockControl();
		barDockControlLeft = new BarDockControl();
		barDockControlRight = new BarDockControl();
		imageCollection = new DevExpress.Utils.ImageCollection(components);
		repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		fieldEditor1 = new CodeEditorControl();
		fieldLabel2 = new LabelControl();
		fieldEditor2 = new CodeEditorControl();
		fieldLabel3 = new LabelControl();
		fieldEditor3 = new CodeEditorControl();
		enabledCheck = new CheckEdit();
		limitSpin = new SpinEdit();
		scriptTab1 = new XtraTabPage();
		scriptEditor1 = new CodeEditorControl();
		scriptTab2 = new XtraTabPage();
		scriptEditor2 = new CodeEditorControl();
		scriptTab3 = new XtraTabPage();
		scriptEditor3 = new CodeEditorControl();
		optionsTab = new XtraTabPage();
		secondTextEdit = new TextEdit();
		secondTextLabel = new LabelControl();
		firstTextEdit = new TextEdit();
		firstTextLabel = new LabelControl();
		typeLabel = new LabelControl();
		typeCombo = new ComboBoxEdit();
		outputTabControl = new XtraTabControl();
		resultTab = new XtraTabPage();
		outputTab = new XtraTabPage();
		outputPanel = new OutputEditorPanel();
		popupMenu = new PopupMenu(components);
		((ISupportInitialize)mainPanel).BeginInit();
		((Control)mainPanel).SuspendLayout();
		((ISupportInitialize)splitContainer).BeginInit();
		((ISupportInitialize)splitContainer.Panel1).BeginInit();
		((Control)splitContainer.Panel1).SuspendLayout();
		((ISupportInitialize)splitContainer.Panel2).BeginInit();
		((Control)splitContainer.Panel2).SuspendLayout();
		((Control)splitContainer).SuspendLayout();
		((ISupportInitialize)settingsTabControl).BeginInit();
		((Control)settingsTabControl).SuspendLayout();
		((Control)generalTab).SuspendLayout();
		((Control)settingsTable).SuspendLayout();
		((ISupportInitialize)modeCombo.Properties).BeginInit();
		((ISupportInitialize)barManager).BeginInit();
		((ISupportInitialize)imageCollection).BeginInit();
		((ISupportInitialize)repositoryItemCheckEdit).BeginInit();
		((ISupportInitialize)repositoryItemComboBox).BeginInit();
		((ISupportInitialize)enabledCheck.Properties).BeginInit();
		((ISupportInitialize)limitSpin.Properties).BeginInit();
		((Control)scriptTab1).SuspendLayout();
		((Control)scriptTab2).SuspendLayout();
		((Control)scriptTab3).SuspendLayout();
		((Control)optionsTab).SuspendLayout();
		((ISupportInitialize)secondTextEdit.Properties).BeginInit();
		((ISupportInitialize)firstTextEdit.Properties).BeginInit();
		((ISupportInitialize)typeCombo.Properties).BeginInit();
		((ISupportInitialize)outputTabControl).BeginInit();
		((Control)outputTabControl).SuspendLayout();
		((Control)outputTab).SuspendLayout();
		((ISupportInitialize)popupMenu).BeginInit();
		SuspendLayout();
		mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		((Control)mainPanel).Controls.Add(splitContainer);
		((Control)mainPanel).Dock = DockStyle.Fill;
		((Control)mainPanel).Location = new System.Drawing.Point(0, 24);
		((Control)mainPanel).Name = StringLookup.GetString(-1399671170);
		((Control)mainPanel).Size = new System.Drawing.Size(830, 518);
		((Control)mainPanel).TabIndex = 0;
		splitContainer.CollapsePanel = SplitCollapsePanel.Panel2;
		((Control)splitContainer).Dock = DockStyle.Fill;
		splitContainer.FixedPanel = SplitFixedPanel.Panel2;
		splitContainer.Horizontal = false;
		((Control)splitContainer).Location = new System.Drawing.Point(0, 0);
		((Control)splitContainer).Name = StringLookup.GetString(-1399748284);
		((Control)splitContainer.Panel1).Controls.Add(settingsTabControl);
		splitContainer.Panel1.MinSize = 200;
		((Control)splitContainer.Panel1).Text = StringLookup.GetString(-1399664263);
		((Control)splitContainer.Panel2).Controls.Add(outputTabControl);
		((Control)splitContainer.Panel2).Text = StringLookup.GetString(-1399662962);
		((Control)splitContainer).Size = new System.Drawing.Size(830, 518);
		splitContainer.SplitterPosition = 230;
		((Control)splitContainer).TabIndex = 1;
		((Control)settingsTabControl).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		settingsTabControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		settingsTabControl.Appearance.Options.UseFont = true;
		settingsTabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		settingsTabControl.AppearancePage.Header.Options.UseFont = true;
		((Control)settingsTabControl).Location = new System.Drawing.Point(0, 0);
		((Control)settingsTabControl).Name = StringLookup.GetString(-1399657045);
		settingsTabControl.PaintStyleName = StringLookup.GetString(-1399667583);
		settingsTabControl.SelectedTabPage = generalTab;
		((Control)settingsTabControl).Size = new System.Drawing.Size(830, 288);
		((Control)settingsTabControl).TabIndex = 0;
		settingsTabControl.TabPages.AddRange(new XtraTabPage[5] { generalTab, scriptTab1, scriptTab2, scriptTab3, optionsTab });
		((Control)generalTab).Controls.Add(settingsTable);
		((Control)generalTab).Name = StringLookup.GetString(-1399748279);
		generalTab.Size = new System.Drawing.Size(822, 257);
		((Control)generalTab).Text = StringLookup.GetString(-1399748257);
		((Control)settingsTable).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		settingsTable.ColumnCount = 2;
		settingsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
		settingsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		settingsTable.Controls.Add(fieldLabel1, 0, 1);
		settingsTable.Controls.Add(modeLabel, 0, 0);
		settingsTable.Controls.Add(modeCombo, 1, 0);
		settingsTable.Controls.Add(fieldEditor1, 1, 1);
		settingsTable.Controls.Add(fieldLabel2, 0, 2);
		settingsTable.Controls.Add(fieldEditor2, 1, 2);
		settingsTable.Controls.Add(fieldLabel3, 0, 3);
		settingsTable.Controls.Add(fieldEditor3, 1, 3);
		settingsTable.Controls.Add(enabledCheck, 0, 4);
		settingsTable.Controls.Add(limitSpin, 1, 4);
		((Control)settingsTable).Location = new System.Drawing.Point(15, 15);
		((Control)settingsTable).Name = StringLookup.GetString(-1399748253);
		settingsTable.RowCount = 5;
		settingsTable.RowStyles.Add(new RowStyle());
		settingsTable.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
		settingsTable.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
		settingsTable.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33332f));
		settingsTable.RowStyles.Add(new RowStyle());
		((Control)settingsTable).Size = new System.Drawing.Size(791, 234);
		((Control)settingsTable).TabIndex = 5;
		((AppearanceObject)fieldLabel1.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((AppearanceOptions)fieldLabel1.Appearance.Options).UseFont = true;
		((Control)fieldLabel1).Location = new System.Drawing.Point(0, 35);
		((Control)fieldLabel1).Margin = new Padding(0, 0, 0, 5);
		((Control)fieldLabel1).Name = StringLookup.GetString(-1399744216);
		((Control)fieldLabel1).Size = new System.Drawing.Size(34, 16);
		((Control)fieldLabel1).TabIndex = 2;
		((Control)fieldLabel1).Text = StringLookup.GetString(-1399708281);
		((AppearanceObject)modeLabel.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((AppearanceOptions)modeLabel.Appearance.Options).UseFont = true;
		((LabelControl)modeLabel).AutoSizeMode = LabelAutoSizeMode.None;
		((Control)modeLabel).Dock = DockStyle.Top;
		((Control)modeLabel).Location = new System.Drawing.Point(0, 0);
		((Control)modeLabel).Margin = new Padding(0, 0, 0, 5);
		((Control)modeLabel).Name = StringLookup.GetString(-1399748239);
		((Control)modeLabel).Size = new System.Drawing.Size(100, 20);
		((Control)modeLabel).TabIndex = 1;
		((Control)modeLabel).Text = StringLookup.GetString(-1399678378);
		((Control)modeCombo).Location = new System.Drawing.Point(100, 0);
		((Control)modeCombo).Margin = new Padding(0, 0, 0, 10);
		modeCombo.MenuManager = barManager;
		((Control)modeCombo).Name = StringLookup.GetString(-1399746932);
		((DevExpress.XtraEditors.Repository.RepositoryItem)modeCombo.Properties).Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItem)modeCombo.Properties).Appearance.Options.UseFont = true;
		((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)modeCombo.Properties).AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)modeCombo.Properties).AppearanceDropDown.Options.UseFont = true;
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)modeCombo.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		modeCombo.Properties.DropDownRows = 15;
		((DevExpress.XtraEditors.Repository.RepositoryItemPopupBaseAutoSearchEdit)modeCombo.Properties).PopupSizeable = true;
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)modeCombo.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		((Control)modeCombo).Size = new System.Drawing.Size(264, 22);
		((Control)modeCombo).TabIndex = 1;
		barManager.AllowCustomization = false;
		barManager.AllowQuickCustomization = false;
		barManager.Bars.AddRange(new Bar[1] { toolBar });
		barManager.DockControls.Add(barDockControlTop);
		barManager.DockControls.Add(barDockControlBottom);
		barManager.DockControls.Add(barDockControlLeft);
		barManager.DockControls.Add(barDockControlRight);
		barManager.Form = this;
		barManager.Images = imageCollection;
		barManager.Items.AddRange(new BarItem[3] { refreshButton, toolButton1, toolButton2 });
		barManager.MaxItemId = 10;
		((DevExpress.XtraEditors.Container.ComponentEditorContainer)barManager).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[2] { repositoryItemCheckEdit, repositoryItemComboBox });
		toolBar.BarAppearance.Normal.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		toolBar.BarAppearance.Normal.Options.UseFont = true;
		toolBar.BarName = StringLookup.GetString(-1399664020);
		toolBar.CanDockStyle = BarCanDockStyle.Top;
		toolBar.DockCol = 0;
		toolBar.DockRow = 0;
		toolBar.DockStyle = BarDockStyle.Top;
		toolBar.FloatLocation = new System.Drawing.Point(49, 167);
		toolBar.FloatSize = new System.Drawing.Size(46, 24);
		toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[3]
		{
			new LinkPersistInfo(refreshButton),
			new LinkPersistInfo(toolButton1, true),
			new LinkPersistInfo(toolButton2)
		});
		toolBar.OptionsBar.AllowQuickCustomization = false;
		toolBar.OptionsBar.DisableClose = true;
		toolBar.OptionsBar.DisableCustomization = true;
		toolBar.OptionsBar.DrawDragBorder = false;
		toolBar.OptionsBar.UseWholeRow = true;
		toolBar.Text = StringLookup.GetString(-1399664020);
		refreshButton.Caption = StringLookup.GetString(-1399663685);
		refreshButton.Hint = StringLookup.GetString(-1399663685);
		refreshButton.Id = 7;
		((DevExpress.Utils.ImageCollectionImageOptions)refreshButton.ImageOptions).ImageIndex = 0;
		refreshButton.ItemShortcut = new BarShortcut(Keys.F5);
		refreshButton.Name = StringLookup.GetString(-1399663671);
		refreshButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
		toolButton1.Caption = StringLookup.GetString(-1399746913);
		toolButton1.Hint = StringLookup.GetString(-1399746910);
		toolButton1.Id = 8;
		((DevExpress.Utils.ImageCollectionImageOptions)toolButton1.ImageOptions).ImageIndex = 2;
		toolButton1.Name = StringLookup.GetString(-1399746860);
		toolButton2.Caption = StringLookup.GetString(-1399746855);
		toolButton2.Hint = StringLookup.GetString(-1399746836);
		toolButton2.Id = 9;
		((DevExpress.Utils.ImageCollectionImageOptions)toolButton2.ImageOptions).ImageIndex = 1;
		toolButton2.Name = StringLookup.GetString(-1399747052);
		((Control)barDockControlTop).CausesValidation = false;
		barDockControlTop.Dock = DockStyle.Top;
		barDockControlTop.Location = new System.Drawing.Point(0, 0);
		((DevExpress.XtraBars.Controls.CustomControl)barDockControlTop).Manager = barManager;
		barDockControlTop.Size = new System.Drawing.Size(830, 24);
		((Control)barDockControlBottom).CausesValidation = false;
		barDockControlBottom.Dock = DockStyle.Bottom;
		barDockControlBottom.Location = new System.Drawing.Point(0, 542);
		((DevExpress.XtraBars.Controls.CustomControl)barDockControlBottom).Manager = barManager;
		barDockControlBottom.Size = new System.Drawing.Size(830, 0);
		((Control)barDockControlLeft).CausesValidation = false;
		barDockControlLeft.Dock = DockStyle.Left;
		barDockControlLeft.Location = new System.Drawing.Point(0, 24);
		((DevExpress.XtraBars.Controls.CustomControl)barDockControlLeft).Manager = barManager;
		barDockControlLeft.Size = new System.Drawing.Size(0, 518);
		((Control)barDockControlRight).CausesValidation = false;
		barDockControlRight.Dock = DockStyle.Right;
		barDockControlRight.Location = new System.Drawing.Point(830, 24);
		((DevExpress.XtraBars.Controls.CustomControl)barDockControlRight).Manager = barManager;
		barDockControlRight.Size = new System.Drawing.Size(0, 518);
		imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
		imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399663843));
		imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399701603));
		imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399701631));
		((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemCheckEdit).AutoHeight = false;
		((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemCheckEdit).Name = StringLookup.GetString(-1399663795);
		((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox).AutoHeight = false;
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemPopupBaseAutoSearchEdit)repositoryItemComboBox).ImmediatePopup = true;
		((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItemComboBox).Name = StringLookup.GetString(-1399663764);
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)repositoryItemComboBox).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		((Control)fieldEditor1).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((Control)fieldEditor1).Dock = DockStyle.Fill;
		((Control)fieldEditor1).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		fieldEditor1.SetAutocompleteSource(null);
		((Control)fieldEditor1).Location = new System.Drawing.Point(100, 35);
		((Control)fieldEditor1).Margin = new Padding(0, 0, 0, 10);
		((Control)fieldEditor1).Name = StringLookup.GetString(-1399747047);
		fieldEditor1.SetReadOnly(false);
		fieldEditor1.SetText(string.Empty);
		((Control)fieldEditor1).Size = new System.Drawing.Size(691, 44);
		((Control)fieldEditor1).TabIndex = 3;
		((AppearanceObject)fieldLabel2.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((AppearanceOptions)fieldLabel2.Appearance.Options).UseFont = true;
		((Control)fieldLabel2).Location = new System.Drawing.Point(0, 89);
		((Control)fieldLabel2).Margin = new Padding(0, 0, 0, 5);
		((Control)fieldLabel2).Name = StringLookup.GetString(-1399747025);
		((Control)fieldLabel2).Size = new System.Drawing.Size(35, 16);
		((Control)fieldLabel2).TabIndex = 4;
		((Control)fieldLabel2).Text = StringLookup.GetString(-1399811530);
		((Control)fieldEditor2).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((Control)fieldEditor2).Dock = DockStyle.Fill;
		((Control)fieldEditor2).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		fieldEditor2.SetAutocompleteSource(null);
		((Control)fieldEditor2).Location = new System.Drawing.Point(100, 89);
		((Control)fieldEditor2).Margin = new Padding(0, 0, 0, 10);
		((Control)fieldEditor2).Name = StringLookup.GetString(-1399747011);
		fieldEditor2.SetReadOnly(false);
		fieldEditor2.SetText(string.Empty);
		((Control)fieldEditor2).Size = new System.Drawing.Size(691, 44);
		((Control)fieldEditor2).TabIndex = 5;
		((AppearanceObject)fieldLabel3.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((AppearanceOptions)fieldLabel3.Appearance.Options).UseFont = true;
		((Control)fieldLabel3).Location = new System.Drawing.Point(0, 143);
		((Control)fieldLabel3).Margin = new Padding(0, 0, 0, 5);
		((Control)fieldLabel3).Name = StringLookup.GetString(-1399747005);
		((Control)fieldLabel3).Size = new System.Drawing.Size(24, 16);
		((Control)fieldLabel3).TabIndex = 6;
		((Control)fieldLabel3).Text = StringLookup.GetString(-1399746992);
		((Control)fieldEditor3).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((Control)fieldEditor3).Dock = DockStyle.Fill;
		((Control)fieldEditor3).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		fieldEditor3.SetAutocompleteSource(null);
		((Control)fieldEditor3).Location = new System.Drawing.Point(100, 143);
		((Control)fieldEditor3).Margin = new Padding(0, 0, 0, 10);
		((Control)fieldEditor3).Name = StringLookup.GetString(-1399746981);
		fieldEditor3.SetReadOnly(false);
		fieldEditor3.SetText(string.Empty);
		((Control)fieldEditor3).Size = new System.Drawing.Size(691, 44);
		((Control)fieldEditor3).TabIndex = 7;
		((Control)enabledCheck).Location = new System.Drawing.Point(0, 197);
		((Control)enabledCheck).Margin = new Padding(0);
		enabledCheck.MenuManager = barManager;
		((Control)enabledCheck).Name = StringLookup.GetString(-1399746968);
		((DevExpress.XtraEditors.Repository.RepositoryItem)enabledCheck.Properties).Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItem)enabledCheck.Properties).Appearance.Options.UseFont = true;
		((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)enabledCheck.Properties).Caption = StringLookup.GetString(-1399708257);
		((Control)enabledCheck).Size = new System.Drawing.Size(94, 20);
		((Control)enabledCheck).TabIndex = 8;
		((BaseEdit)limitSpin).EditValue = new decimal(new int[4] { 1000, 0, 0, 0 });
		((Control)limitSpin).Location = new System.Drawing.Point(100, 197);
		((Control)limitSpin).Margin = new Padding(0, 0, 0, 10);
		limitSpin.MenuManager = barManager;
		((Control)limitSpin).Name = StringLookup.GetString(-1399744139);
		((DevExpress.XtraEditors.Repository.RepositoryItem)limitSpin.Properties).Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItem)limitSpin.Properties).Appearance.Options.UseFont = true;
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)limitSpin.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		limitSpin.Properties.Increment = new decimal(new int[4] { 10, 0, 0, 0 });
		limitSpin.Properties.IsFloatValue = false;
		((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)limitSpin.Properties).Mask.EditMask = StringLookup.GetString(-1399663170);
		limitSpin.Properties.MaxValue = new decimal(new int[4] { 1000000, 0, 0, 0 });
		limitSpin.Properties.MinValue = new decimal(new int[4] { 1, 0, 0, 0 });
		((Control)limitSpin).Size = new System.Drawing.Size(137, 22);
		((Control)limitSpin).TabIndex = 9;
		((Control)scriptTab1).Controls.Add(scriptEditor1);
		((Control)scriptTab1).Name = StringLookup.GetString(-1399746951);
		scriptTab1.Size = new System.Drawing.Size(822, 255);
		((Control)scriptTab1).Text = StringLookup.GetString(-1399746675);
		((Control)scriptEditor1).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((Control)scriptEditor1).Dock = DockStyle.Fill;
		((Control)scriptEditor1).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		scriptEditor1.SetAutocompleteSource(null);
		((Control)scriptEditor1).Location = new System.Drawing.Point(0, 0);
		((Control)scriptEditor1).Margin = new Padding(4);
		((Control)scriptEditor1).Name = StringLookup.GetString(-1399746664);
		scriptEditor1.SetReadOnly(false);
		scriptEditor1.SetText(string.Empty);
		((Control)scriptEditor1).Size = new System.Drawing.Size(822, 255);
		((Control)scriptEditor1).TabIndex = 0;
		((Control)scriptTab2).Controls.Add(scriptEditor2);
		((Control)scriptTab2).Name = StringLookup.GetString(-1399746644);
		scriptTab2.Size = new System.Drawing.Size(822, 255);
		((Control)scriptTab2).Text = StringLookup.GetString(-1399746637);
		((Control)scriptEditor2).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((Control)scriptEditor2).Dock = DockStyle.Fill;
		((Control)scriptEditor2).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		scriptEditor2.SetAutocompleteSource(null);
		((Control)scriptEditor2).Location = new System.Drawing.Point(0, 0);
		((Control)scriptEditor2).Margin = new Padding(4);
		((Control)scriptEditor2).Name = StringLookup.GetString(-1399746615);
		scriptEditor2.SetReadOnly(false);
		scriptEditor2.SetText(string.Empty);
		((Control)scriptEditor2).Size = new System.Drawing.Size(822, 255);
		((Control)scriptEditor2).TabIndex = 1;
		((Control)scriptTab3).Controls.Add(scriptEditor3);
		((Control)scriptTab3).Name = StringLookup.GetString(-1399746600);
		scriptTab3.Size = new System.Drawing.Size(822, 255);
		((Control)scriptTab3).Text = StringLookup.GetString(-1399746571);
		((Control)scriptEditor3).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((Control)scriptEditor3).Dock = DockStyle.Fill;
		((Control)scriptEditor3).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		scriptEditor3.SetAutocompleteSource(null);
		((Control)scriptEditor3).Location = new System.Drawing.Point(0, 0);
		((Control)scriptEditor3).Margin = new Padding(4);
		((Control)scriptEditor3).Name = StringLookup.GetString(-1399746807);
		scriptEditor3.SetReadOnly(false);
		scriptEditor3.SetText(string.Empty);
		((Control)scriptEditor3).Size = new System.Drawing.Size(822, 255);
		((Control)scriptEditor3).TabIndex = 2;
		((Control)optionsTab).Controls.Add(secondTextEdit);
		((Control)optionsTab).Controls.Add(secondTextLabel);
		((Control)optionsTab).Controls.Add(firstTextEdit);
		((Control)optionsTab).Controls.Add(firstTextLabel);
		((Control)optionsTab).Controls.Add(typeLabel);
		((Control)optionsTab).Controls.Add(typeCombo);
		((Control)optionsTab).Name = StringLookup.GetString(-1399746778);
		optionsTab.Size = new System.Drawing.Size(822, 255);
		((Control)optionsTab).Text = StringLookup.GetString(-1399740373);
		((Control)secondTextEdit).Location = new System.Drawing.Point(130, 72);
		secondTextEdit.MenuManager = barManager;
		((Control)secondTextEdit).Name = StringLookup.GetString(-1399746763);
		((DevExpress.XtraEditors.Repository.RepositoryItem)secondTextEdit.Properties).Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItem)secondTextEdit.Properties).Appearance.Options.UseFont = true;
		((Control)secondTextEdit).Size = new System.Drawing.Size(229, 22);
		((Control)secondTextEdit).TabIndex = 7;
		((AppearanceObject)secondTextLabel.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((AppearanceOptions)secondTextLabel.Appearance.Options).UseFont = true;
		((LabelControl)secondTextLabel).AutoSizeMode = LabelAutoSizeMode.None;
		((Control)secondTextLabel).Location = new System.Drawing.Point(12, 73);
		((Control)secondTextLabel).Margin = new Padding(0, 0, 0, 5);
		((Control)secondTextLabel).Name = StringLookup.GetString(-1399746750);
		((Control)secondTextLabel).Size = new System.Drawing.Size(100, 20);
		((Control)secondTextLabel).TabIndex = 6;
		((Control)secondTextLabel).Text = StringLookup.GetString(-1399746721);
		((Control)firstTextEdit).Location = new System.Drawing.Point(130, 43);
		firstTextEdit.MenuManager = barManager;
		((Control)firstTextEdit).Name = StringLookup.GetString(-1399746709);
		((DevExpress.XtraEditors.Repository.RepositoryItem)firstTextEdit.Properties).Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItem)firstTextEdit.Properties).Appearance.Options.UseFont = true;
		((Control)firstTextEdit).Size = new System.Drawing.Size(229, 22);
		((Control)firstTextEdit).TabIndex = 5;
		((AppearanceObject)firstTextLabel.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((AppearanceOptions)firstTextLabel.Appearance.Options).UseFont = true;
		((LabelControl)firstTextLabel).AutoSizeMode = LabelAutoSizeMode.None;
		((Control)firstTextLabel).Location = new System.Drawing.Point(12, 44);
		((Control)firstTextLabel).Margin = new Padding(0, 0, 0, 5);
		((Control)firstTextLabel).Name = StringLookup.GetString(-1399736525);
		((Control)firstTextLabel).Size = new System.Drawing.Size(100, 20);
		((Control)firstTextLabel).TabIndex = 4;
		((Control)firstTextLabel).Text = StringLookup.GetString(-1399736502);
		((AppearanceObject)typeLabel.Appearance).Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((AppearanceOptions)typeLabel.Appearance.Options).UseFont = true;
		((LabelControl)typeLabel).AutoSizeMode = LabelAutoSizeMode.None;
		((Control)typeLabel).Location = new System.Drawing.Point(12, 15);
		((Control)typeLabel).Margin = new Padding(0, 0, 0, 5);
		((Control)typeLabel).Name = StringLookup.GetString(-1399615924);
		((Control)typeLabel).Size = new System.Drawing.Size(100, 20);
		((Control)typeLabel).TabIndex = 3;
		((Control)typeLabel).Text = StringLookup.GetString(-1399740373);
		((Control)typeCombo).Location = new System.Drawing.Point(130, 14);
		((Control)typeCombo).Margin = new Padding(0, 0, 0, 10);
		typeCombo.MenuManager = barManager;
		((Control)typeCombo).Name = StringLookup.GetString(-1399747454);
		((DevExpress.XtraEditors.Repository.RepositoryItem)typeCombo.Properties).Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItem)typeCombo.Properties).Appearance.Options.UseFont = true;
		((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)typeCombo.Properties).AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)typeCombo.Properties).AppearanceDropDown.Options.UseFont = true;
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)typeCombo.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		typeCombo.Properties.DropDownRows = 15;
		typeCombo.Properties.Items.AddRange(new object[4]
		{
			StringLookup.GetString(-1399709199),
			StringLookup.GetString(-1399709434),
			StringLookup.GetString(-1399709420),
			StringLookup.GetString(-1399709416)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)typeCombo.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		((Control)typeCombo).Size = new System.Drawing.Size(229, 22);
		((Control)typeCombo).TabIndex = 2;
		outputTabControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		outputTabControl.Appearance.Options.UseFont = true;
		outputTabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		outputTabControl.AppearancePage.Header.Options.UseFont = true;
		((Control)outputTabControl).Dock = DockStyle.Fill;
		((Control)outputTabControl).Location = new System.Drawing.Point(0, 0);
		((Control)outputTabControl).Name = StringLookup.GetString(-1399615769);
		outputTabControl.PaintStyleName = StringLookup.GetString(-1399667583);
		outputTabControl.SelectedTabPage = resultTab;
		((Control)outputTabControl).Size = new System.Drawing.Size(830, 230);
		((Control)outputTabControl).TabIndex = 0;
		outputTabControl.TabPages.AddRange(new XtraTabPage[2] { resultTab, outputTab });
		((Control)resultTab).Name = StringLookup.GetString(-1399747439);
		resultTab.Size = new System.Drawing.Size(822, 199);
		((Control)resultTab).Text = StringLookup.GetString(-1399680813);
		((Control)outputTab).Controls.Add(outputPanel);
		((Control)outputTab).Name = StringLookup.GetString(-1399747418);
		outputTab.Size = new System.Drawing.Size(822, 199);
		((Control)outputTab).Text = StringLookup.GetString(-1399662825);
		((Control)outputPanel).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((Control)outputPanel).Dock = DockStyle.Fill;
		((Control)outputPanel).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		((Control)outputPanel).Location = new System.Drawing.Point(0, 0);
		((Control)outputPanel).Margin = new Padding(4);
		((Control)outputPanel).Name = StringLookup.GetString(-1399741935);
		outputPanel.SetReadOnly(true);
		((Control)outputPanel).Size = new System.Drawing.Size(822, 199);
		((Control)outputPanel).TabIndex = 0;
		((PopupMenuBase)popupMenu).Manager = barManager;
		((PopupMenuBase)popupMenu).Name = StringLookup.GetString(-1399664391);
		base.Controls.Add(mainPanel);
		base.Controls.Add(barDockControlLeft);
		base.Controls.Add(barDockControlRight);
		base.Controls.Add(barDockControlBottom);
		base.Controls.Add(barDockControlTop);
		((Control)this).Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		base.Name = StringLookup.GetString(-1399747414);
		base.Size = new System.Drawing.Size(830, 542);
		((ISupportInitialize)mainPanel).EndInit();
		((Control)mainPanel).ResumeLayout(false);
		((ISupportInitialize)splitContainer.Panel1).EndInit();
		((Control)splitContainer.Panel1).ResumeLayout(false);
		((ISupportInitialize)splitContainer.Panel2).EndInit();
		((Control)splitContainer.Panel2).ResumeLayout(false);
		((ISupportInitialize)splitContainer).EndInit();
		((Control)splitContainer).ResumeLayout(false);
		((ISupportInitialize)settingsTabControl).EndInit();
		((Control)settingsTabControl).ResumeLayout(false);
		((Control)generalTab).ResumeLayout(false);
		((Control)settingsTable).ResumeLayout(false);
		((Control)settingsTable).PerformLayout();
		((ISupportInitialize)modeCombo.Properties).EndInit();
		((ISupportInitialize)barManager).EndInit();
		((ISupportInitialize)imageCollection).EndInit();
		((ISupportInitialize)repositoryItemCheckEdit).EndInit();
		((ISupportInitialize)repositoryItemComboBox).EndInit();
		((ISupportInitialize)enabledCheck.Properties).EndInit();
		((ISupportInitialize)limitSpin.Properties).EndInit();
		((Control)scriptTab1).ResumeLayout(false);
		((Control)scriptTab2).ResumeLayout(false);
		((Control)scriptTab3).ResumeLayout(false);
		((Control)optionsTab).ResumeLayout(false);
		((ISupportInitialize)secondTextEdit.Properties).EndInit();
		((ISupportInitialize)firstTextEdit.Properties).EndInit();
		((ISupportInitialize)typeCombo.Properties).EndInit();
		((ISupportInitialize)outputTabControl).EndInit();
		((Control)outputTabControl).ResumeLayout(false);
		((Control)outputTab).ResumeLayout(false);
		((ISupportInitialize)popupMenu).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
