using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

/// <summary>
/// Export wizard window (MainPresenter's view): the start page (format, file, overwrite), one
/// options page per format, the field selection page for CSV and Excel, and the export log. Next,
/// Back, Export and Cancel are the model's commands; the step shown follows the model's state.
/// </summary>
internal class ExportDataWizardForm : BaseWizardForm, IViewController
{
	private readonly IColumnView nextBinding;
	private readonly IColumnView backBinding;
	private readonly IColumnView exportBinding;
	private readonly IColumnView cancelBinding;
	private readonly CommitBinding fileNameBinding;
	private readonly ICheckBinding overwriteBinding;
	private readonly ICheckBinding xmlIndentBinding;
	private readonly ITaggable xmlEncodingBinding;
	private readonly ITaggable xmlUuidBinding;
	private readonly ITaggable xmlDateTimeBinding;
	private readonly ICheckBinding jsonIndentBinding;
	private readonly ITaggable jsonEncodingBinding;
	private readonly ITaggable jsonUuidBinding;
	private readonly ITaggable jsonDateTimeBinding;
	private readonly ICheckBinding jsonExtendedTypesBinding;
	private readonly ICheckBinding jsonWrapInArrayBinding;
	private readonly ITaggable csvEncodingBinding;
	private readonly ITaggable csvDelimiterBinding;
	private readonly ITaggable csvNewLineBinding;
	private readonly ICheckBinding csvHeaderBinding;
	private readonly ITaggable csvUuidBinding;
	private readonly ITaggable csvDateTimeBinding;
	private readonly ICheckBinding csvQuoteBinding;
	private readonly ICheckBinding csvUnwrapBinding;
	private readonly ICheckBinding csvFlattenBinding;
	private readonly ICheckBinding excelHeaderBinding;
	private readonly ITaggable excelUuidBinding;
	private readonly ITaggable excelDateTimeBinding;
	private readonly ITextBinding newFieldBinding;
	private readonly IColumnView addFieldBinding;

	private SelectionHandler2 selectionChanged;
	private SortingHandler fieldSelected;
	private SearchingHandler fieldDeselected;

	/// <summary>
	/// While above zero, moves made by the model raise no field events.
	/// </summary>
	private int suppressEvents;

	private XtraTabPage tpStart;
	private XtraTabPage tpJson;
	private XtraTabPage tpXml;
	private XtraTabPage tpCsv;
	private XtraTabPage tpExcel;
	private XtraTabPage tpFields;
	private XtraTabPage tpExport;
	private RadioGroup rgFormat;
	private ButtonEdit edFileName;
	private CheckEdit chOverwrite;
	private CheckEdit chXmlIndent;
	private ComboBoxEdit edXmlEncoding;
	private ComboBoxEdit edXmlUuid;
	private ComboBoxEdit edXmlDateTime;
	private CheckEdit chJsonIndent;
	private ComboBoxEdit edJsonEncoding;
	private ComboBoxEdit edJsonUuid;
	private ComboBoxEdit edJsonDateTime;
	private CheckEdit chJsonExtendedTypes;
	private CheckEdit chJsonWrapInArray;
	private ComboBoxEdit edCsvEncoding;
	private ComboBoxEdit edCsvDelimiter;
	private ComboBoxEdit edCsvNewLine;
	private CheckEdit chCsvHeader;
	private ComboBoxEdit edCsvUuid;
	private ComboBoxEdit edCsvDateTime;
	private CheckEdit chCsvQuote;
	private CheckEdit chCsvUnwrap;
	private CheckEdit chCsvFlatten;
	private CheckEdit chExcelHeader;
	private ComboBoxEdit edExcelUuid;
	private ComboBoxEdit edExcelDateTime;
	private DualList edFields;
	private LabelControl laLoading;
	private LabelControl laNewField;
	private TextEdit edNewField;
	private SimpleButton bAddField;
	private RichTextBox edLog;

	public ExportDataWizardForm()
	{
		this.InitializeComponent();
	}

	public ExportDataWizardForm(IControlBinder binder) : this()
	{
		this.nextBinding = binder.CreateSimpleButtonBinding(this.bNext);
		this.backBinding = binder.CreateSimpleButtonBinding(this.bBack);
		this.exportBinding = binder.CreateSimpleButtonBinding(this.bFinish);
		this.cancelBinding = binder.CreateSimpleButtonBinding(this.bCancel);
		this.fileNameBinding = new CommitBinding(binder.CreateButtonEditBinding(this.edFileName, null), this.edFileName);
		this.overwriteBinding = binder.CreateCheckBinding(this.chOverwrite, null);
		this.xmlIndentBinding = binder.CreateCheckBinding(this.chXmlIndent, null);
		this.xmlEncodingBinding = binder.CreateComboEditBinding(this.edXmlEncoding, null);
		this.xmlUuidBinding = binder.CreateComboEditBinding(this.edXmlUuid, null);
		this.xmlDateTimeBinding = binder.CreateComboEditBinding(this.edXmlDateTime, null);
		this.jsonIndentBinding = binder.CreateCheckBinding(this.chJsonIndent, null);
		this.jsonEncodingBinding = binder.CreateComboEditBinding(this.edJsonEncoding, null);
		this.jsonUuidBinding = binder.CreateComboEditBinding(this.edJsonUuid, null);
		this.jsonDateTimeBinding = binder.CreateComboEditBinding(this.edJsonDateTime, null);
		this.jsonExtendedTypesBinding = binder.CreateCheckBinding(this.chJsonExtendedTypes, null);
		this.jsonWrapInArrayBinding = binder.CreateCheckBinding(this.chJsonWrapInArray, null);
		this.csvEncodingBinding = binder.CreateComboEditBinding(this.edCsvEncoding, null);
		this.csvDelimiterBinding = binder.CreateComboEditBinding(this.edCsvDelimiter, null);
		this.csvNewLineBinding = binder.CreateComboEditBinding(this.edCsvNewLine, null);
		this.csvHeaderBinding = binder.CreateCheckBinding(this.chCsvHeader, null);
		this.csvUuidBinding = binder.CreateComboEditBinding(this.edCsvUuid, null);
		this.csvDateTimeBinding = binder.CreateComboEditBinding(this.edCsvDateTime, null);
		this.csvQuoteBinding = binder.CreateCheckBinding(this.chCsvQuote, null);
		this.csvUnwrapBinding = binder.CreateCheckBinding(this.chCsvUnwrap, null);
		this.csvFlattenBinding = binder.CreateCheckBinding(this.chCsvFlatten, null);
		this.excelHeaderBinding = binder.CreateCheckBinding(this.chExcelHeader, null);
		this.excelUuidBinding = binder.CreateComboEditBinding(this.edExcelUuid, null);
		this.excelDateTimeBinding = binder.CreateComboEditBinding(this.edExcelDateTime, null);
		this.newFieldBinding = binder.CreateTextEditBinding(this.edNewField, this.laNewField);
		this.addFieldBinding = binder.CreateSimpleButtonBinding(this.bAddField);
	}

	/// <summary>
	/// The model is bound: the wizard opens on its first step.
	/// </summary>
	public void Reset()
	{
		if (!this.Visible)
		{
			this.ShowDialog();
		}
	}

	/// <summary>
	/// The model was cancelled: the wizard closes.
	/// </summary>
	public void Undo()
	{
		this.Close();
	}

	/// <summary>
	/// Shows or hides adding fields by name.
	/// </summary>
	public void SetVisible(bool visible)
	{
		this.laNewField.Visible = visible;
		this.edNewField.Visible = visible;
		this.bAddField.Visible = visible;
	}

	public void SetMode(ExportState mode)
	{
		switch (mode)
		{
			case ExportState.Start:
				this.ShowPage(this.tpStart, 1);
				return;
			case ExportState.JsonOptions:
				this.ShowPage(this.tpJson, 2);
				return;
			case ExportState.XmlOptions:
				this.ShowPage(this.tpXml, 2);
				return;
			case ExportState.CsvOptions:
				this.ShowPage(this.tpCsv, 2);
				return;
			case ExportState.ExcelOptions:
				this.ShowPage(this.tpExcel, 2);
				return;
			case ExportState.FieldSelection:
				this.ShowPage(this.tpFields, 3);
				return;
			case ExportState.Exporting:
				this.ShowPage(this.tpExport, this.Sort() == ExportFormat.Csv || this.Sort() == ExportFormat.Excel ? 4 : 3);
				return;
			default:
				throw new ArgumentOutOfRangeException("mode");
		}
	}

	/// <summary>
	/// An error line of the export log.
	/// </summary>
	public void Show(string name)
	{
		this.AppendLog(name, Color.Red, false);
	}

	/// <summary>
	/// A line of the export log; state marks a highlighted line.
	/// </summary>
	public void Toggle(string name, bool state)
	{
		this.AppendLog(name, this.edLog.ForeColor, state);
	}

	/// <summary>
	/// Drops a field from both lists.
	/// </summary>
	public void Hide(string name)
	{
		this.RemoveNode(this.edFields.GetLeftTree(), name);
		this.RemoveNode(this.edFields.GetRightTree(), name);
	}

	/// <summary>
	/// The field list starts loading.
	/// </summary>
	public void Select()
	{
		this.edFields.ClearAllNodes();
		this.edFields.SetLocked(true);
		this.laLoading.Visible = true;
	}

	/// <summary>
	/// The field list has loaded.
	/// </summary>
	public void Deselect()
	{
		this.edFields.ClearAllNodes();
		this.edFields.SetLocked(false);
		this.laLoading.Visible = false;
	}

	/// <summary>
	/// Lists the fields that can be exported.
	/// </summary>
	public void SelectItems(IEnumerable<string> items)
	{
		this.edFields.BeginUpdateBoth();
		int index = 0;
		foreach (string item in items)
		{
			this.edFields.AddLeftNode(item, -1, index++);
		}
		this.edFields.EndUpdateBoth();
	}

	/// <summary>
	/// Moves the fields the model has chosen to the selected list.
	/// </summary>
	public void DeselectItems(IEnumerable<string> items)
	{
		foreach (string item in items)
		{
			this.Search(item);
		}
	}

	/// <summary>
	/// A field added by name: listed and chosen.
	/// </summary>
	public void Search(string text)
	{
		this.suppressEvents++;
		try
		{
			if (!Array.Exists(this.edFields.GetLeftItems(), name => name == text) && !Array.Exists(this.edFields.GetRightItems(), name => name == text))
			{
				this.edFields.AddLeftNode(text, -1, this.edFields.GetLeftItems().Length + this.edFields.GetRightItems().Length);
			}
			this.edFields.SelectLeftItem(text);
		}
		finally
		{
			this.suppressEvents--;
		}
	}

	public ExportFormat Sort()
	{
		return this.rgFormat.EditValue is ExportFormat ? (ExportFormat)this.rgFormat.EditValue : ExportFormat.Json;
	}

	public void SetSort(ExportFormat order)
	{
		this.rgFormat.EditValue = order;
	}

	public IColumnView PrimaryPanel() { return this.nextBinding; }
	public IColumnView SecondaryPanel() { return this.backBinding; }
	public IColumnView TertiaryPanel() { return this.exportBinding; }
	public IColumnView QuaternaryPanel() { return this.cancelBinding; }
	public ICommittable Summary() { return this.fileNameBinding; }
	public ICheckBinding Detail() { return this.overwriteBinding; }
	public ICheckBinding Extra() { return this.xmlIndentBinding; }
	public ITaggable TopRange() { return this.xmlEncodingBinding; }
	public ITaggable MiddleRange() { return this.xmlUuidBinding; }
	public ITaggable BottomRange() { return this.xmlDateTimeBinding; }
	public ICheckBinding LeftPanel() { return this.jsonIndentBinding; }
	public ITaggable CenterRange() { return this.jsonEncodingBinding; }
	public ITaggable InnerRange() { return this.jsonUuidBinding; }
	public ITaggable OuterRange() { return this.jsonDateTimeBinding; }
	public ICheckBinding NorthPanel() { return this.jsonExtendedTypesBinding; }
	public ICheckBinding SouthPanel() { return this.jsonWrapInArrayBinding; }
	public ITaggable EastRange() { return this.csvEncodingBinding; }
	public ITaggable WestRange() { return this.csvDelimiterBinding; }
	public ITaggable CornerRange() { return this.csvNewLineBinding; }
	public ICheckBinding HeaderPanel() { return this.csvHeaderBinding; }
	public ITaggable FooterRange() { return this.csvUuidBinding; }
	public ITaggable BannerRange() { return this.csvDateTimeBinding; }
	public ICheckBinding CaptionPanel() { return this.csvQuoteBinding; }
	public ICheckBinding SubtitlePanel() { return this.csvUnwrapBinding; }
	public ICheckBinding LabelPanel() { return this.csvFlattenBinding; }
	public ICheckBinding BadgePanel() { return this.excelHeaderBinding; }
	public ITaggable Tooltip() { return this.excelUuidBinding; }
	public ITaggable Hint() { return this.excelDateTimeBinding; }
	public ITextBinding Source() { return this.newFieldBinding; }
	public IColumnView Target() { return this.addFieldBinding; }

	public void AddSelectionHandler(SelectionHandler2 handler) { this.selectionChanged += handler; }
	public void RemoveSelectionHandler(SelectionHandler2 handler) { this.selectionChanged -= handler; }
	public void AddSortingHandler(SortingHandler handler) { this.fieldSelected += handler; }
	public void RemoveSortingHandler(SortingHandler handler) { this.fieldSelected -= handler; }
	public void AddSearchingHandler(SearchingHandler handler) { this.fieldDeselected += handler; }
	public void RemoveSearchingHandler(SearchingHandler handler) { this.fieldDeselected -= handler; }

	private void OnFormatChanged(object sender, EventArgs e)
	{
		if (this.selectionChanged != null)
		{
			this.selectionChanged(Enum63.const_0);
		}
	}

	private void OnFieldMovedRight(string text)
	{
		if (this.suppressEvents == 0 && this.fieldSelected != null)
		{
			this.fieldSelected(text);
		}
	}

	private void OnFieldMovedLeft(string text)
	{
		if (this.suppressEvents == 0 && this.fieldDeselected != null)
		{
			this.fieldDeselected(text);
		}
	}

	private void RemoveNode(DevExpress.XtraTreeList.TreeList tree, string name)
	{
		for (int i = tree.Nodes.Count - 1; i >= 0; i--)
		{
			if (Convert.ToString(tree.Nodes[i].GetValue(0)) == name)
			{
				tree.Nodes.Remove(tree.Nodes[i]);
			}
		}
	}

	private void AppendLog(string text, Color color, bool bold)
	{
		this.edLog.SelectionStart = this.edLog.TextLength;
		this.edLog.SelectionLength = 0;
		this.edLog.SelectionColor = color;
		this.edLog.SelectionFont = new Font(this.edLog.Font, bold ? FontStyle.Bold : FontStyle.Regular);
		this.edLog.AppendText(text + Environment.NewLine);
		this.edLog.ScrollToCaret();
	}

	private XtraTabPage AddPage(string name, string description)
	{
		XtraTabPage page = new XtraTabPage();
		page.Name = name;
		page.Text = description;
		page.Size = new Size(465, 342);
		this.tcWizard.TabPages.Add(page);
		this.AddStep(page, description);
		return page;
	}

	private static LabelControl AddLabel(Control page, string text, int y)
	{
		LabelControl label = new LabelControl();
		label.Text = text;
		label.Location = new Point(12, y + 3);
		label.Size = new Size(150, 16);
		page.Controls.Add(label);
		return label;
	}

	private static ComboBoxEdit AddCombo(Control page, string text, int y)
	{
		AddLabel(page, text, y);
		ComboBoxEdit edit = new ComboBoxEdit();
		edit.Location = new Point(170, y);
		edit.Size = new Size(280, 22);
		edit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		page.Controls.Add(edit);
		return edit;
	}

	private static CheckEdit AddCheck(Control page, string text, int y)
	{
		CheckEdit check = new CheckEdit();
		check.Properties.Caption = text;
		check.Location = new Point(10, y);
		check.Size = new Size(440, 21);
		page.Controls.Add(check);
		return check;
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.Text = "Export Data";
		this.laWelcome.Text = "This wizard exports documents to a JSON, XML, CSV or Excel file.";
		this.bFinish.Text = "Export";
		this.bHelp.Visible = false;

		this.tpStart = this.AddPage("tpStart", "Choose the export format and the file");
		AddLabel(this.tpStart, "Format", 12);
		this.rgFormat = new RadioGroup();
		this.rgFormat.Location = new Point(170, 10);
		this.rgFormat.Size = new Size(280, 110);
		this.rgFormat.Properties.Columns = 1;
		this.rgFormat.Properties.Items.AddRange(new RadioGroupItem[]
		{
			new RadioGroupItem(ExportFormat.Json, "JSON"),
			new RadioGroupItem(ExportFormat.Xml, "XML"),
			new RadioGroupItem(ExportFormat.Csv, "CSV"),
			new RadioGroupItem(ExportFormat.Excel, "Excel (xlsx)")
		});
		this.rgFormat.EditValue = ExportFormat.Json;
		this.rgFormat.SelectedIndexChanged += this.OnFormatChanged;
		this.tpStart.Controls.Add(this.rgFormat);
		AddLabel(this.tpStart, "File name", 132);
		this.edFileName = new ButtonEdit();
		this.edFileName.Location = new Point(170, 129);
		this.edFileName.Size = new Size(280, 22);
		this.edFileName.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
		this.tpStart.Controls.Add(this.edFileName);
		this.chOverwrite = AddCheck(this.tpStart, "Overwrite an existing file", 162);

		this.tpJson = this.AddPage("tpJson", "JSON options");
		this.edJsonEncoding = AddCombo(this.tpJson, "Encoding", 12);
		this.edJsonUuid = AddCombo(this.tpJson, "UUID encoding", 42);
		this.edJsonDateTime = AddCombo(this.tpJson, "Date/time format", 72);
		this.chJsonIndent = AddCheck(this.tpJson, "Indent the output", 104);
		this.chJsonExtendedTypes = AddCheck(this.tpJson, "Show extended types ($oid, $date, ...)", 130);
		this.chJsonWrapInArray = AddCheck(this.tpJson, "Wrap the documents in an array", 156);

		this.tpXml = this.AddPage("tpXml", "XML options");
		this.edXmlEncoding = AddCombo(this.tpXml, "Encoding", 12);
		this.edXmlUuid = AddCombo(this.tpXml, "UUID encoding", 42);
		this.edXmlDateTime = AddCombo(this.tpXml, "Date/time format", 72);
		this.chXmlIndent = AddCheck(this.tpXml, "Indent the output", 104);

		this.tpCsv = this.AddPage("tpCsv", "CSV options");
		this.edCsvEncoding = AddCombo(this.tpCsv, "Encoding", 12);
		this.edCsvDelimiter = AddCombo(this.tpCsv, "Delimiter", 42);
		this.edCsvNewLine = AddCombo(this.tpCsv, "Line break", 72);
		this.edCsvUuid = AddCombo(this.tpCsv, "UUID encoding", 102);
		this.edCsvDateTime = AddCombo(this.tpCsv, "Date/time format", 132);
		this.chCsvHeader = AddCheck(this.tpCsv, "Write a header line with the field names", 164);
		this.chCsvQuote = AddCheck(this.tpCsv, "Quote strings", 190);
		this.chCsvUnwrap = AddCheck(this.tpCsv, "Unwrap arrays into columns", 216);
		this.chCsvFlatten = AddCheck(this.tpCsv, "Flatten embedded documents into columns", 242);

		this.tpExcel = this.AddPage("tpExcel", "Excel options");
		this.edExcelUuid = AddCombo(this.tpExcel, "UUID encoding", 12);
		this.edExcelDateTime = AddCombo(this.tpExcel, "Date/time format", 42);
		this.chExcelHeader = AddCheck(this.tpExcel, "Write a header row with the field names", 74);

		this.tpFields = this.AddPage("tpFields", "Choose the fields to export");
		this.edFields = new DualList();
		this.edFields.Location = new Point(8, 8);
		this.edFields.Size = new Size(449, 290);
		this.edFields.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
		this.edFields.SetLeftCaption("Available fields");
		this.edFields.SetRightCaption("Exported fields");
		this.edFields.AddRightMovedHandler(this.OnFieldMovedRight);
		this.edFields.AddLeftMovedHandler(this.OnFieldMovedLeft);
		this.tpFields.Controls.Add(this.edFields);
		this.laLoading = new LabelControl();
		this.laLoading.Text = "Loading fields...";
		this.laLoading.Location = new Point(12, 308);
		this.laLoading.Visible = false;
		this.tpFields.Controls.Add(this.laLoading);
		this.laNewField = AddLabel(this.tpFields, "Field", 305);
		this.laNewField.Location = new Point(120, 311);
		this.laNewField.Size = new Size(40, 16);
		this.edNewField = new TextEdit();
		this.edNewField.Location = new Point(170, 308);
		this.edNewField.Size = new Size(200, 22);
		this.tpFields.Controls.Add(this.edNewField);
		this.bAddField = new SimpleButton();
		this.bAddField.Text = "Add";
		this.bAddField.Location = new Point(378, 307);
		this.bAddField.Size = new Size(75, 25);
		this.tpFields.Controls.Add(this.bAddField);

		this.tpExport = this.AddPage("tpExport", "Exporting");
		this.edLog = new RichTextBox();
		this.edLog.ReadOnly = true;
		this.edLog.Dock = DockStyle.Fill;
		this.edLog.BackColor = SystemColors.Window;
		this.edLog.Font = new Font("Tahoma", 9F);
		this.tpExport.Controls.Add(this.edLog);

		this.ShowPage(this.tpStart, 1);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The file name box: its text is the binding's, its button commits (opens the save dialog).
	/// </summary>
	private sealed class CommitBinding : ICommittable
	{
		private readonly ITextBinding text;

		private SummaryCommittedHandler committed;

		public CommitBinding(ITextBinding text, ButtonEdit edit)
		{
			this.text = text;
			edit.ButtonClick += this.OnButtonClick;
		}

		private void OnButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (this.committed != null)
			{
				this.committed(this, ((ButtonEdit)sender).Properties.Buttons.IndexOf(e.Button));
			}
		}

		public void AddCommittedHandler(SummaryCommittedHandler handler) { this.committed += handler; }
		public void RemoveCommittedHandler(SummaryCommittedHandler handler) { this.committed -= handler; }
		public string NewValue() { return this.text.NewValue(); }
		public string Value { get { return this.text.Value; } set { this.text.Value = value; } }
		public string GetValue() { return this.text.GetValue(); }
		public void SetValue(string value) { this.text.SetValue(value); }
		public void SetVisible(bool enabled) { this.text.SetVisible(enabled); }
		public void SetReadOnly(bool visible) { this.text.SetReadOnly(visible); }
		public void SetRequired(bool readOnly) { this.text.SetRequired(readOnly); }
		public void Refresh() { this.text.Refresh(); }
		public void AddValueChanged(ValueChangedHandler2<string> handler) { this.text.AddValueChanged(handler); }
		public void RemoveValueChanged(ValueChangedHandler2<string> handler) { this.text.RemoveValueChanged(handler); }
		public void Reset() { this.text.Reset(); }
		public string GetName() { return this.text.GetName(); }
		public void SetName(string value) { this.text.SetName(value); }
		public bool IsEnabled() { return this.text.IsEnabled(); }
		public void SetEnabled(bool value) { this.text.SetEnabled(value); }
		public bool IsHidden() { return this.text.IsHidden(); }
		public void SetHidden(bool value) { this.text.SetHidden(value); }
		public bool IsLocked() { return this.text.IsLocked(); }
		public void SetLocked(bool value) { this.text.SetLocked(value); }
		public void AddHandler(VisibilityChangedHandler e) { this.text.AddHandler(e); }
		public void RemoveHandler(VisibilityChangedHandler e) { this.text.RemoveHandler(e); }
	}
}
