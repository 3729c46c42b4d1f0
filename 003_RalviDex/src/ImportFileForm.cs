/*
 * A multi-page import wizard that lets the user pick a CSV or JSON file, set parsing and
 * collection options, and watch an import log. Every page is a panel filling the same area, and
 * SetLayout raises one of them to the front. The constructor hands each toolbar button and editor
 * to an IControlBinder and keeps the returned binding objects, which short accessor methods give
 * to an outside controller. That controller pushes previews, field lists and log lines in, while
 * user edits go back out through two delegate fields that callers subscribe to. The updating flag
 * stops those callbacks from firing while the form is changing its own controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Data;

			internal class ImportFileForm : BaseChildForm, IPanelContent, IWidget
		{
			/// <summary>
			/// Command bindings for the four toolbar buttons, handed out as Leading = execute,
			/// Trailing = abort, Center = back, Spacer = next.
			/// </summary>
			private readonly IColumnView executeCommand;
			private readonly IColumnView abortCommand;
			private readonly IColumnView prevCommand;
			private readonly IColumnView nextCommand;
			/// <summary>
			/// All bindings are assigned only by the binder constructor, so a form built with the
			/// parameterless constructor returns null from every accessor.
			/// </summary>
			private readonly ITextBinding fileNameBinding;
			private readonly ITaggable fieldDelimiterBinding;
			private readonly ITaggable csvEncodingBinding;
			private readonly ITaggable textQuoteBinding;
			private readonly INumericBinding skipLinesBinding;
			private readonly ICheckBinding firstLineNamesBinding;
			private readonly ITaggable jsonEncodingBinding;
			private readonly ICheckBinding newCollectionModeBinding;
			private readonly ITextBinding newCollectionNameBinding;
			private readonly ICheckBinding existingCollectionModeBinding;
			private readonly ITaggable existingCollectionNameBinding;
			private readonly ITaggable appendModeBinding;
			/// <summary>
			/// Raised when either the CSV or the JSON radio button changes; subscribers are added
			/// by Opened and removed by Opened2.
			/// </summary>
			private DetailsHandler2 fileKindChanged;
			/// <summary>
			/// Raised with a field's index and its edited definition; subscribers are added by
			/// Closed and removed by Closed2.
			/// </summary>
			private DetailsAddedHandler fieldChanged;
			/// <summary>
			/// While true, the CheckedChanged and CellValueChanged handlers return at once, so
			/// changes the form makes itself are not reported back to subscribers.
			/// </summary>
			private bool updating;
private System.ComponentModel.IContainer components = null;
private PanelControl paSourceFile;
private BarManager barManager;
private Bar barTools;
private BarDockControl barDockControlTop;
private BarDockControl barDockControlBottom;
private BarDockControl barDockControlLeft;
private BarDockControl barDockControlRight;
private PopupMenu pmData;
private ImageCollection ilMain; private RepositoryItemComboBox repositoryItemComboBox1;
private RepositoryItemCheckEdit repositoryItemCheckEdit1;
private BarButtonItem bbExecute;
private BarButtonItem bbAbort;
private BarButtonItem bbPrev;
private LabelControl laJsonHint;
private CheckEdit edJson;
private LabelControl laCsvHint;
private CheckEdit edCsv;
private BarButtonItem bbNext;
private PanelControl paLog;
private PanelControl paJsonOptions;
private WizardInfoPanel paFileTypeInfoPanel;
private WizardInfoPanel paJsonOptionsInfoPanel;
private WizardInfoPanel paLogInfoPanel;
private PanelControl paCsvFileOptions;
private WizardInfoPanel paCsvOptionsInfoPanel;
private PanelControl paImportOptions;
private WizardInfoPanel paImportOptionsInfoPanel;
private LabelControl laFileName;
private DevExpress.XtraEditors.GroupControl paCsvFileOptions2;
private LabelControl laCsvQuote;
private LabelControl laCsvFilePreview;
private TreeList tlCsvFilePreview;
private DevExpress.XtraEditors.ComboBoxEdit edCsvFileEncoding;
private LabelControl laCsvFileEncoding;
private DevExpress.XtraEditors.CheckEdit edCsvFirstLineContainsNames;
private LabelControl laCsvSkipLines;
private DevExpress.XtraEditors.SpinEdit edCsvSkipLines;
private DevExpress.XtraEditors.GroupControl gbOptions;
private DevExpress.XtraEditors.ComboBoxEdit edExistingCollectionName;
private LabelControl laExistingCollectionName;
private DevExpress.XtraEditors.ComboBoxEdit edCsvTextQuote;
private FileEditControl edFileName;
private DevExpress.XtraEditors.ComboBoxEdit edCsvFieldDelimiter;
private LabelControl laFieldsDelimiter;
private PanelControl paCsvCollectionOptions;
private LabelControl laCsvCollectionPreviewHint;
private TreeList tlCsvCollectionPreview;
private TreeListColumn treeListColumn2;
private WizardInfoPanel paCsvOptionsInfoPanel2;
private DevExpress.XtraTreeList.TreeList tlCsvCollectonFields;
private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCsvFieldName;
private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCsvFieldType;
private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxCsvField;
private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCsvFieldImport;
private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
private DevExpress.XtraEditors.CheckEdit edExistingCollectionMode;
private DevExpress.XtraEditors.CheckEdit edNewCollectionMode;
private LabelControl laNewCollectionName;
public DevExpress.XtraEditors.TextEdit edNewCollectionName;
private DevExpress.XtraEditors.ComboBoxEdit edAppendMode;
private LabelControl laAppendMode;
private LogControl edMessages;
private LabelControl laLogMessages;
private DevExpress.XtraEditors.GroupControl gbJsonOptions;
private DevExpress.XtraEditors.ComboBoxEdit edJsonFileEncoding;
private LabelControl laJsonFileEncoding;
	public ImportFileForm()
{
	this.InitializeComponent();
}
	/// <summary>
	/// this() runs InitializeComponent first, so every control exists before it is passed to the
	/// binder.
	/// </summary>
	public ImportFileForm(IControlBinder binder) : this()
{
	this.executeCommand = binder.SetCommandHandler(this.bbExecute);
	this.abortCommand = binder.SetCommandHandler(this.bbAbort);
	this.nextCommand = binder.SetCommandHandler(this.bbNext);
	this.prevCommand = binder.SetCommandHandler(this.bbPrev);
	this.fileNameBinding = binder.SetFileControlHandler(this.edFileName.GetEditor(), null);
	this.fieldDelimiterBinding = binder.SetComboBoxControlHandler(this.edCsvFieldDelimiter, null);
	this.csvEncodingBinding = binder.SetComboBoxControlHandler(this.edCsvFileEncoding, null);
	this.textQuoteBinding = binder.SetComboBoxControlHandler(this.edCsvTextQuote, null);
	this.skipLinesBinding = binder.SetSpinControlHandler(this.edCsvSkipLines, null);
	this.firstLineNamesBinding = binder.SetCheckBoxControlHandler(this.edCsvFirstLineContainsNames, null);

	this.jsonEncodingBinding = binder.SetComboBoxControlHandler(this.edJsonFileEncoding, null);

	this.newCollectionModeBinding = binder.SetCheckBoxControlHandler(this.edNewCollectionMode, null);
	this.newCollectionNameBinding = binder.SetFileControlHandler(this.edNewCollectionName, this.laNewCollectionName);
	this.existingCollectionModeBinding = binder.SetCheckBoxControlHandler(this.edExistingCollectionMode, null);
	this.existingCollectionNameBinding = binder.SetComboBoxControlHandler(this.edExistingCollectionName, this.laExistingCollectionName);
	this.appendModeBinding = binder.SetComboBoxControlHandler(this.edAppendMode, this.laAppendMode);
}
	/// <summary>
	/// Only the JSON and CSV file-option pages renumber the later steps: the CSV path makes import
	/// options step 4 and the log step 5, and the JSON path makes them steps 3 and 4. Any other
	/// enum value throws.
	/// </summary>
	public void SetLayout(ImportPage page)
{
	switch (page)
	{
	case ImportPage.SourceFile:
		this.paSourceFile.BringToFront();
		return;
	case ImportPage.CsvFileOptions:
		this.SwitchToNextPage(4);
		this.paCsvFileOptions.BringToFront();
		return;
	case ImportPage.CsvCollectionOptions:
		this.paCsvCollectionOptions.BringToFront();
		return;
	case ImportPage.JsonOptions:
		this.SwitchToNextPage(3);
		this.paJsonOptions.BringToFront();
		return;
	case ImportPage.ImportOptions:
		this.paImportOptions.BringToFront();
		return;
	case ImportPage.Log:
		this.paLog.BringToFront();
		return;
	default:
		throw new ArgumentOutOfRangeException("page", page, null);
	}
}
	/// <summary>
	/// Overwrites the character at index 5 of each caption, which is the digit in "Step N. ...".
	/// For example, stepNumber 3 turns "Step 4. Import options" into "Step 3. Import options" and
	/// the log caption into "Step 4. ...". Only the first digit of the number is written, so this
	/// holds for steps 1 to 9.
	/// </summary>
	private void SwitchToNextPage(int stepNumber)
{
	StringBuilder stringBuilder = new StringBuilder(this.paImportOptionsInfoPanel.GetWizardCaption());
	stringBuilder[5] = stepNumber.ToString()[0];
	StringBuilder @string = stringBuilder;
	this.paImportOptionsInfoPanel.SetWizardCaption(@string.ToString());
	StringBuilder string2 = new StringBuilder(this.paLogInfoPanel.GetWizardCaption());
	string2[5] = (stepNumber + 1).ToString()[0];
	@string = string2;
	this.paLogInfoPanel.SetWizardCaption(@string.ToString());
}
	public void Clear()
{
	this.edMessages.GetEditor().Clear();
}
	/// <summary>
	/// Each message gets its own CRLF. Info messages use AppendInfo and the rest use plain
	/// AppendText.
	/// </summary>
	public void Show(string message, bool isInfo)
{
	if (isInfo)
	{
		this.edMessages.AppendInfo(message + "\r\n");
	}
	else
	{
		this.edMessages.AppendText(message + "\r\n");
	}
	this.edMessages.ClearAndGoToEnd();
}
	public void Hide(string message)
{
	this.edMessages.AppendColoredText(message + "\r\n");
	this.edMessages.ClearAndGoToEnd();
}
	/// <summary>
	/// Whether the first row becomes column captions follows the current value of the "first line
	/// contains field names" binding, so the binder constructor must have run.
	/// </summary>
	public void LoadMatrix(List<List<string>> rows)
{
	ImportFileForm.FillTreeList(this.tlCsvFilePreview, rows, this.Hint().Value);
}
	/// <summary>
	/// Replaces the choices in the Data type cell editor of the field grid.
	/// </summary>
	public void LoadLabels(IEnumerable<string> fieldTypes)
{
	this.repositoryItemComboBoxCsvField.Items.Clear();
	foreach (string current in fieldTypes)
	{
		this.repositoryItemComboBoxCsvField.Items.Add(current);
	}
}
	/// <summary>
	/// Rebuilds the field grid with one node per definition, tagging each node with its list index.
	/// The updating flag keeps CellValueChanged from reporting these writes. The first node gets
	/// focus after EndUpdate; an empty list leaves the grid empty with no focus.
	/// </summary>
	public void LoadItems(List<CsvFieldDefinition> fields)
{
	this.updating = true;
	this.tlCsvCollectonFields.BeginUpdate();
	try
	{
		this.tlCsvCollectonFields.ClearNodes();
		for (int i = 0; i < fields.Count; i++)
		{
			TreeListNode treeListNode = this.tlCsvCollectonFields.AppendNode(null, null);
			this.SetNodeValues(treeListNode, fields[i], i);
		}
	}
	finally
	{
		this.tlCsvCollectonFields.EndUpdate();
	}
	if (this.tlCsvCollectonFields.Nodes.FirstNode != null)
	{
		this.tlCsvCollectonFields.SetFocusedNode(this.tlCsvCollectonFields.Nodes.FirstNode);
	}
	this.updating = false;
}
	/// <summary>
	/// Unlike LoadMatrix, the first row here is always treated as captions.
	/// </summary>
	public void LoadGrid(List<List<string>> rows)
{
	ImportFileForm.FillTreeList(this.tlCsvCollectionPreview, rows, true);
}
	/// <summary>
	/// Updates an existing preview column and field node in place; nothing is inserted. The column
	/// at index takes the field name as caption and is shown only when IsUnique, which is the value
	/// the Import checkbox shows. The node whose tag index matches is rewritten, and no node
	/// changes if none matches.
	/// </summary>
	public void InsertItem(int index, CsvFieldDefinition field)
{
	this.updating = true;
	DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn = this.tlCsvCollectionPreview.Columns[index];
	treeListColumn.Caption = field.FieldName;
	treeListColumn.Visible = field.IsUnique;
	foreach (TreeListNode treeListNode in this.tlCsvCollectonFields.Nodes)
	{
		if (((ImportFileForm.FieldNodeTag)treeListNode.Tag).GetFieldIndex() == index)
		{
			this.SetNodeValues(treeListNode, field, index);
			break;
		}
	}
	this.updating = false;
}
	protected override System.Drawing.Image GetIconImage()
{
	return ImageResources2.GetImportFileIcon();
}
	/// <summary>
	/// Columns are counted from the first row, so shorter rows leave their trailing cells empty.
	/// Example: [["a","b"],["1","2"]] with a header gives columns a and b and one row 1,2; without
	/// a header it gives two rows and hides the column headers. An empty list clears the tree and
	/// returns inside the try block, so EndUnboundLoad still runs but BestFitColumns is skipped.
	/// </summary>
	private static void FillTreeList(TreeList treeList, List<List<string>> rows, bool firstRowIsHeader)
{
	treeList.BeginUnboundLoad();
	try
	{
		treeList.ClearNodes();
		treeList.Columns.Clear();
		if (rows.Count == 0)
		{
			return;
		}
		for (int i = 0; i < rows[0].Count; i++)
		{
			TreeListColumn treeListColumn = treeList.Columns.Add();
			treeListColumn.UnboundType = UnboundColumnType.String;
			treeListColumn.Visible = true;
			if (firstRowIsHeader)
			{
				treeListColumn.Caption = rows[0][i];
			}
		}
		treeList.OptionsView.ShowColumns = firstRowIsHeader;
		for (int j = (firstRowIsHeader ? 1 : 0); j < rows.Count; j++)
		{
			TreeListNode treeListNode = treeList.AppendNode(null, null);
			for (int k = 0; k < rows[j].Count; k++)
			{
				treeListNode.SetValue(k, rows[j][k]);
			}
		}
	}
	finally
	{
		treeList.EndUnboundLoad();
	}
	treeList.BestFitColumns();
}
	/// <summary>
	/// The tag keeps the definition as it was loaded, and CellValueChanged compares user edits
	/// against it. The tag changes only when this method runs again.
	/// </summary>
	private void SetNodeValues(TreeListNode node, CsvFieldDefinition field, int index)
{
	node.Tag = new ImportFileForm.FieldNodeTag(field, index);
	node.SetValue(this.tlcCsvFieldName, field.FieldName);
	node.SetValue(this.tlcCsvFieldType, field.FieldType);
	node.SetValue(this.tlcCsvFieldImport, field.IsUnique);
}
	/// <summary>
	/// Wired to both the CSV and JSON radio buttons. The delegate is copied to a local before the
	/// null check so a removal between the check and the call cannot leave it null.
	/// </summary>
	private void edCsv_CheckedChanged(object sender, EventArgs e)
{
	if (this.updating)
	{
		return;
	}
	DetailsHandler2 @delegate = this.fileKindChanged;
	if (@delegate == null)
	{
		return;
	}
	@delegate();
}
	/// <summary>
	/// Rebuilds a definition from all three cells of the edited row and reports it with the row's
	/// stored index only when it differs from the tag's definition. For example, changing a field's
	/// data type calls fieldChanged(index, newDefinition), while setting a cell back to its loaded
	/// value reports nothing.
	/// </summary>
	private void tlCsvCollectonFields_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
{
	if (this.updating)
	{
		return;
	}
	ImportFileForm.FieldNodeTag tag = (ImportFileForm.FieldNodeTag)e.Node.Tag;
	CsvFieldDefinition csvField = new CsvFieldDefinition((string)e.Node.GetValue(this.tlcCsvFieldName), (string)e.Node.GetValue(this.tlcCsvFieldType), (bool)e.Node.GetValue(this.tlcCsvFieldImport));
	if (csvField.IsSameAs(tag.GetCsvField()))
	{
		return;
	}
	DetailsAddedHandler @delegate = this.fieldChanged;
	if (@delegate == null)
	{
		return;
	}
	@delegate(tag.GetFieldIndex(), csvField);
}
	/// <summary>
	/// Attached to both the Import checkbox editor and the data-type combo editor. PostEditor
	/// commits the in-cell value right away, so CellValueChanged fires without the user leaving the
	/// cell.
	/// </summary>
	private void repositoryItemCheckEdit2_EditValueChanged(object sender, EventArgs e)
{
	this.tlCsvCollectonFields.PostEditor();
}
	public IColumnView Leading()
{
	return this.executeCommand;
}
	public IColumnView Trailing()
{
	return this.abortCommand;
}
	public IColumnView Center()
{
	return this.prevCommand;
}
	public IColumnView Spacer()
{
	return this.nextCommand;
}
	/// <summary>
	/// CSV takes precedence when checked. If neither radio button is checked, this throws.
	/// </summary>
	public FileKind Mode()
{
	if (this.edCsv.Checked)
	{
		return FileKind.Csv;
	}
	if (!this.edJson.Checked)
	{
		throw new ArgumentOutOfRangeException();
	}
	return FileKind.Json;
}
	/// <summary>
	/// Sets both radio buttons with updating on, so fileKindChanged is not raised. A value other
	/// than Csv or Json unchecks both, after which Mode() throws.
	/// </summary>
	public void Mode(FileKind fileKind)
{
	this.updating = true;
	this.edCsv.Checked = fileKind == FileKind.Csv;
	this.edJson.Checked = fileKind == FileKind.Json;
	this.updating = false;
}
	public ITextBinding Content()
{
	return this.fileNameBinding;
}
	public ITaggable Lower()
{
	return this.fieldDelimiterBinding;
}
	public ITaggable Upper()
{
	return this.csvEncodingBinding;
}
	public ITaggable Middle()
{
	return this.textQuoteBinding;
}
	public INumericBinding Anchor()
{
	return this.skipLinesBinding;
}
	public ICheckBinding Hint()
{
	return this.firstLineNamesBinding;
}
	public ITaggable Inner()
{
	return this.jsonEncodingBinding;
}
	public ICheckBinding Outer()
{
	return this.newCollectionModeBinding;
}
	public ITextBinding Wrapper()
{
	return this.newCollectionNameBinding;
}
	public ICheckBinding Base()
{
	return this.existingCollectionModeBinding;
}
	public ITaggable Extra()
{
	return this.existingCollectionNameBinding;
}
	public ITaggable Overlay()
{
	return this.appendModeBinding;
}
	protected override DevExpress.XtraBars.BarManager[] GetBarManagers()
{
	return new DevExpress.XtraBars.BarManager[]
	{
		this.barManager
	};
}
	/// <summary>
	/// Adds the handler without a lock. If another thread replaced the field between the read and
	/// CompareExchange, the loop retries with the newer value. Opened2, Closed and Closed2 follow
	/// the same pattern.
	/// </summary>
	public void Opened(DetailsHandler2 handler)
{
	DetailsHandler2 init = this.fileKindChanged;
	DetailsHandler2 delegate2;
	do
	{
		delegate2 = init;
		DetailsHandler2 value = (DetailsHandler2)System.Delegate.Combine(delegate2, handler);
		init = System.Threading.Interlocked.CompareExchange<DetailsHandler2>(ref this.fileKindChanged, value, delegate2);
	}
	while (init != delegate2);
}
	public void Opened2(DetailsHandler2 handler)
{
	DetailsHandler2 init = this.fileKindChanged;
	DetailsHandler2 delegate2;
	do
	{
		delegate2 = init;
		DetailsHandler2 value = (DetailsHandler2)System.Delegate.Remove(delegate2, handler);
		init = System.Threading.Interlocked.CompareExchange<DetailsHandler2>(ref this.fileKindChanged, value, delegate2);
	}
	while (init != delegate2);
}
	public void Closed(DetailsAddedHandler handler)
{
	DetailsAddedHandler init = this.fieldChanged;
	DetailsAddedHandler delegate2;
	do
	{
		delegate2 = init;
		DetailsAddedHandler value = (DetailsAddedHandler)System.Delegate.Combine(delegate2, handler);
		init = System.Threading.Interlocked.CompareExchange<DetailsAddedHandler>(ref this.fieldChanged, value, delegate2);
	}
	while (init != delegate2);
}
	public void Closed2(DetailsAddedHandler handler)
{
	DetailsAddedHandler init = this.fieldChanged;
	DetailsAddedHandler delegate2;
	do
	{
		delegate2 = init;
		DetailsAddedHandler value = (DetailsAddedHandler)System.Delegate.Remove(delegate2, handler);
		init = System.Threading.Interlocked.CompareExchange<DetailsAddedHandler>(ref this.fieldChanged, value, delegate2);
	}
	while (init != delegate2);
}
	/// <summary>
	/// Disposes the designer container's components only on an explicit dispose, then lets the base
	/// class finish.
	/// </summary>
	protected override void Dispose(bool disposing)
{
	if (disposing && this.components != null)
	{
		this.components.Dispose();
	}
	base.Dispose(disposing);
}
	/// <summary>
	/// Builds all six pages as Fill-docked panels in the same area. CSV and "new collection" start
	/// checked, and the skip-lines spinner is limited to whole numbers from 0 to 10000.
	/// </summary>
	private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileForm));
this.paSourceFile = new DevExpress.XtraEditors.PanelControl();
this.edFileName = new FileEditControl();
this.laFileName = new DevExpress.XtraEditors.LabelControl();
this.paFileTypeInfoPanel = new WizardInfoPanel();
this.laJsonHint = new DevExpress.XtraEditors.LabelControl();
this.edJson = new DevExpress.XtraEditors.CheckEdit();
this.barManager = new DevExpress.XtraBars.BarManager();
this.barTools = new DevExpress.XtraBars.Bar();
this.bbPrev = new DevExpress.XtraBars.BarButtonItem();
this.bbNext = new DevExpress.XtraBars.BarButtonItem();
this.bbExecute = new DevExpress.XtraBars.BarButtonItem();
this.bbAbort = new DevExpress.XtraBars.BarButtonItem();
this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
this.ilMain = new DevExpress.Utils.ImageCollection();
this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
this.laCsvHint = new DevExpress.XtraEditors.LabelControl();
this.edCsv = new DevExpress.XtraEditors.CheckEdit();
this.pmData = new DevExpress.XtraBars.PopupMenu();
this.paJsonOptions = new DevExpress.XtraEditors.PanelControl();
this.gbJsonOptions = new DevExpress.XtraEditors.GroupControl();
this.edJsonFileEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
this.laJsonFileEncoding = new DevExpress.XtraEditors.LabelControl();
this.paJsonOptionsInfoPanel = new WizardInfoPanel();
this.paLog = new DevExpress.XtraEditors.PanelControl();
this.edMessages = new LogControl();
this.laLogMessages = new DevExpress.XtraEditors.LabelControl();
this.paLogInfoPanel = new WizardInfoPanel();
this.paCsvFileOptions = new DevExpress.XtraEditors.PanelControl();
this.laCsvFilePreview = new DevExpress.XtraEditors.LabelControl();
this.tlCsvFilePreview = new DevExpress.XtraTreeList.TreeList();
this.paCsvFileOptions2 = new DevExpress.XtraEditors.GroupControl();
this.edCsvFieldDelimiter = new DevExpress.XtraEditors.ComboBoxEdit();
this.laFieldsDelimiter = new DevExpress.XtraEditors.LabelControl();
this.edCsvTextQuote = new DevExpress.XtraEditors.ComboBoxEdit();
this.edCsvFileEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
this.laCsvFileEncoding = new DevExpress.XtraEditors.LabelControl();
this.edCsvFirstLineContainsNames = new DevExpress.XtraEditors.CheckEdit();
this.laCsvSkipLines = new DevExpress.XtraEditors.LabelControl();
this.edCsvSkipLines = new DevExpress.XtraEditors.SpinEdit();
this.laCsvQuote = new DevExpress.XtraEditors.LabelControl();
this.paCsvOptionsInfoPanel = new WizardInfoPanel();
this.paImportOptions = new DevExpress.XtraEditors.PanelControl();
this.gbOptions = new DevExpress.XtraEditors.GroupControl();
this.edAppendMode = new DevExpress.XtraEditors.ComboBoxEdit();
this.laAppendMode = new DevExpress.XtraEditors.LabelControl();
this.laNewCollectionName = new DevExpress.XtraEditors.LabelControl();
this.edNewCollectionName = new DevExpress.XtraEditors.TextEdit();
this.edExistingCollectionMode = new DevExpress.XtraEditors.CheckEdit();
this.edNewCollectionMode = new DevExpress.XtraEditors.CheckEdit();
this.edExistingCollectionName = new DevExpress.XtraEditors.ComboBoxEdit();
this.laExistingCollectionName = new DevExpress.XtraEditors.LabelControl();
this.paImportOptionsInfoPanel = new WizardInfoPanel();
this.paCsvCollectionOptions = new DevExpress.XtraEditors.PanelControl();
this.tlCsvCollectonFields = new DevExpress.XtraTreeList.TreeList();
this.tlcCsvFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
this.tlcCsvFieldType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
this.repositoryItemComboBoxCsvField = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
this.tlcCsvFieldImport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
this.laCsvCollectionPreviewHint = new DevExpress.XtraEditors.LabelControl();
this.tlCsvCollectionPreview = new DevExpress.XtraTreeList.TreeList();
this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
this.paCsvOptionsInfoPanel2 = new WizardInfoPanel();
((System.ComponentModel.ISupportInitialize)(this.paSourceFile)).BeginInit();
this.paSourceFile.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.edJson.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edCsv.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.pmData)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.paJsonOptions)).BeginInit();
this.paJsonOptions.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.gbJsonOptions)).BeginInit();
this.gbJsonOptions.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.edJsonFileEncoding.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.paLog)).BeginInit();
this.paLog.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.paCsvFileOptions)).BeginInit();
this.paCsvFileOptions.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.tlCsvFilePreview)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.paCsvFileOptions2)).BeginInit();
this.paCsvFileOptions2.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.edCsvFieldDelimiter.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvTextQuote.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvFileEncoding.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvFirstLineContainsNames.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvSkipLines.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.paImportOptions)).BeginInit();
this.paImportOptions.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.gbOptions)).BeginInit();
this.gbOptions.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.edAppendMode.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edNewCollectionName.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edExistingCollectionMode.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edNewCollectionMode.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.edExistingCollectionName.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.paCsvCollectionOptions)).BeginInit();
this.paCsvCollectionOptions.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.tlCsvCollectonFields)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxCsvField)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.tlCsvCollectionPreview)).BeginInit();
this.SuspendLayout();
// 
// paSourceFile
// 
this.paSourceFile.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.paSourceFile.Appearance.Options.UseFont = true;
this.paSourceFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.paSourceFile.Controls.Add(this.edFileName);
this.paSourceFile.Controls.Add(this.laFileName);
this.paSourceFile.Controls.Add(this.paFileTypeInfoPanel);
this.paSourceFile.Controls.Add(this.laJsonHint);
this.paSourceFile.Controls.Add(this.edJson);
this.paSourceFile.Controls.Add(this.laCsvHint);
this.paSourceFile.Controls.Add(this.edCsv);
this.paSourceFile.Dock = System.Windows.Forms.DockStyle.Fill;
this.paSourceFile.Location = new System.Drawing.Point(0, 31);
this.paSourceFile.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
this.paSourceFile.LookAndFeel.UseDefaultLookAndFeel = false;
this.paSourceFile.Name = "paSourceFile";
this.paSourceFile.Size = new System.Drawing.Size(765, 459);
this.paSourceFile.TabIndex = 0;

// 
// edFileName
// 
this.edFileName.SetDefaultExtension("");
this.edFileName.SetFilter("All files|*.*|CSV files|*.csv|JSON files|*.json|Text files|*.txt");
this.edFileName.SetInitialDirectory("");
this.edFileName.Location = new System.Drawing.Point(101, 202);
this.edFileName.Margin = new System.Windows.Forms.Padding(4);
this.edFileName.Name = "edFileName";
this.edFileName.Size = new System.Drawing.Size(397, 25);
this.edFileName.TabIndex = 37;
// 
// laFileName
// 
this.laFileName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laFileName.Location = new System.Drawing.Point(17, 205);
this.laFileName.Margin = new System.Windows.Forms.Padding(4);
this.laFileName.Name = "laFileName";
this.laFileName.Size = new System.Drawing.Size(56, 16);
this.laFileName.TabIndex = 36;
this.laFileName.Text = "File name";

// 
// paFileTypeInfoPanel
// 
this.paFileTypeInfoPanel.SetWizardCaption("Step 1. Source file");
this.paFileTypeInfoPanel.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
this.paFileTypeInfoPanel.SetComment("Specify the source file format and filename. Click 'Next >' button to continue.");
this.paFileTypeInfoPanel.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
this.paFileTypeInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.paFileTypeInfoPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.paFileTypeInfoPanel.Location = new System.Drawing.Point(0, 0);
this.paFileTypeInfoPanel.Margin = new System.Windows.Forms.Padding(5);
this.paFileTypeInfoPanel.Name = "paFileTypeInfoPanel";
this.paFileTypeInfoPanel.SetCommentIndex(0);
this.paFileTypeInfoPanel.Size = new System.Drawing.Size(765, 68);
this.paFileTypeInfoPanel.TabIndex = 34;
// 
// laJsonHint
// 
this.laJsonHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laJsonHint.Location = new System.Drawing.Point(32, 156);
this.laJsonHint.Name = "laJsonHint";
this.laJsonHint.Size = new System.Drawing.Size(376, 16);
this.laJsonHint.TabIndex = 33;
this.laJsonHint.Text = "Import documents from an JSON (JavaScript Object Notation) file.";
// 
// edJson
// 
this.edJson.Location = new System.Drawing.Point(15, 129);
this.edJson.MenuManager = this.barManager;
this.edJson.Name = "edJson";
this.edJson.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
this.edJson.Properties.Appearance.Options.UseFont = true;
this.edJson.Properties.Caption = "JSON file";
this.edJson.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
this.edJson.Properties.RadioGroupIndex = 1;
this.edJson.Size = new System.Drawing.Size(289, 21);
this.edJson.TabIndex = 32;
this.edJson.TabStop = false;
this.edJson.CheckedChanged += new System.EventHandler(this.edCsv_CheckedChanged);
// 
// barManager
// 
this.barManager.AllowCustomization = false;
this.barManager.AllowQuickCustomization = false;
this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTools});
this.barManager.DockControls.Add(this.barDockControlTop);
this.barManager.DockControls.Add(this.barDockControlBottom);
this.barManager.DockControls.Add(this.barDockControlLeft);
this.barManager.DockControls.Add(this.barDockControlRight);
this.barManager.Form = this;
this.barManager.Images = this.ilMain;
this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbExecute,
            this.bbAbort,
            this.bbPrev,
            this.bbNext});
this.barManager.MaxItemId = 13;
this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1});
// 
// barTools
// 
this.barTools.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.barTools.Appearance.Options.UseFont = true;
this.barTools.BarName = "Toolbar";
this.barTools.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
this.barTools.DockCol = 0;
this.barTools.DockRow = 0;
this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
this.barTools.FloatLocation = new System.Drawing.Point(49, 167);
this.barTools.FloatSize = new System.Drawing.Size(46, 24);
this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPrev, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbNext, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExecute, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAbort)});
this.barTools.OptionsBar.AllowQuickCustomization = false;
this.barTools.OptionsBar.DisableClose = true;
this.barTools.OptionsBar.DisableCustomization = true;
this.barTools.OptionsBar.DrawDragBorder = false;
this.barTools.OptionsBar.UseWholeRow = true;
this.barTools.Text = "Toolbar";
// 
// bbPrev
// 
this.bbPrev.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.bbPrev.Appearance.Options.UseFont = true;
this.bbPrev.Caption = "Back";
this.bbPrev.Hint = "Previous page";
this.bbPrev.Id = 11;
this.bbPrev.ImageIndex = 2;
this.bbPrev.Name = "bbPrev";
this.bbPrev.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
// 
// bbNext
// 
this.bbNext.Caption = "Next";
this.bbNext.Hint = "Next page";
this.bbNext.Id = 12;
this.bbNext.ImageIndex = 3;
this.bbNext.Name = "bbNext";
this.bbNext.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
// 
// bbExecute
// 
this.bbExecute.Caption = "Execute";
this.bbExecute.Hint = "Execute";
this.bbExecute.Id = 7;
this.bbExecute.ImageIndex = 0;
this.bbExecute.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
this.bbExecute.Name = "bbExecute";
this.bbExecute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
// 
// bbAbort
// 
this.bbAbort.Caption = "Stop";
this.bbAbort.Hint = "Stop Execution";
this.bbAbort.Id = 10;
this.bbAbort.ImageIndex = 1;
this.bbAbort.Name = "bbAbort";
this.bbAbort.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
// 
// barDockControlTop
// 
this.barDockControlTop.CausesValidation = false;
this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
this.barDockControlTop.Size = new System.Drawing.Size(765, 31);
// 
// barDockControlBottom
// 
this.barDockControlBottom.CausesValidation = false;
this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
this.barDockControlBottom.Location = new System.Drawing.Point(0, 490);
this.barDockControlBottom.Size = new System.Drawing.Size(765, 0);
// 
// barDockControlLeft
// 
this.barDockControlLeft.CausesValidation = false;
this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
this.barDockControlLeft.Size = new System.Drawing.Size(0, 459);
// 
// barDockControlRight
// 
this.barDockControlRight.CausesValidation = false;
this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
this.barDockControlRight.Location = new System.Drawing.Point(765, 31);
this.barDockControlRight.Size = new System.Drawing.Size(0, 459);
// 
// ilMain
// 
this.ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
this.ilMain.Images.SetKeyName(0, "Execute.png");
this.ilMain.Images.SetKeyName(1, "cancel.png");
this.ilMain.Images.SetKeyName(2, "prev.png");
this.ilMain.Images.SetKeyName(3, "next.png");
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
this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
// 
// laCsvHint
// 
this.laCsvHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laCsvHint.Location = new System.Drawing.Point(32, 107);
this.laCsvHint.Name = "laCsvHint";
this.laCsvHint.Size = new System.Drawing.Size(362, 16);
this.laCsvHint.TabIndex = 31;
this.laCsvHint.Text = "Import documents from a CSV (Comma Separated Values) file.";
// 
// edCsv
// 
this.edCsv.EditValue = true;
this.edCsv.Location = new System.Drawing.Point(15, 80);
this.edCsv.MenuManager = this.barManager;
this.edCsv.Name = "edCsv";
this.edCsv.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
this.edCsv.Properties.Appearance.Options.UseFont = true;
this.edCsv.Properties.Caption = "CSV file";
this.edCsv.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
this.edCsv.Properties.RadioGroupIndex = 1;
this.edCsv.Size = new System.Drawing.Size(289, 21);
this.edCsv.TabIndex = 30;
this.edCsv.CheckedChanged += new System.EventHandler(this.edCsv_CheckedChanged);
// 
// pmData
// 
this.pmData.Manager = this.barManager;
this.pmData.Name = "pmData";
// 
// paJsonOptions
// 
this.paJsonOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.paJsonOptions.Appearance.Options.UseFont = true;
this.paJsonOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.paJsonOptions.Controls.Add(this.gbJsonOptions);
this.paJsonOptions.Controls.Add(this.paJsonOptionsInfoPanel);
this.paJsonOptions.Dock = System.Windows.Forms.DockStyle.Fill;
this.paJsonOptions.Location = new System.Drawing.Point(0, 31);
this.paJsonOptions.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
this.paJsonOptions.LookAndFeel.UseDefaultLookAndFeel = false;
this.paJsonOptions.Name = "paJsonOptions";
this.paJsonOptions.Size = new System.Drawing.Size(765, 459);
this.paJsonOptions.TabIndex = 5;
// 
// gbJsonOptions
// 
this.gbJsonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.gbJsonOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.gbJsonOptions.Appearance.Options.UseFont = true;
this.gbJsonOptions.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
this.gbJsonOptions.AppearanceCaption.Options.UseFont = true;
this.gbJsonOptions.Controls.Add(this.edJsonFileEncoding);
this.gbJsonOptions.Controls.Add(this.laJsonFileEncoding);
this.gbJsonOptions.Location = new System.Drawing.Point(12, 74);
this.gbJsonOptions.Name = "gbJsonOptions";
this.gbJsonOptions.Size = new System.Drawing.Size(741, 62);
this.gbJsonOptions.TabIndex = 36;
this.gbJsonOptions.Text = "Options";
// 
// edJsonFileEncoding
// 
this.edJsonFileEncoding.Location = new System.Drawing.Point(120, 25);
this.edJsonFileEncoding.Name = "edJsonFileEncoding";
this.edJsonFileEncoding.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edJsonFileEncoding.Properties.Appearance.Options.UseFont = true;
this.edJsonFileEncoding.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
this.edJsonFileEncoding.Properties.AppearanceDropDown.Options.UseFont = true;
this.edJsonFileEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.edJsonFileEncoding.Properties.DropDownRows = 15;
this.edJsonFileEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
this.edJsonFileEncoding.Size = new System.Drawing.Size(267, 23);
this.edJsonFileEncoding.TabIndex = 8;
// 
// laJsonFileEncoding
// 
this.laJsonFileEncoding.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laJsonFileEncoding.Location = new System.Drawing.Point(12, 29);
this.laJsonFileEncoding.Name = "laJsonFileEncoding";
this.laJsonFileEncoding.Size = new System.Drawing.Size(75, 16);
this.laJsonFileEncoding.TabIndex = 7;
this.laJsonFileEncoding.Text = "File encoding";
// 
// paJsonOptionsInfoPanel
// 
this.paJsonOptionsInfoPanel.SetWizardCaption("Step 2. JSON Options");
this.paJsonOptionsInfoPanel.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
this.paJsonOptionsInfoPanel.SetComment("Adjust JSON options.");
this.paJsonOptionsInfoPanel.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
this.paJsonOptionsInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.paJsonOptionsInfoPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.paJsonOptionsInfoPanel.Location = new System.Drawing.Point(0, 0);
this.paJsonOptionsInfoPanel.Margin = new System.Windows.Forms.Padding(5);
this.paJsonOptionsInfoPanel.Name = "paJsonOptionsInfoPanel";
this.paJsonOptionsInfoPanel.SetCommentIndex(0);
this.paJsonOptionsInfoPanel.Size = new System.Drawing.Size(765, 68);
this.paJsonOptionsInfoPanel.TabIndex = 35;
// 
// paLog
// 
this.paLog.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.paLog.Appearance.Options.UseFont = true;
this.paLog.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.paLog.ContentImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
this.paLog.Controls.Add(this.edMessages);
this.paLog.Controls.Add(this.laLogMessages);
this.paLog.Controls.Add(this.paLogInfoPanel);
this.paLog.Dock = System.Windows.Forms.DockStyle.Fill;
this.paLog.Location = new System.Drawing.Point(0, 31);
this.paLog.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
this.paLog.LookAndFeel.UseDefaultLookAndFeel = false;
this.paLog.Name = "paLog";
this.paLog.Size = new System.Drawing.Size(765, 459);
this.paLog.TabIndex = 7;
// 
// edMessages
// 
this.edMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.edMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
this.edMessages.Location = new System.Drawing.Point(12, 97);
this.edMessages.Margin = new System.Windows.Forms.Padding(4);
this.edMessages.Name = "edMessages";
this.edMessages.SetReadOnly(true);
this.edMessages.Size = new System.Drawing.Size(739, 349);
this.edMessages.TabIndex = 38;
// 
// laLogMessages
// 
this.laLogMessages.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laLogMessages.Location = new System.Drawing.Point(12, 74);
this.laLogMessages.Name = "laLogMessages";
this.laLogMessages.Size = new System.Drawing.Size(59, 16);
this.laLogMessages.TabIndex = 37;
this.laLogMessages.Text = "Import log";
// 
// paLogInfoPanel
// 
this.paLogInfoPanel.SetWizardCaption("Step 6. Import Progress");
this.paLogInfoPanel.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
this.paLogInfoPanel.SetComment("Data importing progress");
this.paLogInfoPanel.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
this.paLogInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.paLogInfoPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.paLogInfoPanel.Location = new System.Drawing.Point(0, 0);
this.paLogInfoPanel.Margin = new System.Windows.Forms.Padding(5);
this.paLogInfoPanel.Name = "paLogInfoPanel";
this.paLogInfoPanel.SetCommentIndex(0);
this.paLogInfoPanel.Size = new System.Drawing.Size(765, 68);
this.paLogInfoPanel.TabIndex = 36;
// 
// paCsvFileOptions
// 
this.paCsvFileOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.paCsvFileOptions.Appearance.Options.UseFont = true;
this.paCsvFileOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.paCsvFileOptions.Controls.Add(this.laCsvFilePreview);
this.paCsvFileOptions.Controls.Add(this.tlCsvFilePreview);
this.paCsvFileOptions.Controls.Add(this.paCsvFileOptions2);
this.paCsvFileOptions.Controls.Add(this.paCsvOptionsInfoPanel);
this.paCsvFileOptions.Dock = System.Windows.Forms.DockStyle.Fill;
this.paCsvFileOptions.Location = new System.Drawing.Point(0, 31);
this.paCsvFileOptions.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
this.paCsvFileOptions.LookAndFeel.UseDefaultLookAndFeel = false;
this.paCsvFileOptions.Name = "paCsvFileOptions";
this.paCsvFileOptions.Size = new System.Drawing.Size(765, 459);
this.paCsvFileOptions.TabIndex = 17;
// 
// laCsvFilePreview
// 
this.laCsvFilePreview.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laCsvFilePreview.Location = new System.Drawing.Point(15, 242);
this.laCsvFilePreview.Name = "laCsvFilePreview";
this.laCsvFilePreview.Size = new System.Drawing.Size(163, 16);
this.laCsvFilePreview.TabIndex = 4;
this.laCsvFilePreview.Text = "Preview of the first 100 lines";
// 
// tlCsvFilePreview
// 
this.tlCsvFilePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlCsvFilePreview.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlCsvFilePreview.Appearance.HeaderPanel.Options.UseFont = true;
this.tlCsvFilePreview.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlCsvFilePreview.Appearance.Row.Options.UseFont = true;
this.tlCsvFilePreview.Location = new System.Drawing.Point(12, 264);
this.tlCsvFilePreview.Name = "tlCsvFilePreview";
this.tlCsvFilePreview.OptionsBehavior.Editable = false;
this.tlCsvFilePreview.OptionsMenu.EnableColumnMenu = false;
this.tlCsvFilePreview.OptionsMenu.EnableFooterMenu = false;
this.tlCsvFilePreview.OptionsView.AutoWidth = false;
this.tlCsvFilePreview.OptionsView.ShowRoot = false;
this.tlCsvFilePreview.Size = new System.Drawing.Size(740, 184);
this.tlCsvFilePreview.TabIndex = 0;
// 
// paCsvFileOptions2
// 
this.paCsvFileOptions2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.paCsvFileOptions2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.paCsvFileOptions2.Appearance.Options.UseFont = true;
this.paCsvFileOptions2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
this.paCsvFileOptions2.AppearanceCaption.Options.UseFont = true;
this.paCsvFileOptions2.Controls.Add(this.edCsvFieldDelimiter);
this.paCsvFileOptions2.Controls.Add(this.laFieldsDelimiter);
this.paCsvFileOptions2.Controls.Add(this.edCsvTextQuote);
this.paCsvFileOptions2.Controls.Add(this.edCsvFileEncoding);
this.paCsvFileOptions2.Controls.Add(this.laCsvFileEncoding);
this.paCsvFileOptions2.Controls.Add(this.edCsvFirstLineContainsNames);
this.paCsvFileOptions2.Controls.Add(this.laCsvSkipLines);
this.paCsvFileOptions2.Controls.Add(this.edCsvSkipLines);
this.paCsvFileOptions2.Controls.Add(this.laCsvQuote);
this.paCsvFileOptions2.Location = new System.Drawing.Point(12, 74);
this.paCsvFileOptions2.Name = "paCsvFileOptions2";
this.paCsvFileOptions2.Size = new System.Drawing.Size(741, 155);
this.paCsvFileOptions2.TabIndex = 0;
this.paCsvFileOptions2.Text = "Options";
// 
// edCsvFieldDelimiter
// 
this.edCsvFieldDelimiter.Location = new System.Drawing.Point(120, 25);
this.edCsvFieldDelimiter.Name = "edCsvFieldDelimiter";
this.edCsvFieldDelimiter.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvFieldDelimiter.Properties.Appearance.Options.UseFont = true;
this.edCsvFieldDelimiter.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvFieldDelimiter.Properties.AppearanceDropDown.Options.UseFont = true;
this.edCsvFieldDelimiter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.edCsvFieldDelimiter.Properties.DropDownRows = 15;
this.edCsvFieldDelimiter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
this.edCsvFieldDelimiter.Size = new System.Drawing.Size(146, 23);
this.edCsvFieldDelimiter.TabIndex = 1;
// 
// laFieldsDelimiter
// 
this.laFieldsDelimiter.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laFieldsDelimiter.Location = new System.Drawing.Point(12, 30);
this.laFieldsDelimiter.Name = "laFieldsDelimiter";
this.laFieldsDelimiter.Size = new System.Drawing.Size(87, 16);
this.laFieldsDelimiter.TabIndex = 0;
this.laFieldsDelimiter.Text = "Fields delimiter";
// 
// edCsvTextQuote
// 
this.edCsvTextQuote.Location = new System.Drawing.Point(120, 56);
this.edCsvTextQuote.Name = "edCsvTextQuote";
this.edCsvTextQuote.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvTextQuote.Properties.Appearance.Options.UseFont = true;
this.edCsvTextQuote.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvTextQuote.Properties.AppearanceDropDown.Options.UseFont = true;
this.edCsvTextQuote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.edCsvTextQuote.Properties.DropDownRows = 15;
this.edCsvTextQuote.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
this.edCsvTextQuote.Size = new System.Drawing.Size(70, 23);
this.edCsvTextQuote.TabIndex = 3;
// 
// edCsvFileEncoding
// 
this.edCsvFileEncoding.Location = new System.Drawing.Point(120, 118);
this.edCsvFileEncoding.Name = "edCsvFileEncoding";
this.edCsvFileEncoding.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvFileEncoding.Properties.Appearance.Options.UseFont = true;
this.edCsvFileEncoding.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvFileEncoding.Properties.AppearanceDropDown.Options.UseFont = true;
this.edCsvFileEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.edCsvFileEncoding.Properties.DropDownRows = 15;
this.edCsvFileEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
this.edCsvFileEncoding.Size = new System.Drawing.Size(267, 23);
this.edCsvFileEncoding.TabIndex = 8;
// 
// laCsvFileEncoding
// 
this.laCsvFileEncoding.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laCsvFileEncoding.Location = new System.Drawing.Point(12, 122);
this.laCsvFileEncoding.Name = "laCsvFileEncoding";
this.laCsvFileEncoding.Size = new System.Drawing.Size(75, 16);
this.laCsvFileEncoding.TabIndex = 7;
this.laCsvFileEncoding.Text = "File encoding";
// 
// edCsvFirstLineContainsNames
// 
this.edCsvFirstLineContainsNames.Location = new System.Drawing.Point(248, 88);
this.edCsvFirstLineContainsNames.MenuManager = this.barManager;
this.edCsvFirstLineContainsNames.Name = "edCsvFirstLineContainsNames";
this.edCsvFirstLineContainsNames.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvFirstLineContainsNames.Properties.Appearance.Options.UseFont = true;
this.edCsvFirstLineContainsNames.Properties.Caption = "First line contains field names";
this.edCsvFirstLineContainsNames.Size = new System.Drawing.Size(370, 21);
this.edCsvFirstLineContainsNames.TabIndex = 6;
// 
// laCsvSkipLines
// 
this.laCsvSkipLines.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laCsvSkipLines.Location = new System.Drawing.Point(12, 91);
this.laCsvSkipLines.Name = "laCsvSkipLines";
this.laCsvSkipLines.Size = new System.Drawing.Size(80, 16);
this.laCsvSkipLines.TabIndex = 4;
this.laCsvSkipLines.Text = "Skip first lines";
// 
// edCsvSkipLines
// 
this.edCsvSkipLines.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
this.edCsvSkipLines.Location = new System.Drawing.Point(120, 87);
this.edCsvSkipLines.MenuManager = this.barManager;
this.edCsvSkipLines.Name = "edCsvSkipLines";
this.edCsvSkipLines.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edCsvSkipLines.Properties.Appearance.Options.UseFont = true;
this.edCsvSkipLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
this.edCsvSkipLines.Properties.Mask.EditMask = "D";
this.edCsvSkipLines.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
this.edCsvSkipLines.Size = new System.Drawing.Size(70, 23);
this.edCsvSkipLines.TabIndex = 5;
// 
// laCsvQuote
// 
this.laCsvQuote.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laCsvQuote.Location = new System.Drawing.Point(12, 60);
this.laCsvQuote.Name = "laCsvQuote";
this.laCsvQuote.Size = new System.Drawing.Size(70, 16);
this.laCsvQuote.TabIndex = 2;
this.laCsvQuote.Text = "String quote";
// 
// paCsvOptionsInfoPanel
// 
this.paCsvOptionsInfoPanel.SetWizardCaption("Step 2. CSV options");
this.paCsvOptionsInfoPanel.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
this.paCsvOptionsInfoPanel.SetComment("Adjust CSV file options.");
this.paCsvOptionsInfoPanel.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
this.paCsvOptionsInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.paCsvOptionsInfoPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.paCsvOptionsInfoPanel.Location = new System.Drawing.Point(0, 0);
this.paCsvOptionsInfoPanel.Margin = new System.Windows.Forms.Padding(5);
this.paCsvOptionsInfoPanel.Name = "paCsvOptionsInfoPanel";
this.paCsvOptionsInfoPanel.SetCommentIndex(0);
this.paCsvOptionsInfoPanel.Size = new System.Drawing.Size(765, 68);
this.paCsvOptionsInfoPanel.TabIndex = 35;
// 
// paImportOptions
// 
this.paImportOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.paImportOptions.Appearance.Options.UseFont = true;
this.paImportOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.paImportOptions.Controls.Add(this.gbOptions);
this.paImportOptions.Controls.Add(this.paImportOptionsInfoPanel);
this.paImportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
this.paImportOptions.Location = new System.Drawing.Point(0, 31);
this.paImportOptions.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
this.paImportOptions.LookAndFeel.UseDefaultLookAndFeel = false;
this.paImportOptions.Name = "paImportOptions";
this.paImportOptions.Size = new System.Drawing.Size(765, 459);
this.paImportOptions.TabIndex = 22;
// 
// gbOptions
// 
this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.gbOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.gbOptions.Appearance.Options.UseFont = true;
this.gbOptions.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
this.gbOptions.AppearanceCaption.Options.UseFont = true;
this.gbOptions.Controls.Add(this.edAppendMode);
this.gbOptions.Controls.Add(this.laAppendMode);
this.gbOptions.Controls.Add(this.laNewCollectionName);
this.gbOptions.Controls.Add(this.edNewCollectionName);
this.gbOptions.Controls.Add(this.edExistingCollectionMode);
this.gbOptions.Controls.Add(this.edNewCollectionMode);
this.gbOptions.Controls.Add(this.edExistingCollectionName);
this.gbOptions.Controls.Add(this.laExistingCollectionName);
this.gbOptions.Location = new System.Drawing.Point(12, 75);
this.gbOptions.Name = "gbOptions";
this.gbOptions.Size = new System.Drawing.Size(740, 187);
this.gbOptions.TabIndex = 37;
this.gbOptions.Text = "Options";
// 
// edAppendMode
// 
this.edAppendMode.Location = new System.Drawing.Point(148, 148);
this.edAppendMode.Name = "edAppendMode";
this.edAppendMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edAppendMode.Properties.Appearance.Options.UseFont = true;
this.edAppendMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
this.edAppendMode.Properties.AppearanceDropDown.Options.UseFont = true;
this.edAppendMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.edAppendMode.Properties.DropDownRows = 15;
this.edAppendMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
this.edAppendMode.Size = new System.Drawing.Size(261, 23);
this.edAppendMode.TabIndex = 4;
// 
// laAppendMode
// 
this.laAppendMode.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laAppendMode.Location = new System.Drawing.Point(30, 152);
this.laAppendMode.Name = "laAppendMode";
this.laAppendMode.Size = new System.Drawing.Size(79, 16);
this.laAppendMode.TabIndex = 31;
this.laAppendMode.Text = "Append mode";
// 
// laNewCollectionName
// 
this.laNewCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laNewCollectionName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
this.laNewCollectionName.Location = new System.Drawing.Point(30, 57);
this.laNewCollectionName.Name = "laNewCollectionName";
this.laNewCollectionName.Size = new System.Drawing.Size(112, 20);
this.laNewCollectionName.TabIndex = 28;
this.laNewCollectionName.Text = "Collection name";
// 
// edNewCollectionName
// 
this.edNewCollectionName.Location = new System.Drawing.Point(148, 56);
this.edNewCollectionName.Name = "edNewCollectionName";
this.edNewCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edNewCollectionName.Properties.Appearance.Options.UseFont = true;
this.edNewCollectionName.Size = new System.Drawing.Size(333, 23);
this.edNewCollectionName.TabIndex = 1;
// 
// edExistingCollectionMode
// 
this.edExistingCollectionMode.Location = new System.Drawing.Point(6, 90);
this.edExistingCollectionMode.MenuManager = this.barManager;
this.edExistingCollectionMode.Name = "edExistingCollectionMode";
this.edExistingCollectionMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edExistingCollectionMode.Properties.Appearance.Options.UseFont = true;
this.edExistingCollectionMode.Properties.Caption = "Append existing collection";
this.edExistingCollectionMode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
this.edExistingCollectionMode.Properties.RadioGroupIndex = 1;
this.edExistingCollectionMode.Size = new System.Drawing.Size(306, 21);
this.edExistingCollectionMode.TabIndex = 2;
this.edExistingCollectionMode.TabStop = false;
// 
// edNewCollectionMode
// 
this.edNewCollectionMode.EditValue = true;
this.edNewCollectionMode.Location = new System.Drawing.Point(10, 32);
this.edNewCollectionMode.MenuManager = this.barManager;
this.edNewCollectionMode.Name = "edNewCollectionMode";
this.edNewCollectionMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edNewCollectionMode.Properties.Appearance.Options.UseFont = true;
this.edNewCollectionMode.Properties.Caption = "Import into new collection";
this.edNewCollectionMode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
this.edNewCollectionMode.Properties.RadioGroupIndex = 1;
this.edNewCollectionMode.Size = new System.Drawing.Size(306, 21);
this.edNewCollectionMode.TabIndex = 0;
// 
// edExistingCollectionName
// 
this.edExistingCollectionName.Location = new System.Drawing.Point(148, 117);
this.edExistingCollectionName.Name = "edExistingCollectionName";
this.edExistingCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.edExistingCollectionName.Properties.Appearance.Options.UseFont = true;
this.edExistingCollectionName.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
this.edExistingCollectionName.Properties.AppearanceDropDown.Options.UseFont = true;
this.edExistingCollectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.edExistingCollectionName.Properties.DropDownRows = 15;
this.edExistingCollectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
this.edExistingCollectionName.Size = new System.Drawing.Size(333, 23);
this.edExistingCollectionName.TabIndex = 3;
// 
// laExistingCollectionName
// 
this.laExistingCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laExistingCollectionName.Location = new System.Drawing.Point(30, 121);
this.laExistingCollectionName.Name = "laExistingCollectionName";
this.laExistingCollectionName.Size = new System.Drawing.Size(91, 16);
this.laExistingCollectionName.TabIndex = 0;
this.laExistingCollectionName.Text = "Collection name";
// 
// paImportOptionsInfoPanel
// 
this.paImportOptionsInfoPanel.SetWizardCaption("Step 4. Import options");
this.paImportOptionsInfoPanel.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
this.paImportOptionsInfoPanel.SetComment("Adjust import options and click Execute button to start the import.");
this.paImportOptionsInfoPanel.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
this.paImportOptionsInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.paImportOptionsInfoPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.paImportOptionsInfoPanel.Location = new System.Drawing.Point(0, 0);
this.paImportOptionsInfoPanel.Margin = new System.Windows.Forms.Padding(5);
this.paImportOptionsInfoPanel.Name = "paImportOptionsInfoPanel";
this.paImportOptionsInfoPanel.SetCommentIndex(0);
this.paImportOptionsInfoPanel.Size = new System.Drawing.Size(765, 68);
this.paImportOptionsInfoPanel.TabIndex = 36;
// 
// paCsvCollectionOptions
// 
this.paCsvCollectionOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.paCsvCollectionOptions.Appearance.Options.UseFont = true;
this.paCsvCollectionOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.paCsvCollectionOptions.Controls.Add(this.tlCsvCollectonFields);
this.paCsvCollectionOptions.Controls.Add(this.laCsvCollectionPreviewHint);
this.paCsvCollectionOptions.Controls.Add(this.tlCsvCollectionPreview);
this.paCsvCollectionOptions.Controls.Add(this.paCsvOptionsInfoPanel2);
this.paCsvCollectionOptions.Dock = System.Windows.Forms.DockStyle.Fill;
this.paCsvCollectionOptions.Location = new System.Drawing.Point(0, 31);
this.paCsvCollectionOptions.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
this.paCsvCollectionOptions.LookAndFeel.UseDefaultLookAndFeel = false;
this.paCsvCollectionOptions.Name = "paCsvCollectionOptions";
this.paCsvCollectionOptions.Size = new System.Drawing.Size(765, 459);
this.paCsvCollectionOptions.TabIndex = 27;
// 
// tlCsvCollectonFields
// 
this.tlCsvCollectonFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlCsvCollectonFields.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlCsvCollectonFields.Appearance.HeaderPanel.Options.UseFont = true;
this.tlCsvCollectonFields.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlCsvCollectonFields.Appearance.Row.Options.UseFont = true;
this.tlCsvCollectonFields.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCsvFieldName,
            this.tlcCsvFieldType,
            this.tlcCsvFieldImport});
this.tlCsvCollectonFields.Location = new System.Drawing.Point(12, 82);
this.tlCsvCollectonFields.Name = "tlCsvCollectonFields";
this.tlCsvCollectonFields.OptionsBehavior.AllowIndeterminateCheckState = true;
this.tlCsvCollectonFields.OptionsMenu.EnableColumnMenu = false;
this.tlCsvCollectonFields.OptionsMenu.EnableFooterMenu = false;
this.tlCsvCollectonFields.OptionsView.ShowRoot = false;
this.tlCsvCollectonFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemComboBoxCsvField});
this.tlCsvCollectonFields.Size = new System.Drawing.Size(740, 147);
this.tlCsvCollectonFields.TabIndex = 36;
this.tlCsvCollectonFields.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlCsvCollectonFields_CellValueChanged);
// 
// tlcCsvFieldName
// 
this.tlcCsvFieldName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlcCsvFieldName.AppearanceCell.Options.UseFont = true;
this.tlcCsvFieldName.Caption = "Field name";
this.tlcCsvFieldName.ColumnEdit = this.repositoryItemTextEdit1;
this.tlcCsvFieldName.FieldName = "FieldName";
this.tlcCsvFieldName.Name = "tlcCsvFieldName";
this.tlcCsvFieldName.OptionsColumn.AllowMove = false;
this.tlcCsvFieldName.OptionsColumn.AllowSort = false;
this.tlcCsvFieldName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
this.tlcCsvFieldName.Visible = true;
this.tlcCsvFieldName.VisibleIndex = 0;
this.tlcCsvFieldName.Width = 172;
// 
// repositoryItemTextEdit1
// 
this.repositoryItemTextEdit1.AutoHeight = false;
this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
// 
// tlcCsvFieldType
// 
this.tlcCsvFieldType.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlcCsvFieldType.AppearanceCell.Options.UseFont = true;
this.tlcCsvFieldType.Caption = "Data type";
this.tlcCsvFieldType.ColumnEdit = this.repositoryItemComboBoxCsvField;
this.tlcCsvFieldType.FieldName = "DataType";
this.tlcCsvFieldType.Name = "tlcCsvFieldType";
this.tlcCsvFieldType.OptionsColumn.AllowMove = false;
this.tlcCsvFieldType.OptionsColumn.AllowSort = false;
this.tlcCsvFieldType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
this.tlcCsvFieldType.Visible = true;
this.tlcCsvFieldType.VisibleIndex = 1;
this.tlcCsvFieldType.Width = 160;
// 
// repositoryItemComboBoxCsvField
// 
this.repositoryItemComboBoxCsvField.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.repositoryItemComboBoxCsvField.Appearance.Options.UseFont = true;
this.repositoryItemComboBoxCsvField.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
this.repositoryItemComboBoxCsvField.AppearanceDropDown.Options.UseFont = true;
this.repositoryItemComboBoxCsvField.AutoHeight = false;
this.repositoryItemComboBoxCsvField.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.repositoryItemComboBoxCsvField.DropDownRows = 15;
this.repositoryItemComboBoxCsvField.Name = "repositoryItemComboBoxCsvField";
this.repositoryItemComboBoxCsvField.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
this.repositoryItemComboBoxCsvField.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
this.repositoryItemComboBoxCsvField.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit2_EditValueChanged);
// 
// tlcCsvFieldImport
// 
this.tlcCsvFieldImport.Caption = "Import";
this.tlcCsvFieldImport.ColumnEdit = this.repositoryItemCheckEdit2;
this.tlcCsvFieldImport.FieldName = "Import";
this.tlcCsvFieldImport.Name = "tlcCsvFieldImport";
this.tlcCsvFieldImport.OptionsColumn.AllowMove = false;
this.tlcCsvFieldImport.OptionsColumn.AllowSort = false;
this.tlcCsvFieldImport.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
this.tlcCsvFieldImport.Visible = true;
this.tlcCsvFieldImport.VisibleIndex = 2;
this.tlcCsvFieldImport.Width = 50;
// 
// repositoryItemCheckEdit2
// 
this.repositoryItemCheckEdit2.AutoHeight = false;
this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
this.repositoryItemCheckEdit2.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit2_EditValueChanged);
// 
// laCsvCollectionPreviewHint
// 
this.laCsvCollectionPreviewHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
this.laCsvCollectionPreviewHint.Location = new System.Drawing.Point(15, 242);
this.laCsvCollectionPreviewHint.Name = "laCsvCollectionPreviewHint";
this.laCsvCollectionPreviewHint.Size = new System.Drawing.Size(163, 16);
this.laCsvCollectionPreviewHint.TabIndex = 4;
this.laCsvCollectionPreviewHint.Text = "Preview of the first 100 lines";
// 
// tlCsvCollectionPreview
// 
this.tlCsvCollectionPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlCsvCollectionPreview.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlCsvCollectionPreview.Appearance.HeaderPanel.Options.UseFont = true;
this.tlCsvCollectionPreview.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
this.tlCsvCollectionPreview.Appearance.Row.Options.UseFont = true;
this.tlCsvCollectionPreview.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
this.tlCsvCollectionPreview.Location = new System.Drawing.Point(12, 264);
this.tlCsvCollectionPreview.Name = "tlCsvCollectionPreview";
this.tlCsvCollectionPreview.OptionsBehavior.Editable = false;
this.tlCsvCollectionPreview.OptionsMenu.EnableColumnMenu = false;
this.tlCsvCollectionPreview.OptionsMenu.EnableFooterMenu = false;
this.tlCsvCollectionPreview.OptionsView.AutoWidth = false;
this.tlCsvCollectionPreview.OptionsView.ShowRoot = false;
this.tlCsvCollectionPreview.Size = new System.Drawing.Size(740, 184);
this.tlCsvCollectionPreview.TabIndex = 0;
// 
// treeListColumn2
// 
this.treeListColumn2.Caption = "treeListColumn1";
this.treeListColumn2.FieldName = "treeListColumn1";
this.treeListColumn2.Name = "treeListColumn2";
this.treeListColumn2.Visible = true;
this.treeListColumn2.VisibleIndex = 0;
this.treeListColumn2.Width = 113;
// 
// paCsvOptionsInfoPanel2
// 
this.paCsvOptionsInfoPanel2.SetWizardCaption("Step 3. MongoDB collection options");
this.paCsvOptionsInfoPanel2.SetWizardCaptionFont(new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold));
this.paCsvOptionsInfoPanel2.SetComment("Adjust MongoDB collection options.");
this.paCsvOptionsInfoPanel2.SetCommentFont(new System.Drawing.Font("Tahoma", 10F));
this.paCsvOptionsInfoPanel2.Dock = System.Windows.Forms.DockStyle.Top;
this.paCsvOptionsInfoPanel2.Font = new System.Drawing.Font("Tahoma", 10F);
this.paCsvOptionsInfoPanel2.Location = new System.Drawing.Point(0, 0);
this.paCsvOptionsInfoPanel2.Margin = new System.Windows.Forms.Padding(5);
this.paCsvOptionsInfoPanel2.Name = "paCsvOptionsInfoPanel2";
this.paCsvOptionsInfoPanel2.SetCommentIndex(0);
this.paCsvOptionsInfoPanel2.Size = new System.Drawing.Size(765, 68);
this.paCsvOptionsInfoPanel2.TabIndex = 35;
// 
// ImportFileForm
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.paSourceFile);
this.Controls.Add(this.paLog);
this.Controls.Add(this.paImportOptions);
this.Controls.Add(this.paCsvCollectionOptions);
this.Controls.Add(this.paJsonOptions);
this.Controls.Add(this.paCsvFileOptions);
this.Controls.Add(this.barDockControlLeft);
this.Controls.Add(this.barDockControlRight);
this.Controls.Add(this.barDockControlBottom);
this.Controls.Add(this.barDockControlTop);
this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
this.Name = "ImportFileForm";
this.Size = new System.Drawing.Size(765, 490);
((System.ComponentModel.ISupportInitialize)(this.paSourceFile)).EndInit();
this.paSourceFile.ResumeLayout(false);
this.paSourceFile.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.edJson.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edCsv.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.pmData)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.paJsonOptions)).EndInit();
this.paJsonOptions.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.gbJsonOptions)).EndInit();
this.gbJsonOptions.ResumeLayout(false);
this.gbJsonOptions.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.edJsonFileEncoding.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.paLog)).EndInit();
this.paLog.ResumeLayout(false);
this.paLog.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.paCsvFileOptions)).EndInit();
this.paCsvFileOptions.ResumeLayout(false);
this.paCsvFileOptions.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.tlCsvFilePreview)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.paCsvFileOptions2)).EndInit();
this.paCsvFileOptions2.ResumeLayout(false);
this.paCsvFileOptions2.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.edCsvFieldDelimiter.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvTextQuote.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvFileEncoding.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvFirstLineContainsNames.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edCsvSkipLines.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.paImportOptions)).EndInit();
this.paImportOptions.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.gbOptions)).EndInit();
this.gbOptions.ResumeLayout(false);
this.gbOptions.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.edAppendMode.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edNewCollectionName.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edExistingCollectionMode.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edNewCollectionMode.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.edExistingCollectionName.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.paCsvCollectionOptions)).EndInit();
this.paCsvCollectionOptions.ResumeLayout(false);
this.paCsvCollectionOptions.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.tlCsvCollectonFields)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxCsvField)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.tlCsvCollectionPreview)).EndInit();
this.ResumeLayout(false);

}
	/// <summary>
	/// Immutable pair stored in a field-grid node's Tag: the definition as loaded and its column
	/// index in the preview.
	/// </summary>
	internal class FieldNodeTag
	{
		private readonly CsvFieldDefinition field;
		private readonly int fieldIndex;
		internal FieldNodeTag(CsvFieldDefinition field, int fieldIndex)
		{
			this.field = field;
			this.fieldIndex = fieldIndex;
		}
		internal CsvFieldDefinition GetCsvField()
		{
			return this.field;
		}
		internal int GetFieldIndex()
		{
			return this.fieldIndex;
		}
	}
}
