/*
 * Lays out a control with a top toolbar of two buttons, a header row holding a label and a
 * one-line text edit, and a code editor filling the rest. The context constructor wraps the
 * buttons, the text edit and the code editor in adapters that the getters expose. The
 * parameterless constructor leaves those adapters null.
 */
#nullable disable
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

internal sealed class ToolbarForm : ManagedUserControl, IPageStatistics, IWidget
{
  private IColumnView firstCount;
  private IColumnView secondCount;
  private TextBinding total;
  private IPageSet summary;
  private IContainer components;
  private PanelControl mainPanel;
  private BarManager barManager;
  private Bar toolBar;
  private BarDockControl barDockControlTop;
  private BarDockControl barDockControlBottom;
  private BarDockControl barDockControlLeft;
  private BarDockControl barDockControlRight;
  private DevExpress.Utils.ImageCollection imageCollection;
  private RepositoryItemComboBox repositoryItemComboBox;
  private RepositoryItemCheckEdit repositoryItemCheckEdit;
  private PanelControl editorPanel;
  private PanelControl headerPanel;
  private TextEdit valueEdit;
  private LabelControl valueLabel;
  private CodeEditorControl codeEditor;
  private BarButtonItem firstButton;
  private BarButtonItem secondButton;

  public ToolbarForm()
  {
    this.InitializeComponent();
  }

  /// <summary>
  /// The adapters wrap controls created by InitializeComponent, so that call must come first.
  /// </summary>
  public ToolbarForm(DialogContext context)
  {
    this.InitializeComponent();
    this.SetFirstCount(context.CreateBarItemAdapter(this.firstButton));
    this.SetSecondCount(context.CreateBarItemAdapter(this.secondButton));
    this.SetTotal(context.CreateTextAdapter(this.valueEdit, null));
    this.SetSummary(new StringListBinder(this.codeEditor, null));
  }

  protected override int HelpTopicId() => 350;

  public IColumnView GetFirstCount() => this.firstCount;

  private void SetFirstCount(IColumnView value) => this.firstCount = value;

  public IColumnView GetSecondCount() => this.secondCount;

  private void SetSecondCount(IColumnView value) => this.secondCount = value;

  public TextBinding GetTotal() => this.total;

  private void SetTotal(TextBinding value) => this.total = value;

  public IPageSet GetSummary() => this.summary;

  private void SetSummary(IPageSet value) => this.summary = value;

  protected override Image GetIcon() => ImageResources7.LoadBitmap14();

  /// <summary>
  /// Returns the form's own bar manager together with the code editor's, so both toolbars are
  /// handled.
  /// </summary>
  protected override BarManager[] GetBarManagers() => new BarManager[2]
  {
    this.barManager,
    this.codeEditor.GetBarManager()
  };

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// BeginInit and SuspendLayout run before any property is set, and EndInit and ResumeLayout run
  /// after, so layout is applied once. The main panel is added before the dock controls, and
  /// WinForms docks later-added controls first. The bars therefore take the edges and the filled
  /// panel takes what remains, starting below the 26-pixel top bar. The buttons' ImageIndex values
  /// 2 and 1 point into the three-image collection named here.
  /// </summary>
  private void InitializeComponent()
  {
    ComponentResourceManager resourceManager = new ComponentResourceManager(typeof (ToolbarForm));
    this.mainPanel = new PanelControl();
    this.editorPanel = new PanelControl();
    this.codeEditor = new CodeEditorControl();
    this.headerPanel = new PanelControl();
    this.valueEdit = new TextEdit();
    this.barManager = new BarManager();
    this.toolBar = new Bar();
    this.firstButton = new BarButtonItem();
    this.secondButton = new BarButtonItem();
    this.barDockControlTop = new BarDockControl();
    this.barDockControlBottom = new BarDockControl();
    this.barDockControlLeft = new BarDockControl();
    this.barDockControlRight = new BarDockControl();
    this.imageCollection = new DevExpress.Utils.ImageCollection();
    this.repositoryItemCheckEdit = new RepositoryItemCheckEdit();
    this.repositoryItemComboBox = new RepositoryItemComboBox();
    this.valueLabel = new LabelControl();
    ((ISupportInitialize) this.mainPanel).BeginInit();
    this.mainPanel.SuspendLayout();
    ((ISupportInitialize) this.editorPanel).BeginInit();
    this.editorPanel.SuspendLayout();
    ((ISupportInitialize) this.headerPanel).BeginInit();
    this.headerPanel.SuspendLayout();
    ((ISupportInitialize) this.valueEdit.Properties).BeginInit();
    ((ISupportInitialize) this.barManager).BeginInit();
    ((ISupportInitialize) this.imageCollection).BeginInit();
    ((ISupportInitialize) this.repositoryItemCheckEdit).BeginInit();
    ((ISupportInitialize) this.repositoryItemComboBox).BeginInit();
    this.SuspendLayout();
    this.mainPanel.BorderStyle = BorderStyles.NoBorder;
    this.mainPanel.Controls.Add((Control) this.editorPanel);
    this.mainPanel.Controls.Add((Control) this.headerPanel);
    this.mainPanel.Dock = DockStyle.Fill;
    this.mainPanel.Location = new Point(0, 26);
    this.mainPanel.Margin = new Padding(4);
    this.mainPanel.Name = StringLookup.GetString(-1399671170);
    this.mainPanel.Size = new Size(821, 368);
    this.mainPanel.TabIndex = 0;
    this.editorPanel.BorderStyle = BorderStyles.NoBorder;
    this.editorPanel.Controls.Add((Control) this.codeEditor);
    this.editorPanel.Dock = DockStyle.Fill;
    this.editorPanel.Location = new Point(0, 47);
    this.editorPanel.Margin = new Padding(4);
    this.editorPanel.Name = StringLookup.GetString(-1399743348);
    this.editorPanel.Size = new Size(821, 321);
    this.editorPanel.TabIndex = 2;
    this.codeEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.codeEditor.HighlightSyntax = true;
    this.codeEditor.Font = new Font(StringLookup.GetString(-1399670926), 10f);
    this.codeEditor.Location = new Point(12, 0);
    this.codeEditor.Margin = new Padding(4);
    this.codeEditor.Name = StringLookup.GetString(-1399743343);
    this.codeEditor.SetReadOnly(false);
    this.codeEditor.SetText(string.Empty);
    this.codeEditor.Size = new Size(796, 308);
    this.codeEditor.TabIndex = 0;
    this.headerPanel.BorderStyle = BorderStyles.NoBorder;
    this.headerPanel.Controls.Add((Control) this.valueEdit);
    this.headerPanel.Controls.Add((Control) this.valueLabel);
    this.headerPanel.Dock = DockStyle.Top;
    this.headerPanel.Location = new Point(0, 0);
    this.headerPanel.Margin = new Padding(4);
    this.headerPanel.Name = StringLookup.GetString(-1399741915);
    this.headerPanel.Size = new Size(821, 47);
    this.headerPanel.TabIndex = 1;
    this.valueEdit.Location = new Point(122, 12);
    this.valueEdit.MenuManager = (IDXMenuManager) this.barManager;
    this.valueEdit.Name = StringLookup.GetString(-1399739584);
    this.valueEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.valueEdit.Properties.Appearance.Options.UseFont = true;
    this.valueEdit.Size = new Size(311, 25);
    this.valueEdit.TabIndex = 1;
    this.barManager.AllowCustomization = false;
    this.barManager.AllowQuickCustomization = false;
    this.barManager.Bars.AddRange(new Bar[1]{ this.toolBar });
    this.barManager.DockControls.Add(this.barDockControlTop);
    this.barManager.DockControls.Add(this.barDockControlBottom);
    this.barManager.DockControls.Add(this.barDockControlLeft);
    this.barManager.DockControls.Add(this.barDockControlRight);
    this.barManager.Form = (Control) this;
    this.barManager.Images = (object) this.imageCollection;
    this.barManager.Items.AddRange(new BarItem[2]
    {
      (BarItem) this.firstButton,
      (BarItem) this.secondButton
    });
    this.barManager.MaxItemId = 9;
    this.barManager.RepositoryItems.AddRange(new RepositoryItem[2]
    {
      (RepositoryItem) this.repositoryItemCheckEdit,
      (RepositoryItem) this.repositoryItemComboBox
    });
    this.toolBar.BarName = StringLookup.GetString(-1399664020);
    this.toolBar.CanDockStyle = BarCanDockStyle.Top;
    this.toolBar.DockCol = 0;
    this.toolBar.DockRow = 0;
    this.toolBar.DockStyle = BarDockStyle.Top;
    this.toolBar.FloatLocation = new Point(49, 167);
    this.toolBar.FloatSize = new Size(46, 24);
    this.toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[2]
    {
      new LinkPersistInfo((BarItem) this.firstButton, true),
      new LinkPersistInfo((BarItem) this.secondButton)
    });
    this.toolBar.OptionsBar.AllowQuickCustomization = false;
    this.toolBar.OptionsBar.DisableClose = true;
    this.toolBar.OptionsBar.DisableCustomization = true;
    this.toolBar.OptionsBar.DrawDragBorder = false;
    this.toolBar.OptionsBar.UseWholeRow = true;
    this.toolBar.Text = StringLookup.GetString(-1399664020);
    this.firstButton.Caption = StringLookup.GetString(-1399743322);
    this.firstButton.Hint = StringLookup.GetString(-1399743318);
    this.firstButton.Id = 7;
    this.firstButton.ImageIndex = 2;
    this.firstButton.Name = StringLookup.GetString(-1399743290);
    this.firstButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
    this.secondButton.Caption = StringLookup.GetString(-1399672795);
    this.secondButton.Id = 8;
    this.secondButton.ImageIndex = 1;
    this.secondButton.Name = StringLookup.GetString(-1399743276);
    this.secondButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
    this.barDockControlTop.CausesValidation = false;
    this.barDockControlTop.Dock = DockStyle.Top;
    this.barDockControlTop.Location = new Point(0, 0);
    this.barDockControlTop.Margin = new Padding(4);
    this.barDockControlTop.Size = new Size(821, 26);
    this.barDockControlBottom.CausesValidation = false;
    this.barDockControlBottom.Dock = DockStyle.Bottom;
    this.barDockControlBottom.Location = new Point(0, 394);
    this.barDockControlBottom.Margin = new Padding(4);
    this.barDockControlBottom.Size = new Size(821, 0);
    this.barDockControlLeft.CausesValidation = false;
    this.barDockControlLeft.Dock = DockStyle.Left;
    this.barDockControlLeft.Location = new Point(0, 26);
    this.barDockControlLeft.Margin = new Padding(4);
    this.barDockControlLeft.Size = new Size(0, 368);
    this.barDockControlRight.CausesValidation = false;
    this.barDockControlRight.Dock = DockStyle.Right;
    this.barDockControlRight.Location = new Point(821, 26);
    this.barDockControlRight.Margin = new Padding(4);
    this.barDockControlRight.Size = new Size(0, 368);
    this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer) resourceManager.GetObject(StringLookup.GetString(-1399663868));
    this.imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
    this.imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
    this.imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
    this.repositoryItemCheckEdit.AutoHeight = false;
    this.repositoryItemCheckEdit.Name = StringLookup.GetString(-1399663795);
    this.repositoryItemComboBox.AutoHeight = false;
    this.repositoryItemComboBox.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.repositoryItemComboBox.ImmediatePopup = true;
    this.repositoryItemComboBox.Name = StringLookup.GetString(-1399663764);
    this.repositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
    this.valueLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.valueLabel.Location = new Point(12, 15);
    this.valueLabel.Name = StringLookup.GetString(-1399659770);
    this.valueLabel.Size = new Size(84, 16);
    this.valueLabel.TabIndex = 0;
    this.valueLabel.Text = StringLookup.GetString(-1399743269);
    this.Controls.Add((Control) this.mainPanel);
    this.Controls.Add((Control) this.barDockControlLeft);
    this.Controls.Add((Control) this.barDockControlRight);
    this.Controls.Add((Control) this.barDockControlBottom);
    this.Controls.Add((Control) this.barDockControlTop);
    this.Font = new Font(StringLookup.GetString(-1399670926), 10f);
    this.Margin = new Padding(4);
    this.Name = StringLookup.GetString(-1399743241);
    this.Size = new Size(821, 394);
    ((ISupportInitialize) this.mainPanel).EndInit();
    this.mainPanel.ResumeLayout(false);
    ((ISupportInitialize) this.editorPanel).EndInit();
    this.editorPanel.ResumeLayout(false);
    ((ISupportInitialize) this.headerPanel).EndInit();
    this.headerPanel.ResumeLayout(false);
    this.headerPanel.PerformLayout();
    ((ISupportInitialize) this.valueEdit.Properties).EndInit();
    ((ISupportInitialize) this.barManager).EndInit();
    ((ISupportInitialize) this.imageCollection).EndInit();
    ((ISupportInitialize) this.repositoryItemCheckEdit).EndInit();
    ((ISupportInitialize) this.repositoryItemComboBox).EndInit();
    this.ResumeLayout(false);
  }
}
