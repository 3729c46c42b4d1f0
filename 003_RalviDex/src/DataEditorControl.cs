using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MongoDB.Bson;

/// <summary>
/// The documents of a query: a tree of documents and their fields and a text (JSON) view. The
/// user's edits are handed to the subscribed model through the six events; the view changes only
/// what it shows. The edits are asked with the dialogs the container holds (new document, edit
/// document, new element, remove element). Written from its callers (TableEditorForm,
/// ViewEditorForm, ShellForm, DocumentPresenter).
/// </summary>
internal class DataEditorControl : UserControl, IBatchWriter
{
	private readonly List<BsonDocument> documents = new List<BsonDocument>();
	private readonly List<string> selectedFields = new List<string>();
	private BsonConverter converter = new BsonConverter();
	private ViewData viewData = new ViewData();
	private bool editable = true;
	private bool buffered;
	private bool loading;
	private int shownCount;

	private readonly IControlBinding statusBinding;
	private readonly IControlBinding secondStatusBinding;
	private readonly IColumnView firstCommandBinding;
	private readonly IColumnView secondCommandBinding;
	private readonly IDiContainer container;

	private DocumentInsertHandler documentInserted;
	private DocumentUpdateHandler documentUpdated;
	private DocumentsDeleteHandler documentsDeleted;
	private FieldModifyHandler fieldAdded;
	private FieldSetHandler fieldSet;
	private FieldRemoveHandler fieldRemoved;

	private TabControl tcViews;
	private TabPage tpTree;
	private TabPage tpText;
	private TreeView tvDocuments;
	private TextBox edText;
	private Panel paStatus;
	private System.Windows.Forms.Label laStatus;
	private System.Windows.Forms.Label laSecondStatus;
	private SimpleButton bFirstCommand;
	private SimpleButton bSecondCommand;
	private ContextMenuStrip cmDocuments;
	private ToolStripMenuItem miAddDocument;
	private ToolStripMenuItem miEditDocument;
	private ToolStripMenuItem miDeleteDocuments;
	private ToolStripMenuItem miEditValue;
	private ToolStripMenuItem miAddField;
	private ToolStripMenuItem miRemoveField;
	private ToolStripMenuItem miCopyJson;

	public DataEditorControl()
	{
		InitializeComponent();
	}

	public DataEditorControl(IControlBinder binder, IDiContainer container) : this()
	{
		if (binder == null)
			throw new ArgumentNullException("binder");
		this.container = container;
		statusBinding = binder.CreateControlHostBinding(laStatus);
		secondStatusBinding = binder.CreateControlHostBinding(laSecondStatus);
		firstCommandBinding = binder.CreateSimpleButtonBinding(bFirstCommand);
		secondCommandBinding = binder.CreateSimpleButtonBinding(bSecondCommand);
		UpdateCommands();
	}

	private void InitializeComponent()
	{
		tcViews = new TabControl();
		tpTree = new TabPage("Tree");
		tpText = new TabPage("Text");
		tvDocuments = new TreeView();
		edText = new TextBox();
		paStatus = new Panel();
		laStatus = new System.Windows.Forms.Label();
		laSecondStatus = new System.Windows.Forms.Label();
		bFirstCommand = new SimpleButton();
		bSecondCommand = new SimpleButton();
		cmDocuments = new ContextMenuStrip();
		miAddDocument = new ToolStripMenuItem("Add document...", null, (s, e) => AddDocument());
		miEditDocument = new ToolStripMenuItem("Edit document...", null, (s, e) => EditDocument());
		miDeleteDocuments = new ToolStripMenuItem("Delete document", null, (s, e) => DeleteDocuments());
		miEditValue = new ToolStripMenuItem("Edit value...", null, (s, e) => EditValue());
		miAddField = new ToolStripMenuItem("Add field...", null, (s, e) => AddField());
		miRemoveField = new ToolStripMenuItem("Remove field...", null, (s, e) => RemoveField());
		miCopyJson = new ToolStripMenuItem("Copy JSON", null, (s, e) => CopyJson());
		cmDocuments.Items.AddRange(new ToolStripItem[] { miAddDocument, miEditDocument, miDeleteDocuments, new ToolStripSeparator(), miEditValue, miAddField, miRemoveField, new ToolStripSeparator(), miCopyJson });
		cmDocuments.Opening += (s, e) => UpdateCommands();

		tvDocuments.Dock = DockStyle.Fill;
		tvDocuments.HideSelection = false;
		tvDocuments.ContextMenuStrip = cmDocuments;
		tvDocuments.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) tvDocuments.SelectedNode = e.Node; };
		tvDocuments.AfterSelect += (s, e) => UpdateCommands();
		tvDocuments.NodeMouseDoubleClick += (s, e) => { if (editable && !loading && FieldOf(e.Node) != null) EditValue(); };

		edText.Dock = DockStyle.Fill;
		edText.Multiline = true;
		edText.ReadOnly = true;
		edText.ScrollBars = ScrollBars.Both;
		edText.WordWrap = false;
		edText.Font = new Font(FontFamily.GenericMonospace, 9f);

		tpTree.Controls.Add(tvDocuments);
		tpText.Controls.Add(edText);
		tcViews.Dock = DockStyle.Fill;
		tcViews.TabPages.Add(tpTree);
		tcViews.TabPages.Add(tpText);
		tcViews.SelectedIndexChanged += (s, e) => ShowDocuments();

		laStatus.AutoSize = true;
		laStatus.Location = new Point(4, 8);
		laSecondStatus.AutoSize = true;
		laSecondStatus.Location = new Point(220, 8);
		bFirstCommand.Size = new Size(90, 24);
		bFirstCommand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		bSecondCommand.Size = new Size(90, 24);
		bSecondCommand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		paStatus.Dock = DockStyle.Bottom;
		paStatus.Height = 30;
		paStatus.Controls.AddRange(new Control[] { laStatus, laSecondStatus, bFirstCommand, bSecondCommand });
		paStatus.Resize += (s, e) =>
		{
			bSecondCommand.Location = new Point(paStatus.Width - bSecondCommand.Width - 4, 3);
			bFirstCommand.Location = new Point(bSecondCommand.Left - bFirstCommand.Width - 4, 3);
		};

		Controls.Add(tcViews);
		Controls.Add(paStatus);
		Name = "DataEditorControl";
		Size = new Size(600, 400);
	}

	public void Start()
	{
		loading = true;
		documents.Clear();
		shownCount = 0;
		tvDocuments.Nodes.Clear();
		edText.Text = string.Empty;
		UseWaitCursor = true;
		UpdateCommands();
	}

	public void Stop()
	{
		loading = false;
		UseWaitCursor = false;
		ShowDocuments();
		if (tvDocuments.Nodes.Count != 0)
			tvDocuments.SelectedNode = tvDocuments.Nodes[0];
		UpdateCommands();
	}

	/// <summary>
	/// Unbuffered, the documents are shown as they come; buffered, they wait for Stop.
	/// </summary>
	public void InsertMany(IEnumerable<BsonDocument> newDocuments)
	{
		documents.AddRange(newDocuments);
		if (!buffered)
			ShowDocuments();
	}

	/// <summary>
	/// The three flags summarize arrays, sub-documents and binary values; the GUID and date
	/// settings pick how values are written; the batch size caps the lines shown of one value;
	/// the target kind orders the fields (by name, or the selected fields first).
	/// </summary>
	public void Apply(ViewData data)
	{
		if (data == null)
			throw new ArgumentNullException("data");
		viewData = data;
		SummaryOptions summary = SummaryOptions.None;
		if (data.GetAllowPartial())
			summary |= SummaryOptions.SummarizeArrays;
		if (data.GetSecondaryPreferred())
			summary |= SummaryOptions.SummarizeDocuments;
		if (data.GetCacheResults())
			summary |= SummaryOptions.SummarizeBinary;
		converter = new BsonConverter(summary, (UuidRepresentation)(int)data.GetReadPreference(), data.GetWriteConcern());
		RebuildViews();
	}

	public void Configure(string name, int size)
	{
		if (string.IsNullOrEmpty(name) || size <= 0)
			return;
		Font font = new Font(name, size);
		tvDocuments.Font = font;
		edText.Font = font;
	}

	/// <summary>
	/// Enabled, the document and field edit commands are offered.
	/// </summary>
	public void SetEnabled(bool enabled)
	{
		editable = enabled;
		UpdateCommands();
	}

	public void SetVerbose(bool verbose)
	{
		edText.WordWrap = verbose;
	}

	public void Select(IEnumerable<string> fields)
	{
		selectedFields.Clear();
		if (fields != null)
			selectedFields.AddRange(fields);
		RebuildViews();
	}

	public void SetBuffered(bool value)
	{
		buffered = value;
	}

	public IControlBinding Writer()
	{
		return statusBinding;
	}

	public IControlBinding Reader()
	{
		return secondStatusBinding;
	}

	public IColumnView Outbox()
	{
		return firstCommandBinding;
	}

	public IColumnView Inbox()
	{
		return secondCommandBinding;
	}

	public void AddProgress(DocumentInsertHandler handler) { documentInserted += handler; }

	public void RemoveProgress(DocumentInsertHandler handler) { documentInserted -= handler; }

	public void AddCompleted(DocumentUpdateHandler handler) { documentUpdated += handler; }

	public void RemoveCompleted(DocumentUpdateHandler handler) { documentUpdated -= handler; }

	public void AddError(DocumentsDeleteHandler handler) { documentsDeleted += handler; }

	public void RemoveError(DocumentsDeleteHandler handler) { documentsDeleted -= handler; }

	public void AddCancelled(FieldModifyHandler handler) { fieldAdded += handler; }

	public void RemoveCancelled(FieldModifyHandler handler) { fieldAdded -= handler; }

	public void AddStarted(FieldSetHandler handler) { fieldSet += handler; }

	public void RemoveStarted(FieldSetHandler handler) { fieldSet -= handler; }

	public void AddStopped(FieldRemoveHandler handler) { fieldRemoved += handler; }

	public void RemoveStopped(FieldRemoveHandler handler) { fieldRemoved -= handler; }

	private void RebuildViews()
	{
		tvDocuments.Nodes.Clear();
		edText.Text = string.Empty;
		shownCount = 0;
		if (!loading || !buffered)
			ShowDocuments();
	}

	/// <summary>
	/// Adds the documents not shown yet to the tree; the text view is written whole when it is
	/// the page on show.
	/// </summary>
	private void ShowDocuments()
	{
		tvDocuments.BeginUpdate();
		try
		{
			for (; shownCount < documents.Count; shownCount++)
				tvDocuments.Nodes.Add(CreateDocumentNode(documents[shownCount], shownCount));
		}
		finally
		{
			tvDocuments.EndUpdate();
		}
		if (tcViews.SelectedTab == tpText)
		{
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < documents.Count; i++)
				builder.Append("/* ").Append(i + 1).Append(" */").Append(Environment.NewLine).Append(converter.ToJson(documents[i])).Append(Environment.NewLine).Append(Environment.NewLine);
			edText.Text = builder.ToString().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
		}
	}

	private TreeNode CreateDocumentNode(BsonDocument document, int index)
	{
		string caption = "(" + (index + 1) + ")";
		BsonValue id;
		if (document.TryGetValue("_id", out id) && id != (BsonValue)ObjectId.Empty)
			caption += " " + FormatLine(id);
		TreeNode node = new TreeNode(caption + "  {" + document.ElementCount + " fields}");
		node.Tag = document;
		foreach (BsonElement element in OrderedElements(document))
			node.Nodes.Add(CreateFieldNode(element.Name, element.Name, element.Value, false));
		return node;
	}

	private TreeNode CreateFieldNode(string name, string path, BsonValue value, bool arrayItem)
	{
		TreeNode node = new TreeNode();
		node.Tag = new FieldEntry(path, value, arrayItem);
		switch (value.BsonType)
		{
		case BsonType.Document:
			node.Text = name + "  {" + value.AsBsonDocument.ElementCount + " fields}";
			foreach (BsonElement element in OrderedElements(value.AsBsonDocument))
				node.Nodes.Add(CreateFieldNode(element.Name, path + "." + element.Name, element.Value, false));
			break;
		case BsonType.Array:
			BsonArray array = value.AsBsonArray;
			node.Text = name + "  [" + array.Count + " items]";
			for (int i = 0; i < array.Count; i++)
				node.Nodes.Add(CreateFieldNode("[" + i + "]", path + "." + i, array[i], true));
			break;
		default:
			node.Text = name + ": " + FormatLine(value) + "  (" + value.BsonType + ")";
			break;
		}
		return node;
	}

	/// <summary>
	/// A value shows at most the batch size's count of lines, joined on one row.
	/// </summary>
	private string FormatLine(BsonValue value)
	{
		string[] lines = converter.FormatValue(value).Replace("\r\n", "\n").Split('\n');
		int max = Math.Max(1, viewData.GetBatchSize());
		string text = string.Join(" ", lines.Take(max).Select(l => l.Trim()));
		return lines.Length > max ? text + " ..." : text;
	}

	private IEnumerable<BsonElement> OrderedElements(BsonDocument document)
	{
		switch (viewData.GetCursor())
		{
		case TargetKind.Ascending:
			return document.Elements.OrderBy(e => e.Name, StringComparer.OrdinalIgnoreCase);
		case TargetKind.Descending:
			return document.Elements.OrderBy(e => { int i = selectedFields.IndexOf(e.Name); return i < 0 ? int.MaxValue : i; }).ThenBy(e => e.Name, StringComparer.OrdinalIgnoreCase);
		default:
			return document.Elements;
		}
	}

	private static BsonDocument DocumentOf(TreeNode node)
	{
		while (node != null && !(node.Tag is BsonDocument))
			node = node.Parent;
		return node == null ? null : (BsonDocument)node.Tag;
	}

	private static FieldEntry FieldOf(TreeNode node)
	{
		return node == null ? null : node.Tag as FieldEntry;
	}

	private static BsonValue IdOf(BsonDocument document)
	{
		BsonValue id;
		return document != null && document.TryGetValue("_id", out id) ? id : null;
	}

	private void UpdateCommands()
	{
		TreeNode node = tvDocuments.SelectedNode;
		BsonDocument document = DocumentOf(node);
		bool canEdit = editable && !loading;
		miAddDocument.Enabled = canEdit;
		miEditDocument.Enabled = canEdit && document != null;
		miDeleteDocuments.Enabled = canEdit && IdOf(document) != null;
		miEditValue.Enabled = canEdit && FieldOf(node) != null && IdOf(document) != null;
		miAddField.Enabled = canEdit;
		miRemoveField.Enabled = canEdit && FieldOf(node) != null;
		miCopyJson.Enabled = document != null;
	}

	private void AddDocument()
	{
		IDocumentForm form = container.Get<IDocumentForm>();
		form.EditMode = viewData.GetWriteConcern();
		form.SetFont(edText.Font.Name, (int)edText.Font.Size);
		form.DocumentValidating += InsertDocument;
		form.ShowForm();
	}

	/// <summary>
	/// The new-document dialog's check of each document it adds (OK, add and continue): the model
	/// inserts it, and its failure goes back to the dialog as the error text (empty on success).
	/// </summary>
	private void InsertDocument(BsonDocument document, out string errorMessage)
	{
		errorMessage = string.Empty;
		try
		{
			if (documentInserted != null)
				documentInserted(document);
			AppendShown(document);
		}
		catch (Exception ex)
		{
			errorMessage = ex.Message;
		}
	}

	private void EditDocument()
	{
		TreeNode node = tvDocuments.SelectedNode;
		BsonDocument document = DocumentOf(node);
		if (document == null)
			return;
		IDocumentEditor editor = container.Get<IDocumentEditor>();
		editor.SetFont(edText.Font.Name, (int)edText.Font.Size);
		if (!editor.EditDocument(document, false))
			return;
		BsonDocument edited = editor.GetResultDocument();
		if (Report(() => { if (documentUpdated != null) documentUpdated(edited); }))
			ReplaceShown(document, edited);
	}

	private void DeleteDocuments()
	{
		BsonDocument document = DocumentOf(tvDocuments.SelectedNode);
		BsonValue id = IdOf(document);
		if (id == null)
			return;
		if (MessageBox.Show(this, "Delete the document " + FormatLine(id) + "?", "Delete document", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			return;
		if (Report(() => { if (documentsDeleted != null) documentsDeleted(new[] { id }); }))
		{
			documents.Remove(document);
			RebuildViews();
		}
	}

	/// <summary>
	/// Sets the focused field of the focused document to the value the user types (JSON).
	/// </summary>
	private void EditValue()
	{
		TreeNode node = tvDocuments.SelectedNode;
		FieldEntry field = FieldOf(node);
		BsonDocument document = DocumentOf(node);
		BsonValue id = IdOf(document);
		if (field == null || id == null)
			return;
		BsonValue value = AskValue("Edit value of '" + field.Path + "'", field.Value.ToJson());
		if (value == null)
			return;
		if (Report(() => { if (fieldSet != null) fieldSet(id, field.Path, value); }))
		{
			SetPath(document, field.Path, value);
			ReplaceShown(document, document);
		}
	}

	/// <summary>
	/// The new-element dialog gives the name, the value and the documents (this, all, matching).
	/// In this document the model answers with the changed document; in all or matching documents
	/// the change shows on the next load.
	/// </summary>
	private void AddField()
	{
		BsonDocument document = DocumentOf(tvDocuments.SelectedNode);
		BsonValue id = IdOf(document);
		IFormControl2 form = container.Get<IFormControl2>();
		form.Resize(edText.Font.Name, (int)edText.Font.Size);
		if (!form.Validate(false))
			return;
		string name = form.Title();
		BsonValue value = (BsonValue)form.Tag();
		RemoveMode mode = form.Alignment();
		if (mode == RemoveMode.rmCurrent && id == null)
			return;
		BsonDocument changed = null;
		if (Report(() => { if (fieldAdded != null) changed = fieldAdded(id, name, value, mode); }) && mode == RemoveMode.rmCurrent)
		{
			if (changed == null)
			{
				changed = document;
				SetPath(document, name, value);
			}
			ReplaceShown(document, changed);
		}
	}

	/// <summary>
	/// The remove-element dialog confirms and gives the documents (this, all, matching).
	/// </summary>
	private void RemoveField()
	{
		TreeNode node = tvDocuments.SelectedNode;
		FieldEntry field = FieldOf(node);
		BsonDocument document = DocumentOf(node);
		BsonValue id = IdOf(document);
		if (field == null)
			return;
		IRemoveDialog dialog = container.Get<IRemoveDialog>();
		dialog.ConfigureModes(true);
		if (!dialog.Confirm("Remove the field '" + field.Path + "'?", true))
			return;
		RemoveMode mode = dialog.SelectedMode;
		if (mode == RemoveMode.rmCurrent && id == null)
			return;
		if (Report(() => { if (fieldRemoved != null) fieldRemoved(id, field.Path, field.ArrayItem, mode); }) && mode == RemoveMode.rmCurrent)
		{
			RemovePath(document, field.Path, field.ArrayItem);
			ReplaceShown(document, document);
		}
	}

	private void CopyJson()
	{
		BsonDocument document = DocumentOf(tvDocuments.SelectedNode);
		if (document != null)
			Clipboard.SetText(converter.ToJson(document));
	}

	private void AppendShown(BsonDocument document)
	{
		documents.Add(document);
		ShowDocuments();
	}

	private void ReplaceShown(BsonDocument oldDocument, BsonDocument newDocument)
	{
		int index = documents.IndexOf(oldDocument);
		if (index < 0)
			return;
		documents[index] = newDocument;
		string selectedPath = tvDocuments.SelectedNode == null ? null : tvDocuments.SelectedNode.FullPath;
		RebuildViews();
		if (index < tvDocuments.Nodes.Count)
			tvDocuments.SelectedNode = FindByPath(tvDocuments.Nodes[index], selectedPath) ?? tvDocuments.Nodes[index];
	}

	private static TreeNode FindByPath(TreeNode node, string path)
	{
		if (path == null)
			return null;
		if (node.FullPath == path)
			return node;
		foreach (TreeNode child in node.Nodes)
		{
			TreeNode found = FindByPath(child, path);
			if (found != null)
				return found;
		}
		return null;
	}

	private static void SetPath(BsonDocument document, string path, BsonValue value)
	{
		string[] parts = path.Split('.');
		BsonValue parent = document;
		for (int i = 0; i < parts.Length - 1; i++)
			parent = parent.IsBsonArray ? parent.AsBsonArray[int.Parse(parts[i])] : parent.AsBsonDocument[parts[i]];
		string last = parts[parts.Length - 1];
		if (parent.IsBsonArray)
			parent.AsBsonArray[int.Parse(last)] = value;
		else
			parent.AsBsonDocument[last] = value;
	}

	private static void RemovePath(BsonDocument document, string path, bool arrayItem)
	{
		string[] parts = path.Split('.');
		BsonValue parent = document;
		for (int i = 0; i < parts.Length - 1; i++)
			parent = parent.IsBsonArray ? parent.AsBsonArray[int.Parse(parts[i])] : parent.AsBsonDocument[parts[i]];
		string last = parts[parts.Length - 1];
		if (arrayItem)
			parent.AsBsonArray.RemoveAt(int.Parse(last));
		else
			parent.AsBsonDocument.Remove(last);
	}

	/// <summary>
	/// Runs the model's handler; a failure is shown and the view stays as it was.
	/// </summary>
	private bool Report(Action action)
	{
		try
		{
			action();
			return true;
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
	}

	private BsonValue AskValue(string caption, string text)
	{
		while (true)
		{
			text = AskText(caption, "Value (JSON):", text);
			if (text == null)
				return null;
			try
			{
				return BsonDocument.Parse("{\"v\":" + text + "}")["v"];
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}

	/// <summary>
	/// A single-line prompt; null on cancel.
	/// </summary>
	private string AskText(string caption, string label, string text)
	{
		using (Form form = new Form())
		{
			form.Text = caption;
			form.StartPosition = FormStartPosition.CenterParent;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.ShowInTaskbar = false;
			form.ClientSize = new Size(420, 90);
			TextBox edit = new TextBox { Text = text, Font = edText.Font };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			cancel.Location = new Point(form.ClientSize.Width - cancel.Width - 8, form.ClientSize.Height - cancel.Height - 8);
			ok.Location = new Point(cancel.Left - ok.Width - 8, cancel.Top);
			System.Windows.Forms.Label prompt = new System.Windows.Forms.Label { Text = label, AutoSize = true, Location = new Point(8, 12) };
			form.Controls.Add(prompt);
			edit.Location = new Point(120, 9);
			edit.Width = form.ClientSize.Width - 128;
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			form.Controls.AddRange(new Control[] { edit, ok, cancel });
			return form.ShowDialog(this) == DialogResult.OK ? edit.Text : null;
		}
	}
}

/// <summary>
/// A field node of the document tree: its dotted path, its value and whether it is an array item.
/// </summary>
internal class FieldEntry
{
	public FieldEntry(string path, BsonValue value, bool arrayItem)
	{
		Path = path;
		Value = value;
		ArrayItem = arrayItem;
	}

	public string Path { get; private set; }

	public BsonValue Value { get; private set; }

	public bool ArrayItem { get; private set; }
}
