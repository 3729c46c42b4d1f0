/*
 * Shows a page that lists collections in a tree list, with a filter area above it that holds
 * database and collection editors and limit and skip spinners, plus a start dialog that can cover
 * the page instead. The constructor wraps the bar items, buttons, editors and spinners in adapters
 * created by a DialogContext, and callers reach them through the getters. Rows are added with
 * InsertPage, between BeginUpdate and Disconnect, and each row carries a NamedDocument in its Tag
 * that FindNode and GetName read back. The shared updateDepth counter suppresses the item callback
 * while rows load or while code changes the focus, so only focus changes made by the user reach
 * handlers registered with AddHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MongoDB.Bson;

internal sealed class FileBrowserForm : ManagedUserControl, IPageRepository, IWidget {
  IColumnView firstIndex;
  IColumnView secondIndex;
  IColumnView thirdIndex;
  IColumnView fourthIndex;
  IColumnView fifthIndex;
  /// <summary>
  /// Adapter around the OK button of the start dialog, returned by GetSixthIndex.
  /// </summary>
  IColumnView resultsButton;
  IFieldList primaryStore;
  /// <summary>
  /// Multicast delegate that collects every handler added by AddHandler.
  /// </summary>
  ItemCallback itemCallback;
  readonly TextBinding readStore;
  readonly TextBinding writeStore;
  readonly SpinBinding firstCollection;
  readonly SpinBinding secondCollection;
  readonly IColumnView logIndex;
  /// <summary>
  /// Nesting counter; OnFocusedNodeChanged forwards events only while it is exactly zero.
  /// </summary>
  int updateDepth;
  /// <summary>
  /// Stores the value handed to SetCount.
  /// </summary>
  int count;

  #region Konstruktor

  /// <summary>Konstruktor für den Designer</summary>
  public FileBrowserForm() {
    // The designer constructor only builds the controls; all adapter fields stay null.
    InitializeComponent();
  }

  /// <summary>Konstruktor</summary>
  /// <param name="context">Dialogkontext, der die Adapter der Controls erzeugt</param>
  public FileBrowserForm(DialogContext context) {
    InitializeComponent();

    // Each adapter is created from the context once and stored, so every getter returns the same
    // instance for the lifetime of the form.
    SetFifthIndex(context.CreateBarItemAdapter(execItem));
    SetResultsButton(context.CreateSimpleButtonAdapter(splashDialog.GetOkButton()));
    SetFirstIndex(context.CreateBarItemAdapter(newItem));
    SetSecondIndex(context.CreateBarItemAdapter(resetItem));
    SetThirdIndex(context.CreateBarItemAdapter(exitItem));
    SetFourthIndex(context.CreateBarItemAdapter(gridItem));
    SetPrimaryStore(context.CreateBarEditSelector(databaseFilterItem));
    // Both editors are wrapped without a label, since the second argument is null.
    readStore = context.CreateLabeledValueAdapter(databaseEditor, null);
    writeStore = context.CreateLabeledValueAdapter(collectionEditor, null);
    firstCollection = context.CreateSpinAdapter(limitSpinEdit, null);
    secondCollection = context.CreateSpinAdapter(skipSpinEdit, null);
    logIndex = context.CreateSimpleButtonAdapter(matchedButton);

    // Right-clicking the tree list opens the popup menu, which reuses the toolbar items.
    barManager.SetPopupContextMenu(resultTreeList, popupMenu);
    // Hidden until SetConnectionString receives a non-empty text.
    infoBanner.Visible = false;

    FirstShown += (sender, e) => { };

    var fieldNames = new string[] {
      "FieldName",
      "SortCheckBox",
      "SortComboBox",
      "FieldType",
      "Visible",
    };

    // The same snippet list is offered to both editors.
    databaseEditor.AddSnippets(fieldNames);
    collectionEditor.AddSnippets(fieldNames);
  }

  #endregion

  #region Öffentliche Methoden

  /// <summary>Blendet die Ergebnisliste aus und zeigt den Startdialog über die ganze Fläche an</summary>
  public void Open() {
    infoBanner.Visible = false;
    infoBanner.InfoText = string.Empty;
    // Docking to Fill and re-parenting into mainPanel let the dialog cover the whole page while
    // resultPanel is hidden.
    splashDialog.Dock = DockStyle.Fill;
    splashDialog.Parent = mainPanel;
    splashDialog.Visible = true;
    resultPanel.Visible = false;
  }

  /// <summary>Blendet den Startdialog aus, zeigt die Ergebnisliste an und setzt den Infotext</summary>
  /// <param name="a">Infotext, bei leerem Text wird der Hinweis verborgen</param>
  public void SetConnectionString(string a) {
    splashDialog.Visible = false;
    resultPanel.Visible = true;
    infoBanner.InfoText = a;
    // Only the exact empty string hides the banner; a null text does not equal string.Empty, so it
    // leaves the banner visible.
    infoBanner.Visible = a != string.Empty;
  }

  /// <summary>Beginnt die Ergebnisgridliste aufzufüllen</summary>
  public void BeginUpdate() {
    // BeginUpdate and Disconnect must be called in pairs; while the depth is above zero, focus
    // changes during loading raise no callback.
    updateDepth++;
    // The tree list is locked before unbound loading starts, and Disconnect ends both in reverse
    // order.
    resultTreeList.BeginUpdate();
    resultTreeList.BeginUnboundLoad();
  }

  /// <summary>Beendet die Ergebnisgridliste auffüllen</summary>
  public void Disconnect() {
    resultTreeList.EndUnboundLoad();
    resultTreeList.EndUpdate();

    // The guard keeps the depth from going negative when Disconnect runs without a matching
    // BeginUpdate, which would block the callback forever.
    if (updateDepth > 0) updateDepth--;
  }

  /// <summary>Löscht alle Nodes, ohne die Spaltenstruktur zu zerstören (FocusedNode = null)</summary>
  public void ClearPages() {
    // Unlike RemovePage, this does not raise updateDepth itself.
    resultTreeList.ClearNodes();
  }

  /// <summary>Fügt der Ergebnisgridliste eine Collection hinzu</summary>
  /// <param name="a">Eindeutiger Name der Collection</param>
  /// <param name="b">Name der Collection</param>
  /// <param name="c">Zeitstempel der Collection</param>
  /// <param name="d">Dokumentanzahl der Collection</param>
  /// <param name="e">Größe der Collection</param>
  /// <param name="f">Laufzeitinformationen der Collection</param>
  public void InsertPage(string a, string b, string c, string d, int e, BsonDocument f) {
    // A null parent appends the node at root level, so FindNode's scan of the top-level Nodes
    // covers every inserted row.
    var node = resultTreeList.AppendNode(null, null);

    node.SetValue(matchedColumn, a);
    node.SetValue(nameColumn, b);
    node.SetValue(timestampColumn, c);
    node.SetValue(documentsColumn, d);

    // Größenangabe erstellen
    string sizeText;

    // Sizes below 2048 are shown as a bare number; larger ones use integer division, e.g. 5000
    // gives 5000/1024 = "4 KB", 3000000 gives 2929/1024 = "2 MB", and exactly 2097152 still gives
    // "2048 KB".
    if (e < 2048)
      sizeText = e.ToString();
    else if (e > 2097152)
      sizeText = $"{e / 1024 / 1024} MB";
    else
      sizeText = $"{e / 1024} KB";

    node.SetValue(idColumn, sizeText);

    var document = new NamedDocument(a, f);

    // The Tag is the only link from a row back to its name; FindNode and GetName cast it to
    // NamedDocument.
    node.Tag = document;
  }

  /// <summary>Löscht eine Collection</summary>
  /// <param name="a">Eindeutiger Name der Collection</param>
  public void RemovePage(string a) {
    // If several rows share the name, only the first one found is removed; an unknown name does
    // nothing.
    var node = FindNode(a);

    if (node != null) {
      try {
        updateDepth++;
        // Deleting the focused node can move the focus, and the raised depth keeps that change
        // from reaching the handlers.
        resultTreeList.DeleteNode(node);
      }
      finally {
        updateDepth--;
      }
    }
  }
  #endregion

  #region Properties

  /// <summary>Adapter des Neu-Buttons</summary>
  public IColumnView GetFirstIndex() {
    return firstIndex;
  }

  void SetFirstIndex(IColumnView a) {
    firstIndex = a;
  }

  /// <summary>Adapter des Zurücksetzen-Buttons</summary>
  public IColumnView GetSecondIndex() {
    return secondIndex;
  }

  void SetSecondIndex(IColumnView a) {
    secondIndex = a;
  }

  /// <summary>Adapter des Beenden-Buttons</summary>
  public IColumnView GetThirdIndex() {
    return thirdIndex;
  }

  void SetThirdIndex(IColumnView a) {
    thirdIndex = a;
  }

  /// <summary>Adapter des Grid-Buttons</summary>
  public IColumnView GetFourthIndex() {
    return fourthIndex;
  }

  void SetFourthIndex(IColumnView a) {
    fourthIndex = a;
  }

  /// <summary>Adapter des Ausführen-Buttons</summary>
  public IColumnView GetFifthIndex() {
    return fifthIndex;
  }

  void SetFifthIndex(IColumnView a) {
    fifthIndex = a;
  }

  /// <summary>Adapter des Buttons im Startdialog</summary>
  public IColumnView GetSixthIndex() {
    return resultsButton;
  }

  void SetResultsButton(IColumnView a) {
    resultsButton = a;
  }

  /// <summary>Auswahl der Datenbankfilter</summary>
  public IFieldList GetPrimaryStore() {
    return primaryStore;
  }

  void SetPrimaryStore(IFieldList a) {
    primaryStore = a;
  }

  /// <summary>FocusedNode auslesen (oder null, entspricht FocusedNode = null)</summary>
  public string GetName() {
    // With no focused row, for example after ClearPages, the result is null.
    if (resultTreeList.FocusedNode == null) return null;

    // Collectionnamen zurückgeben
    return ((NamedDocument) resultTreeList.FocusedNode.Tag).GetName();
  }

  /// <summary>FocusedNode mit vorhandenem Node setzen, falls vorhanden</summary>
  /// <param name="a">Eindeutiger Name der Collection oder null</param>
  public void SetName(string a) {
    TreeListNode node;

    if (a != null) {
      // An unknown name returns early and leaves the current focus unchanged, while null clears
      // the focus.
      node = FindNode(a);

      if (node == null) return;
    }
    else {
      node = null;
    }

    // Programmatic focus changes must not fire the callback, so the depth is raised around
    // SetFocusedNode, as in RemovePage.
    updateDepth++;

    try {
      resultTreeList.SetFocusedNode(node);
    }
    finally {
      updateDepth--;
    }
  }

  /// <summary>Meldet einen Handler an, der beim Setzen des FocusedNode aufgerufen wird</summary>
  public void AddHandler(ItemCallback a) {
    // Delegate combination allows the same handler to be added twice, in which case it is called
    // twice; each RemoveHandler call removes one instance.
    itemCallback += a;
  }

  /// <summary>Meldet einen Handler ab</summary>
  public void RemoveHandler(ItemCallback a) {
    itemCallback -= a;
  }

  /// <summary>Hilfe-Thema</summary>
  protected override int HelpTopicId() {
    return 340;
  }

  /// <summary>Tab-Icon zurückgeben</summary>
  protected override Image GetIcon() {
    return ImageResources7.LoadBitmap11();
  }

  #endregion // Properties

  #region Interne Methoden

  /// <summary>Ruft die angemeldeten Handler auf</summary>
  void RaiseItemCallback(DataItem a) {
    // With no handlers registered, nothing is called.
    itemCallback?.Invoke(a);
  }

  /// <summary>wird beim Aktualisieren des FocusedNodes aufgerufen und ruft das entsprechende Ereignis auf</summary>
  /// <param name="sender">TreeList</param>
  /// <param name="e">Event-Argumente</param>
  void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
    // beim programmatischen Löschen oder Setzen wird kein Ereignis ausgelöst
    if (updateDepth != 0) return;

    // Handlers receive only the default value, so they must call GetName to learn which row is
    // focused.
    RaiseItemCallback(default(DataItem));
  }

  /// <summary>Node mit vorhandenem Collectionnamen zurückgeben</summary>
  /// <param name="a">Eindeutiger Name der Collection</param>
  /// <returns>Vorhandenen Node oder null</returns>
  TreeListNode FindNode(string a) {
    // Returns null when no top-level node matches; every node is expected to carry a NamedDocument
    // Tag.
    return resultTreeList.Nodes.Cast<TreeListNode>().FirstOrDefault(node => ((NamedDocument) node.Tag).GetName() == a);
  }

  /// <summary>BarManagers zurückgeben</summary>
  protected override BarManager[] GetBarManagers() {
    return new BarManager[]{barManager};
  }

  /// <summary>Datenbank-Editor zurückgeben</summary>
  public TextBinding GetReadStore() {
    return readStore;
  }

  /// <summary>Collection-Editor zurückgeben</summary>
  public TextBinding GetWriteStore() {
    return writeStore;
  }

  /// <summary>Limit-Feld zurückgeben</summary>
  public SpinBinding GetFirstCollection() {
    return firstCollection;
  }

  /// <summary>Skip-Feld zurückgeben</summary>
  public SpinBinding GetSecondCollection() {
    return secondCollection;
  }

  /// <summary>Button der gefundenen Dokumente zurückgeben</summary>
  public IColumnView GetLogIndex() {
    return logIndex;
  }

  /// <summary>Splittercontainer Position zurückgeben</summary>
  public int GetCount() {
    // Reads the live splitter position rather than the count field.
    return resultSplitContainer.SplitterPosition;
  }

  /// <summary>Speichert den übergebenen Wert</summary>
  public void SetCount(int a) {
    count = a;
  }
  #endregion // Interne Methoden

  #region Windows Form Designer generated code

  /// <summary>Release the managed resources</summary>
  /// <param name="a">Managed true | Unmanaged false</param>
  protected override void Dispose(bool a) {
    // components owns the image collection, the bar manager and the popup menu, because they were
    // constructed with it.
    if (a && (components != null)) components.Dispose();

    base.Dispose(a);
  }

  #region Windows Form Designer created controls
  private System.ComponentModel.IContainer components;
  private DevExpress.XtraEditors.PanelControl mainPanel;
  private DevExpress.XtraBars.BarManager barManager;
  private DevExpress.XtraBars.Bar mainBar;
  private DevExpress.XtraBars.BarDockControl barDockControlTop;
  private DevExpress.XtraBars.BarDockControl barDockControlBottom;
  private DevExpress.XtraBars.BarDockControl barDockControlLeft;
  private DevExpress.XtraBars.BarDockControl barDockControlRight;
  private DevExpress.XtraBars.PopupMenu popupMenu;
  private DevExpress.XtraBars.BarButtonItem newItem;
  private DevExpress.XtraBars.BarButtonItem resetItem;
  private DevExpress.XtraBars.BarButtonItem exitItem;
  private DevExpress.Utils.ImageCollection imageCollection;
  private DevExpress.XtraBars.BarButtonItem execItem;
  private DevExpress.XtraBars.BarButtonItem gridItem;
  private System.Windows.Forms.SaveFileDialog saveFileDialog;
  private DevExpress.XtraBars.BarEditItem databaseFilterItem;
  private DevExpress.XtraEditors.Repository.RepositoryItemComboBox databaseFilterComboBox;
  private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepository;
  private DevExpress.XtraEditors.PanelControl resultPanel;
  /// <summary>
  /// Besides FocusedNodeChanged, a double-click on a cell calls Clear on the third adapter when
  /// that adapter reports it is enabled.
  /// </summary>
  private DevExpress.XtraTreeList.TreeList resultTreeList;
  private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
  private DevExpress.XtraTreeList.Columns.TreeListColumn idColumn;
  private DevExpress.XtraTreeList.Columns.TreeListColumn timestampColumn;
  private DevExpress.XtraTreeList.Columns.TreeListColumn documentsColumn;
  private DevExpress.XtraTreeList.Columns.TreeListColumn matchedColumn;
  private System.Windows.Forms.TableLayoutPanel filterLayoutPanel;
  private System.Windows.Forms.TableLayoutPanel matchedLayoutPanel;
  private DevExpress.XtraEditors.LabelControl matchedLabel;
  private DevExpress.XtraEditors.SimpleButton matchedButton;
  private DevExpress.XtraEditors.LabelControl timestampLabel;
  private CodeEditorControl collectionEditor;
  private DevExpress.XtraEditors.LabelControl databaseLabel;
  private CodeEditorControl databaseEditor;
  private DevExpress.XtraEditors.LabelControl collectionLabel;
  private System.Windows.Forms.TableLayoutPanel pagingLayoutPanel;
  private DevExpress.XtraEditors.LabelControl skipLabel;
  /// <summary>
  /// Backs firstCollection; it accepts whole numbers from 1 to 100000000 and starts at 100.
  /// </summary>
  private DevExpress.XtraEditors.SpinEdit limitSpinEdit;
  /// <summary>
  /// Backs secondCollection; it accepts whole numbers up to 1000000000 and starts at 0.
  /// </summary>
  private DevExpress.XtraEditors.SpinEdit skipSpinEdit;
  /// <summary>
  /// Its splitter position is what GetCount reports, initially 155.
  /// </summary>
  private DevExpress.XtraEditors.SplitContainerControl resultSplitContainer;
  /// <summary>
  /// Starts hidden inside the split container; Open moves it into mainPanel.
  /// </summary>
  private SplashDialog splashDialog;
  private InfoBanner infoBanner;
  #endregion
  #region Windows Form Designer code

  /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowserForm));
    mainPanel = new DevExpress.XtraEditors.PanelControl();
    resultPanel = new DevExpress.XtraEditors.PanelControl();
    resultSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
    filterLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    matchedLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    matchedLabel = new DevExpress.XtraEditors.LabelControl();
    matchedButton = new DevExpress.XtraEditors.SimpleButton();
    imageCollection = new DevExpress.Utils.ImageCollection(components);
    timestampLabel = new DevExpress.XtraEditors.LabelControl();
    collectionEditor = new CodeEditorControl();
    databaseLabel = new DevExpress.XtraEditors.LabelControl();
    databaseEditor = new CodeEditorControl();
    collectionLabel = new DevExpress.XtraEditors.LabelControl();
    pagingLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    skipLabel = new DevExpress.XtraEditors.LabelControl();
    limitSpinEdit = new DevExpress.XtraEditors.SpinEdit();
    barManager = new DevExpress.XtraBars.BarManager(components);
    mainBar = new DevExpress.XtraBars.Bar();
    databaseFilterItem = new DevExpress.XtraBars.BarEditItem();
    databaseFilterComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
    newItem = new DevExpress.XtraBars.BarButtonItem();
    resetItem = new DevExpress.XtraBars.BarButtonItem();
    exitItem = new DevExpress.XtraBars.BarButtonItem();
    gridItem = new DevExpress.XtraBars.BarButtonItem();
    execItem = new DevExpress.XtraBars.BarButtonItem();
    barDockControlTop = new DevExpress.XtraBars.BarDockControl();
    barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
    barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
    barDockControlRight = new DevExpress.XtraBars.BarDockControl();
    checkEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
    skipSpinEdit = new DevExpress.XtraEditors.SpinEdit();
    infoBanner = new InfoBanner();
    splashDialog = new SplashDialog();
    resultTreeList = new DevExpress.XtraTreeList.TreeList();
    nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
    idColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
    timestampColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
    documentsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
    matchedColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
    popupMenu = new DevExpress.XtraBars.PopupMenu(components);
    saveFileDialog = new System.Windows.Forms.SaveFileDialog();
    ((System.ComponentModel.ISupportInitialize) mainPanel).BeginInit();
    mainPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) resultPanel).BeginInit();
    resultPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) resultSplitContainer).BeginInit();
    resultSplitContainer.SuspendLayout();
    filterLayoutPanel.SuspendLayout();
    matchedLayoutPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) imageCollection).BeginInit();
    pagingLayoutPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) limitSpinEdit.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize) barManager).BeginInit();
    ((System.ComponentModel.ISupportInitialize) databaseFilterComboBox).BeginInit();
    ((System.ComponentModel.ISupportInitialize) checkEditRepository).BeginInit();
    ((System.ComponentModel.ISupportInitialize) skipSpinEdit.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize) resultTreeList).BeginInit();
    ((System.ComponentModel.ISupportInitialize) popupMenu).BeginInit();
    SuspendLayout();
    // 
    // mainPanel
    // 
    mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    mainPanel.Controls.Add(resultPanel);
    mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    mainPanel.Location = new System.Drawing.Point(0, 32);
    mainPanel.Margin = new System.Windows.Forms.Padding(4);
    mainPanel.Name = "mainPanel";
    mainPanel.Size = new System.Drawing.Size(821, 406);
    mainPanel.TabIndex = 0;
    // 
    // resultPanel
    // 
    resultPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    resultPanel.Controls.Add(resultSplitContainer);
    resultPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    resultPanel.Location = new System.Drawing.Point(0, 0);
    resultPanel.MinimumSize = new System.Drawing.Size(0, 100);
    resultPanel.Name = "resultPanel";
    resultPanel.Size = new System.Drawing.Size(821, 406);
    resultPanel.TabIndex = 0;
    // 
    // resultSplitContainer
    // 
    resultSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
    resultSplitContainer.Horizontal = false;
    resultSplitContainer.Location = new System.Drawing.Point(0, 0);
    resultSplitContainer.Name = "resultSplitContainer";
    // 
    // resultSplitContainer.Panel1
    // 
    resultSplitContainer.Panel1.Controls.Add(filterLayoutPanel);
    resultSplitContainer.Panel1.MinSize = 125;
    resultSplitContainer.Panel1.Text = "Panel1";
    // 
    // resultSplitContainer.Panel2
    // 
    resultSplitContainer.Panel2.Controls.Add(infoBanner);
    resultSplitContainer.Panel2.Controls.Add(splashDialog);
    resultSplitContainer.Panel2.Controls.Add(resultTreeList);
    resultSplitContainer.Panel2.MinSize = 100;
    resultSplitContainer.Panel2.Text = "Panel2";
    resultSplitContainer.Size = new System.Drawing.Size(821, 406);
    resultSplitContainer.SplitterPosition = 155;
    resultSplitContainer.TabIndex = 5;
    resultSplitContainer.Text = "ResultSplitContainerControl";
    // 
    // filterLayoutPanel
    // 
    filterLayoutPanel.AutoScroll = true;
    filterLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    filterLayoutPanel.ColumnCount = 2;
    filterLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
    filterLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    filterLayoutPanel.Controls.Add(matchedLayoutPanel, 1, 3);
    filterLayoutPanel.Controls.Add(timestampLabel, 0, 2);
    filterLayoutPanel.Controls.Add(collectionEditor, 1, 1);
    filterLayoutPanel.Controls.Add(databaseLabel, 0, 0);
    filterLayoutPanel.Controls.Add(databaseEditor, 1, 0);
    filterLayoutPanel.Controls.Add(collectionLabel, 0, 1);
    filterLayoutPanel.Controls.Add(pagingLayoutPanel, 1, 2);
    filterLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    filterLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
    filterLayoutPanel.Location = new System.Drawing.Point(0, 0);
    filterLayoutPanel.MinimumSize = new System.Drawing.Size(0, 125);
    filterLayoutPanel.Name = "filterLayoutPanel";
    filterLayoutPanel.RowCount = 4;
    filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.99998F));
    filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00002F));
    filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
    filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
    filterLayoutPanel.Size = new System.Drawing.Size(821, 155);
    filterLayoutPanel.TabIndex = 2;
    // 
    // matchedLayoutPanel
    // 
    matchedLayoutPanel.ColumnCount = 2;
    matchedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
    matchedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    matchedLayoutPanel.Controls.Add(matchedLabel, 1, 0);
    matchedLayoutPanel.Controls.Add(matchedButton, 0, 0);
    matchedLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    matchedLayoutPanel.Location = new System.Drawing.Point(100, 122);
    matchedLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
    matchedLayoutPanel.Name = "matchedLayoutPanel";
    matchedLayoutPanel.RowCount = 1;
    matchedLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    matchedLayoutPanel.Size = new System.Drawing.Size(721, 33);
    matchedLayoutPanel.TabIndex = 18;
    // 
    // matchedLabel
    // 
    matchedLabel.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    matchedLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    matchedLabel.Location = new System.Drawing.Point(132, 5);
    matchedLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
    matchedLabel.Name = "matchedLabel";
    matchedLabel.Size = new System.Drawing.Size(208, 25);
    matchedLabel.TabIndex = 21;
    matchedLabel.Text = "MatchedDocuments";
    // 
    // matchedButton
    // 
    matchedButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    matchedButton.Appearance.Options.UseFont = true;
    matchedButton.Image = ImageResources7.LoadBitmap02();
    matchedButton.ImageIndex = 16;
    matchedButton.ImageList = imageCollection;
    matchedButton.Location = new System.Drawing.Point(5, 3);
    matchedButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
    matchedButton.Name = "matchedButton";
    matchedButton.Size = new System.Drawing.Size(112, 25);
    matchedButton.TabIndex = 17;
    matchedButton.Text = "MatchedTabDocuments";
    matchedButton.ToolTip = "MatchedDocumentsToolTip";
    // 
    // imageCollection
    // 
    imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("gph.ImageStream")));
    imageCollection.Images.SetKeyName(0, "Grid.svg");
    imageCollection.Images.SetKeyName(1, "RalviDex_16.ico");
    imageCollection.Images.SetKeyName(2, "RefreshConnection.svg");
    imageCollection.Images.SetKeyName(3, "ResetView.svg");
    imageCollection.Images.SetKeyName(4, "StartAll.svg");
    imageCollection.Images.SetKeyName(5, "db.coll.findOne.slash.svg");
    imageCollection.Images.SetKeyName(6, "mongo-db.ico");
    imageCollection.Images.SetKeyName(7, "mongo.ico");
    imageCollection.Images.SetKeyName(8, "Results.svg");
    imageCollection.Images.SetKeyName(9, "UserCommand.svg");
    // 
    // timestampLabel
    // 
    timestampLabel.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    timestampLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    timestampLabel.Location = new System.Drawing.Point(12, 95);
    timestampLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
    timestampLabel.Name = "timestampLabel";
    timestampLabel.Size = new System.Drawing.Size(68, 17);
    timestampLabel.TabIndex = 16;
    timestampLabel.Text = "Timestamp";
    // 
    // collectionEditor
    // 
    collectionEditor.AutocompleteEnabled = true;
    collectionEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
    collectionEditor.Dock = System.Windows.Forms.DockStyle.Fill;
    collectionEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    collectionEditor.SetAutocompleteSource(null);
    collectionEditor.Location = new System.Drawing.Point(105, 50);
    collectionEditor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
    collectionEditor.Name = "collectionEditor";
    collectionEditor.SetReadOnly(false);
    collectionEditor.SetText(string.Empty);
    collectionEditor.Size = new System.Drawing.Size(711, 38);
    collectionEditor.TabIndex = 14;
    // 
    // databaseLabel
    // 
    databaseLabel.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    databaseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    databaseLabel.Location = new System.Drawing.Point(12, 5);
    databaseLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
    databaseLabel.Name = "databaseLabel";
    databaseLabel.Size = new System.Drawing.Size(68, 17);
    databaseLabel.TabIndex = 9;
    databaseLabel.Text = "Database";
    // 
    // databaseEditor
    // 
    databaseEditor.AutocompleteEnabled = true;
    databaseEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
    databaseEditor.Dock = System.Windows.Forms.DockStyle.Fill;
    databaseEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    databaseEditor.SetAutocompleteSource(null);
    databaseEditor.Location = new System.Drawing.Point(105, 5);
    databaseEditor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
    databaseEditor.Name = "databaseEditor";
    databaseEditor.SetReadOnly(false);
    databaseEditor.SetText(string.Empty);
    databaseEditor.Size = new System.Drawing.Size(711, 38);
    databaseEditor.TabIndex = 10;
    // 
    // collectionLabel
    // 
    collectionLabel.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    collectionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    collectionLabel.Location = new System.Drawing.Point(12, 50);
    collectionLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
    collectionLabel.Name = "collectionLabel";
    collectionLabel.Size = new System.Drawing.Size(68, 17);
    collectionLabel.TabIndex = 12;
    collectionLabel.Text = "Collection";
    // 
    // pagingLayoutPanel
    // 
    pagingLayoutPanel.ColumnCount = 4;
    pagingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
    pagingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
    pagingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
    pagingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    pagingLayoutPanel.Controls.Add(skipLabel, 1, 0);
    pagingLayoutPanel.Controls.Add(limitSpinEdit, 0, 0);
    pagingLayoutPanel.Controls.Add(skipSpinEdit, 2, 0);
    pagingLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    pagingLayoutPanel.Location = new System.Drawing.Point(100, 90);
    pagingLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
    pagingLayoutPanel.Name = "pagingLayoutPanel";
    pagingLayoutPanel.RowCount = 1;
    pagingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    pagingLayoutPanel.Size = new System.Drawing.Size(721, 32);
    pagingLayoutPanel.TabIndex = 17;
    // 
    // skipLabel
    // 
    skipLabel.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    skipLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    skipLabel.Location = new System.Drawing.Point(132, 5);
    skipLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
    skipLabel.Name = "skipLabel";
    skipLabel.Size = new System.Drawing.Size(68, 17);
    skipLabel.TabIndex = 17;
    skipLabel.Text = "Skip";
    // 
    // limitSpinEdit
    // 
    limitSpinEdit.EditValue = new decimal(new int[] {
    100,
    0,
    0,
    0});
    limitSpinEdit.Location = new System.Drawing.Point(5, 5);
    limitSpinEdit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
    limitSpinEdit.MenuManager = barManager;
    limitSpinEdit.Name = "limitSpinEdit";
    limitSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    limitSpinEdit.Properties.Appearance.Options.UseFont = true;
    limitSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton()});
    limitSpinEdit.Properties.IsFloatValue = false;
    limitSpinEdit.Properties.Mask.EditMask = "N00";
    limitSpinEdit.Properties.MaxLength = 100000000;
    limitSpinEdit.Properties.MaxValue = new decimal(new int[] {
    100000000,
    0,
    0,
    0});
    limitSpinEdit.Properties.MinValue = new decimal(new int[] {
    1,
    0,
    0,
    0});
    limitSpinEdit.Size = new System.Drawing.Size(110, 23);
    limitSpinEdit.TabIndex = 0;
    // 
    // barManager
    // 
    barManager.AllowCustomization = false;
    barManager.AllowQuickCustomization = false;
    barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
    mainBar});
    barManager.DockControls.Add(barDockControlTop);
    barManager.DockControls.Add(barDockControlBottom);
    barManager.DockControls.Add(barDockControlLeft);
    barManager.DockControls.Add(barDockControlRight);
    barManager.Form = this;
    barManager.Images = imageCollection;
    barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
    newItem,
    resetItem,
    exitItem,
    execItem,
    gridItem,
    databaseFilterItem});
    barManager.MaxItemId = 7;
    barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
    checkEditRepository,
    databaseFilterComboBox});
    // 
    // mainBar
    // 
    mainBar.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    mainBar.Appearance.Options.UseFont = true;
    mainBar.BarName = "Main Menu";
    mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
    mainBar.DockCol = 0;
    mainBar.DockRow = 0;
    mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
    mainBar.FloatLocation = new System.Drawing.Point(49, 167);
    mainBar.FloatSize = new System.Drawing.Size(46, 24);
    mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
    new DevExpress.XtraBars.LinkPersistInfo(databaseFilterItem),
    new DevExpress.XtraBars.LinkPersistInfo(newItem, true),
    new DevExpress.XtraBars.LinkPersistInfo(resetItem),
    new DevExpress.XtraBars.LinkPersistInfo(exitItem, true),
    new DevExpress.XtraBars.LinkPersistInfo(gridItem),
    new DevExpress.XtraBars.LinkPersistInfo(execItem, true)});
    mainBar.OptionsBar.AllowQuickCustomization = false;
    mainBar.OptionsBar.DisableClose = true;
    mainBar.OptionsBar.DisableCustomization = true;
    mainBar.OptionsBar.DrawDragBorder = false;
    mainBar.OptionsBar.UseWholeRow = true;
    mainBar.Text = "Main Menu";
    // 
    // databaseFilterItem
    // 
    databaseFilterItem.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    databaseFilterItem.Appearance.Options.UseFont = true;
    databaseFilterItem.Caption = "DatabaseFilters";
    databaseFilterItem.Edit = databaseFilterComboBox;
    databaseFilterItem.Id = 6;
    databaseFilterItem.Name = "databaseFilterItem";
    databaseFilterItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
    databaseFilterItem.Width = 186;
    // 
    // databaseFilterComboBox
    // 
    databaseFilterComboBox.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    databaseFilterComboBox.Appearance.Options.UseFont = true;
    databaseFilterComboBox.AppearanceDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    databaseFilterComboBox.AppearanceDropDown.Options.UseFont = true;
    databaseFilterComboBox.AutoHeight = false;
    databaseFilterComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    databaseFilterComboBox.ImmediatePopup = true;
    databaseFilterComboBox.Name = "databaseFilterComboBox";
    databaseFilterComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
    // 
    // newItem
    // 
    newItem.Caption = "New";
    newItem.Hint = "New";
    newItem.Id = 0;
    newItem.ImageIndex = 0;
    newItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys) (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert));
    newItem.Name = "newItem";
    // 
    // resetItem
    // 
    resetItem.Caption = "Reset";
    resetItem.Hint = "Reset";
    resetItem.Id = 1;
    resetItem.ImageIndex = 2;
    resetItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys) (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete));
    resetItem.Name = "resetItem";
    // 
    // exitItem
    // 
    exitItem.Caption = "Exit";
    exitItem.Id = 2;
    exitItem.ImageIndex = 9;
    exitItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys) (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
    exitItem.Name = "exitItem";
    // 
    // gridItem
    // 
    gridItem.Caption = "Grid";
    gridItem.Hint = "Grid";
    gridItem.Id = 4;
    gridItem.ImageIndex = 8;
    gridItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys) (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
    gridItem.Name = "gridItem";
    // 
    // execItem
    // 
    execItem.Caption = "Exec";
    execItem.Hint = "Exec";
    execItem.Id = 3;
    execItem.ImageIndex = 5;
    execItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
    execItem.Name = "execItem";
    // 
    // barDockControlTop
    // 
    barDockControlTop.CausesValidation = false;
    barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
    barDockControlTop.Location = new System.Drawing.Point(0, 0);
    barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
    barDockControlTop.Size = new System.Drawing.Size(821, 32);
    // 
    // barDockControlBottom
    // 
    barDockControlBottom.CausesValidation = false;
    barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
    barDockControlBottom.Location = new System.Drawing.Point(0, 438);
    barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
    barDockControlBottom.Size = new System.Drawing.Size(821, 0);
    // 
    // barDockControlLeft
    // 
    barDockControlLeft.CausesValidation = false;
    barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
    barDockControlLeft.Location = new System.Drawing.Point(0, 32);
    barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
    barDockControlLeft.Size = new System.Drawing.Size(0, 406);
    // 
    // barDockControlRight
    // 
    barDockControlRight.CausesValidation = false;
    barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
    barDockControlRight.Location = new System.Drawing.Point(821, 32);
    barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
    barDockControlRight.Size = new System.Drawing.Size(0, 406);
    // 
    // checkEditRepository
    // 
    checkEditRepository.AutoHeight = false;
    checkEditRepository.Name = "checkEditRepository";
    // 
    // skipSpinEdit
    // 
    skipSpinEdit.EditValue = new decimal(new int[] {
    0,
    0,
    0,
    0});
    skipSpinEdit.Location = new System.Drawing.Point(245, 5);
    skipSpinEdit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
    skipSpinEdit.MenuManager = barManager;
    skipSpinEdit.Name = "skipSpinEdit";
    skipSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    skipSpinEdit.Properties.Appearance.Options.UseFont = true;
    skipSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton()});
    skipSpinEdit.Properties.IsFloatValue = false;
    skipSpinEdit.Properties.Mask.EditMask = "N00";
    skipSpinEdit.Properties.MaxValue = new decimal(new int[] {
    1000000000,
    0,
    0,
    0});
    skipSpinEdit.Size = new System.Drawing.Size(110, 23);
    skipSpinEdit.TabIndex = 1;
    // 
    // infoBanner
    // 
    infoBanner.BackColor = System.Drawing.SystemColors.ControlLightLight;
    infoBanner.Location = new System.Drawing.Point(44, 37);
    infoBanner.Margin = new System.Windows.Forms.Padding(5);
    infoBanner.Name = "infoBanner";
    infoBanner.Size = new System.Drawing.Size(532, 120);
    infoBanner.TabIndex = 24;
    // 
    // splashDialog
    // 
    splashDialog.BackColor = System.Drawing.SystemColors.ControlLightLight;
    splashDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    splashDialog.Location = new System.Drawing.Point(304, 74);
    splashDialog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
    splashDialog.Name = "splashDialog";
    splashDialog.Size = new System.Drawing.Size(450, 187);
    splashDialog.TabIndex = 23;
    splashDialog.Visible = false;
    // 
    // resultTreeList
    // 
    resultTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    resultTreeList.Appearance.HeaderPanel.Options.UseFont = true;
    resultTreeList.Appearance.Row.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    resultTreeList.Appearance.Row.Options.UseFont = true;
    resultTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
    nameColumn,
    idColumn,
    timestampColumn,
    documentsColumn,
    matchedColumn});
    resultTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
    resultTreeList.Location = new System.Drawing.Point(0, 0);
    resultTreeList.Margin = new System.Windows.Forms.Padding(4);
    resultTreeList.MinimumSize = new System.Drawing.Size(0, 100);
    resultTreeList.Name = "resultTreeList";
    resultTreeList.OptionsBehavior.Editable = false;
    resultTreeList.OptionsMenu.EnableColumnMenu = false;
    resultTreeList.OptionsMenu.EnableFooterMenu = false;
    resultTreeList.OptionsView.AutoWidth = false;
    resultTreeList.OptionsView.ShowRoot = false;
    resultTreeList.Size = new System.Drawing.Size(821, 246);
    resultTreeList.TabIndex = 4;
    resultTreeList.FocusedNodeChanged += OnFocusedNodeChanged;
    resultTreeList.MouseDoubleClick += (sender, e) => {
      var hitInfo = resultTreeList.CalcHitInfo(e.Location);

      if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && hitInfo.Node != null)
        if (GetThirdIndex().IsEnabled())
          GetThirdIndex().Clear();
    };
    // 
    // nameColumn
    // 
    nameColumn.Caption = "Name";
    nameColumn.FieldName = "Collection";
    nameColumn.Name = "nameColumn";
    nameColumn.OptionsColumn.AllowSort = false;
    nameColumn.Visible = true;
    nameColumn.VisibleIndex = 0;
    nameColumn.Width = 383;
    // 
    // idColumn
    // 
    idColumn.AppearanceCell.Options.UseTextOptions = true;
    idColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    idColumn.Caption = "ID";
    idColumn.FieldName = "ID";
    idColumn.Name = "idColumn";
    idColumn.OptionsColumn.AllowSort = false;
    idColumn.OptionsColumn.FixedWidth = true;
    idColumn.Visible = true;
    idColumn.VisibleIndex = 1;
    idColumn.Width = 84;
    // 
    // timestampColumn
    // 
    timestampColumn.Caption = "Timestamp";
    timestampColumn.FieldName = "Timestamp";
    timestampColumn.Name = "timestampColumn";
    timestampColumn.OptionsColumn.AllowSort = false;
    timestampColumn.OptionsColumn.FixedWidth = true;
    timestampColumn.Visible = true;
    timestampColumn.VisibleIndex = 2;
    timestampColumn.Width = 168;
    // 
    // documentsColumn
    // 
    documentsColumn.Caption = "Documents";
    documentsColumn.FieldName = "Documents";
    documentsColumn.Name = "documentsColumn";
    documentsColumn.OptionsColumn.AllowSort = false;
    documentsColumn.OptionsColumn.FixedWidth = true;
    documentsColumn.Visible = true;
    documentsColumn.VisibleIndex = 3;
    documentsColumn.Width = 219;
    // 
    // matchedColumn
    // 
    matchedColumn.Caption = "MatchedDocuments";
    matchedColumn.FieldName = "Matched";
    matchedColumn.Name = "matchedColumn";
    matchedColumn.OptionsColumn.AllowSort = false;
    matchedColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
    matchedColumn.Visible = true;
    matchedColumn.VisibleIndex = 4;
    matchedColumn.Width = 219;
    // 
    // popupMenu
    // 
    popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
    new DevExpress.XtraBars.LinkPersistInfo(newItem),
    new DevExpress.XtraBars.LinkPersistInfo(resetItem),
    new DevExpress.XtraBars.LinkPersistInfo(exitItem, true),
    new DevExpress.XtraBars.LinkPersistInfo(gridItem),
    new DevExpress.XtraBars.LinkPersistInfo(execItem, true)});
    popupMenu.Manager = barManager;
    popupMenu.Name = "popupMenu";
    // 
    // FileBrowserForm
    // 
    Controls.Add(mainPanel);
    Controls.Add(barDockControlLeft);
    Controls.Add(barDockControlRight);
    Controls.Add(barDockControlBottom);
    Controls.Add(barDockControlTop);
    Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    Margin = new System.Windows.Forms.Padding(4);
    Name = "FileBrowserForm";
    Size = new System.Drawing.Size(821, 438);
    ((System.ComponentModel.ISupportInitialize) mainPanel).EndInit();
    mainPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize) resultPanel).EndInit();
    resultPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize) resultSplitContainer).EndInit();
    resultSplitContainer.ResumeLayout(false);
    filterLayoutPanel.ResumeLayout(false);
    matchedLayoutPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize) imageCollection).EndInit();
    pagingLayoutPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize) limitSpinEdit.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize) barManager).EndInit();
    ((System.ComponentModel.ISupportInitialize) databaseFilterComboBox).EndInit();
    ((System.ComponentModel.ISupportInitialize) checkEditRepository).EndInit();
    ((System.ComponentModel.ISupportInitialize) skipSpinEdit.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize) resultTreeList).EndInit();
    ((System.ComponentModel.ISupportInitialize) popupMenu).EndInit();
    ResumeLayout(false);
  }
  #endregion
  #endregion
}
