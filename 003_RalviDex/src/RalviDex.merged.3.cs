/*
 * Provides a DevExpress-based editor adapter and a family of modal dialogs built on one shared
 * base form. ScriptEditorAdapter exposes a script editor's text as a string value and raises
 * ValueChanged for editor actions, but not while its own Value setter is writing. DialogForm2
 * supplies the OK/Cancel panel, owner-modal display and button layout, and CopyDatabaseForm2 and
 * EditDocumentForm2 add their controls into its paMain and resize its panels. EditDocumentForm2 is
 * driven by EditDocument: it loads a BSON document as JSON, lets the user edit or duplicate it,
 * and checks it on OK. After OK, GetResultDocument returns the parsed document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class ScriptEditorAdapter : ControlAdapter, IValueHolder<string>, IEditorBinding, IObservable
{
    private readonly ScriptEditorControlBase scriptEditor;
    private readonly DevExpress.XtraEditors.LabelControl label;
    /// <summary>
    /// A counter rather than a flag, so nested or re-entrant sets of Value stay suppressed until
    /// the outermost one finishes; ValueChanged is raised only while it is zero.
    /// </summary>
    private int suppressChangeCount;

    public event ValueChangedHandler6<string> ValueChanged;

    public ScriptEditorAdapter(ScriptEditorControlBase scriptEditor, DevExpress.XtraEditors.LabelControl label = null)
        : base(scriptEditor.GetEditor())
    {
        if (scriptEditor == null) {
            throw new System.ArgumentNullException("scriptEditor");
        }
        this.scriptEditor = scriptEditor;
        this.label = label;
        // Editor actions are the only source of ValueChanged, so any text change the editor
        // reports becomes a change notification here.
        this.scriptEditor.AddEditorActionHandler(new EditorActionHandler(this.OnEditorAction));
    }
    public override void Focus2()
    {
        this.scriptEditor.Focus();
        base.Focus2();
    }
    /// <summary>
    /// The optional label follows the editor's enabled state so the caption never looks active
    /// beside a disabled editor.
    /// </summary>
    protected override void ApplyEnabled(bool enabled)
    {
        base.ApplyEnabled(enabled);
        if (this.label != null) {
            this.label.Enabled = enabled;
        }
    }
    protected override void ApplyVisible(bool visible)
    {
        base.ApplyVisible(visible);
        if (this.label != null) {
            this.label.Visible = visible;
        }
    }
    /// <summary>
    /// Read-only state lives on the inner editor, so querying and applying it both go straight
    /// through GetEditor().
    /// </summary>
    protected override bool QueryReadOnly()
    {
        return this.scriptEditor.GetEditor().ReadOnly;
    }
    protected override void ApplyReadOnly(bool readOnly)
    {
        this.scriptEditor.GetEditor().ReadOnly = readOnly;
    }
    private void OnEditorAction(ScriptEditorControlBase sender)
    {
        if (this.suppressChangeCount == 0) {
            this.ValueChanged?.Invoke(this);
        }
    }
    public string Value
    {
        get
        {
            return this.scriptEditor.GetEditorText();
        }
        set
        {
            // Raising the counter before SetEditorText swallows the editor action that the write
            // triggers, and the finally block restores it even if the write throws. Equal text is
            // not rewritten at all.
            this.suppressChangeCount++;
            try {
                if (this.scriptEditor.GetEditorText() != value) {
                    this.scriptEditor.SetEditorText(value);
                }
            } finally {
                this.suppressChangeCount--;
            }
        }
    }
}

public class CopyDatabaseForm2 : DialogForm2, IAccountView, INode
{
    private IComboEdit targetServerBinding;
    private IEditorBinding targetDatabaseBinding;
    private ICheckBinding slaveOkBinding;
    private string databaseName;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.TextEdit edTargetDatabase;
    private DevExpress.XtraEditors.LabelControl laTargetDatabaseName;
    private DevExpress.XtraEditors.LabelControl laDestinationServer;
    private DevExpress.XtraEditors.ComboBoxEdit edTargetServer;
    private DevExpress.XtraEditors.CheckEdit edSlaveOk;

    /// <summary>
    /// InitializeComponent must run before the factory calls because the bindings wrap
    /// edTargetServer, edTargetDatabase and edSlaveOk, which exist only after it.
    /// </summary>
    public CopyDatabaseForm2(IControlFactory controlFactory, Form owner)
        : base(controlFactory, owner)
    {
        this.InitializeComponent();
        this.SetTargetServerBinding(controlFactory.CreateComboEdit(this.edTargetServer, null));
        this.SetTargetDatabaseBinding(controlFactory.CreateTextEdit(this.edTargetDatabase, null));
        this.SetSlaveOkBinding(controlFactory.CreateCheckEdit(this.edSlaveOk, null));
    }
    /// <summary>
    /// The title is built here from databaseName, so SetDatabaseName has to be called before
    /// ShowModal; with no name set, string.Format renders the null as empty, giving "Copy database
    /// ''".
    /// </summary>
    public override void ShowModal()
    {
        base.Text = string.Format("Copy database '{0}'", this.databaseName);
        this.edTargetDatabase.Focus();
        this.edTargetDatabase.Select();
        base.ShowModal();
    }
    public void SetDatabaseName(string name)
    {
        this.databaseName = name;
    }
    protected override int GetHelpTopicId()
    {
        return 180;
    }
    public IComboEdit GetTargetServerBinding()
    {
        return this.targetServerBinding;
    }
    private void SetTargetServerBinding(IComboEdit binding)
    {
        this.targetServerBinding = binding;
    }
    public IEditorBinding GetTargetDatabaseBinding()
    {
        return this.targetDatabaseBinding;
    }
    private void SetTargetDatabaseBinding(IEditorBinding binding)
    {
        this.targetDatabaseBinding = binding;
    }
    public ICheckBinding GetSlaveOkBinding()
    {
        return this.slaveOkBinding;
    }
    private void SetSlaveOkBinding(ICheckBinding binding)
    {
        this.slaveOkBinding = binding;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Reuses paButtons, paMain, bOk and bCancel created by the base constructor's own
    /// InitializeComponent and only resizes, repositions and fills them.
    /// </summary>
    private void InitializeComponent()
    {
        this.edTargetDatabase = new DevExpress.XtraEditors.TextEdit();
        this.laTargetDatabaseName = new DevExpress.XtraEditors.LabelControl();
        this.laDestinationServer = new DevExpress.XtraEditors.LabelControl();
        this.edSlaveOk = new DevExpress.XtraEditors.CheckEdit();
        this.edTargetServer = new DevExpress.XtraEditors.ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)this.paButtons).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.paMain).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.edTargetDatabase.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.edSlaveOk.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.edTargetServer.Properties).BeginInit();
        base.SuspendLayout();
        this.paButtons.Location = new System.Drawing.Point(0, 114);
        this.paButtons.Size = new System.Drawing.Size(554, 50);
        this.paMain.Controls.Add(this.edTargetServer);
        this.paMain.Controls.Add(this.edSlaveOk);
        this.paMain.Controls.Add(this.laDestinationServer);
        this.paMain.Controls.Add(this.edTargetDatabase);
        this.paMain.Controls.Add(this.laTargetDatabaseName);
        this.paMain.Size = new System.Drawing.Size(554, 114);
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(384, 13);
        this.bOk.Margin = new System.Windows.Forms.Padding(4);
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(467, 13);
        this.bCancel.Margin = new System.Windows.Forms.Padding(4);
        this.edTargetDatabase.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.edTargetDatabase.Location = new System.Drawing.Point(166, 48);
        this.edTargetDatabase.Name = "edTargetDatabase";
        this.edTargetDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edTargetDatabase.Properties.Appearance.Options.UseFont = true;
        this.edTargetDatabase.Size = new System.Drawing.Size(376, 25);
        this.edTargetDatabase.TabIndex = 3;
        this.laTargetDatabaseName.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laTargetDatabaseName.Location = new System.Drawing.Point(15, 52);
        this.laTargetDatabaseName.Name = "laTargetDatabaseName";
        this.laTargetDatabaseName.Size = new System.Drawing.Size(130, 16);
        this.laTargetDatabaseName.TabIndex = 2;
        this.laTargetDatabaseName.Text = "Target database name";
        this.laDestinationServer.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laDestinationServer.Location = new System.Drawing.Point(15, 20);
        this.laDestinationServer.Name = "laDestinationServer";
        this.laDestinationServer.Size = new System.Drawing.Size(114, 16);
        this.laDestinationServer.TabIndex = 0;
        this.laDestinationServer.Text = "Target server name";
        this.edSlaveOk.Location = new System.Drawing.Point(164, 79);
        this.edSlaveOk.Name = "edSlaveOk";
        this.edSlaveOk.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edSlaveOk.Properties.Appearance.Options.UseFont = true;
        this.edSlaveOk.Properties.Caption = "slaveOk";
        this.edSlaveOk.Size = new System.Drawing.Size(75, 21);
        this.edSlaveOk.TabIndex = 4;
        this.edTargetServer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.edTargetServer.Location = new System.Drawing.Point(166, 17);
        this.edTargetServer.Name = "edTargetServer";
        this.edTargetServer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edTargetServer.Properties.Appearance.Options.UseFont = true;
        this.edTargetServer.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edTargetServer.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edTargetServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.edTargetServer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edTargetServer.Size = new System.Drawing.Size(376, 25);
        this.edTargetServer.TabIndex = 1;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = this.bCancel;
        base.ClientSize = new System.Drawing.Size(554, 164);
        base.HelpButton = true;
        this.Margin = new System.Windows.Forms.Padding(4);
        base.Name = "CopyDatabaseForm";
        this.Text = "Copy database";
        ((System.ComponentModel.ISupportInitialize)this.paButtons).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.paMain).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.edTargetDatabase.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.edSlaveOk.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.edTargetServer.Properties).EndInit();
        base.ResumeLayout(false);
    }
}

public class DialogForm2 : BaseDialogForm
{
    private ITextEdit okButtonBinding;
    private ITextEdit cancelButtonBinding;
    protected readonly System.Windows.Forms.Form owner;
    private System.ComponentModel.IContainer components;
    private BevelLine bevelLine1;
    public DevExpress.XtraEditors.PanelControl paButtons;
    public DevExpress.XtraEditors.PanelControl paMain;
    public DevExpress.XtraEditors.SimpleButton bOk;
    public DevExpress.XtraEditors.SimpleButton bCancel;

    /// <summary>
    /// Leaves owner null and both button bindings null, so ShowModal shows the dialog without an
    /// owner.
    /// </summary>
    public DialogForm2()
    {
        this.InitializeComponent();
    }
    public DialogForm2(IControlFactory controlFactory, Form owner)
    {
        IControlFactory factory = controlFactory;
        this.owner = owner;
        this.InitializeComponent();
        // Without a factory the button bindings stay null and their getters return null.
        if (controlFactory != null) {
            this.SetOkButtonBinding(factory.CreateSimpleButton(this.bOk));
            this.SetCancelButtonBinding(factory.CreateSimpleButton(this.bCancel));
        }
    }
    public virtual void ShowModal()
    {
        base.ShowDialog(this.owner);
    }
    /// <summary>
    /// Setting DialogResult on a form shown with ShowDialog closes it, making ShowModal return.
    /// </summary>
    public virtual void CancelDialog()
    {
        base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
    public ITextEdit GetOkButtonBinding()
    {
        return this.okButtonBinding;
    }
    private void SetOkButtonBinding(ITextEdit binding)
    {
        this.okButtonBinding = binding;
    }
    public ITextEdit GetCancelButtonBinding()
    {
        return this.cancelButtonBinding;
    }
    private void SetCancelButtonBinding(ITextEdit binding)
    {
        this.cancelButtonBinding = binding;
    }
    /// <summary>
    /// Wired to Load in InitializeComponent, so layout uses the final panel width after derived
    /// forms have resized it.
    /// </summary>
    private void DialogForm_Load(object sender, System.EventArgs e)
    {
        this.LayoutButtons();
    }
    /// <summary>
    /// Right-aligns Cancel 12 pixels from the panel edge and puts OK 6 pixels to its left. With
    /// width 449 and 75-pixel buttons: Cancel at 449-75-12=362, OK at 362-75-6=281; in
    /// EditDocumentForm2 (769, 120-pixel buttons) they land at 637 and 511.
    /// </summary>
    protected virtual void LayoutButtons()
    {
        this.bCancel.Left = this.paButtons.Width - this.bCancel.Width - 12;
        this.bOk.Left = this.bCancel.Left - this.bOk.Width - 6;
        this.bOk.Top = this.bCancel.Top = 15;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.paButtons = new DevExpress.XtraEditors.PanelControl();
        this.bevelLine1 = new BevelLine();
        this.bOk = new DevExpress.XtraEditors.SimpleButton();
        this.bCancel = new DevExpress.XtraEditors.SimpleButton();
        this.paMain = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)this.paButtons).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.paMain).BeginInit();
        base.SuspendLayout();
        this.paButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paButtons.Controls.Add(this.bevelLine1);
        this.paButtons.Controls.Add(this.bOk);
        this.paButtons.Controls.Add(this.bCancel);
        this.paButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.paButtons.Location = new System.Drawing.Point(0, 141);
        this.paButtons.Name = "paButtons";
        this.paButtons.Size = new System.Drawing.Size(449, 50);
        this.paButtons.TabIndex = 0;
        this.bevelLine1.Dock = System.Windows.Forms.DockStyle.Top;
        this.bevelLine1.SetLineColor(SystemColors.ScrollBar);
        this.bevelLine1.Location = new System.Drawing.Point(0, 0);
        this.bevelLine1.Name = "bevelLine1";
        this.bevelLine1.Size = new System.Drawing.Size(449, 5);
        this.bevelLine1.TabIndex = 2;
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(281, 13);
        this.bOk.Name = "bOk";
        this.bOk.Size = new System.Drawing.Size(75, 25);
        this.bOk.TabIndex = 0;
        this.bOk.Text = "OK";
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.Location = new System.Drawing.Point(362, 13);
        this.bCancel.Name = "bCancel";
        this.bCancel.Size = new System.Drawing.Size(75, 25);
        this.bCancel.TabIndex = 1;
        this.bCancel.Text = "Cancel";
        this.paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paMain.Location = new System.Drawing.Point(0, 0);
        this.paMain.Name = "paMain";
        this.paMain.Size = new System.Drawing.Size(449, 141);
        this.paMain.TabIndex = 1;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(449, 191);
        base.Controls.Add(this.paMain);
        base.Controls.Add(this.paButtons);
        base.Name = "DialogForm";
        this.Text = "Dialog";
        base.Load += new System.EventHandler(this.DialogForm_Load);
        ((System.ComponentModel.ISupportInitialize)this.paButtons).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.paMain).EndInit();
        base.ResumeLayout(false);
    }
}

public class EditDocumentForm2 : DialogForm2, INode, IDocumentNode
{
    private MongoDB.Bson.BsonDocument resultDocument;
    private MongoDB.Bson.BsonDocument sourceDocument;
    /// <summary>
    /// Filled only when editing, not duplicating, and used by ValidateJson to reject a changed _id.
    /// </summary>
    private MongoDB.Bson.BsonElement idElement;
    private bool isDuplicate;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton bValidate;
    private ScriptEditorControl edJson;

    public EditDocumentForm2(IControlFactory controlFactory, Form owner)
        : base(controlFactory, owner)
    {
        this.InitializeComponent();
        this.edJson.AddEditorActionHandler(new EditorActionHandler(this.OnEditorChanged));
        // The form is sizable, so anchoring keeps both buttons at the bottom-right corner as it
        // grows.
        this.bOk.Anchor = this.bCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
    }
    /// <summary>
    /// Returns true only when the dialog closed with OK, which bOk_Click sets only after validation
    /// succeeds. In edit mode a document without _id shows an error and returns false without
    /// opening the dialog; duplicate mode has no such requirement.
    /// </summary>
    public bool EditDocument(MongoDB.Bson.BsonDocument document, bool duplicate)
    {
        this.isDuplicate = duplicate;
        this.Text = (duplicate ? "Duplicate document" : "Edit document");
        this.sourceDocument = document;
        if (!duplicate && !document.TryGetElement("_id", out this.idElement)) {
            EditDocumentForm2.ShowError("Document doesn't contain _id element and cannot be modified.");
            return false;
        }
        this.LoadDocument();
        this.UpdateOkButton();
        this.ShowModal();
        return base.DialogResult == System.Windows.Forms.DialogResult.OK;
    }
    public void SetEditorFont(string fontName, int fontSize)
    {
        System.Drawing.Font font = new System.Drawing.Font(fontName, (float)fontSize);
        this.edJson.GetEditor().Font = font;
    }
    protected override int GetHelpTopicId()
    {
        return -1;
    }
    private void LoadDocument()
    {
        BsonConverter converter = new BsonConverter();
        if (this.isDuplicate) {
            string idText = string.Empty;
            // Built from the source's elements, so assigning a new _id below replaces the entry
            // only in this new document and leaves sourceDocument's _id as it was.
            MongoDB.Bson.BsonDocument document = new MongoDB.Bson.BsonDocument(this.sourceDocument);
            MongoDB.Bson.BsonElement element;
            if (document.TryGetElement("_id", out element)) {
                // Only ObjectId ids are regenerated; an id of any other type keeps its value and
                // is selected so the user can type a new one.
                if (element.Value.IsObjectId) {
                    document["_id"] = MongoDB.Bson.ObjectId.GenerateNewId();
                }
                // idText is the " : " separator followed by the id's JSON, used to locate the id
                // in the converter output. The selection starts after the separator and is three
                // characters shorter, so only the id value is highlighted. If the text is not
                // found, nothing is selected.
                idText = " : " + MongoDB.Bson.BsonExtensionMethods.ToJson<MongoDB.Bson.BsonValue>(document["_id"], null, null, null, default(MongoDB.Bson.Serialization.BsonSerializationArgs));
            }
            string json = converter.ToJson(document);
            this.edJson.SetEditorText(json);
            if (idText != string.Empty) {
                int index = json.IndexOf(idText, System.StringComparison.Ordinal);
                if (index != -1) {
                    this.edJson.GetEditor().SelectionStart = index + " : ".Length;
                    this.edJson.GetEditor().SelectionLength = idText.Length - " : ".Length;
                    return;
                }
            }
        } else {
            this.edJson.SetEditorText(converter.ToJson(this.sourceDocument));
        }
    }
    /// <summary>
    /// The result is cleared first, so any failed validation leaves GetResultDocument returning
    /// null. Parse errors are caught, shown, and focus returns to the editor.
    /// </summary>
    private bool ValidateJson(bool checkId)
    {
        this.SetResultDocument(null);
        try {
            MongoDB.Bson.BsonDocument document = BsonConverter.ParseLenientDocument(this.edJson.GetEditorText());
            if (checkId && !this.isDuplicate) {
                MongoDB.Bson.BsonElement element;
                // Rejects a missing _id as well as one whose value differs from the value captured
                // when editing began.
                if (!document.TryGetElement("_id", out element) || !this.idElement.Value.Equals(element.Value)) {
                    EditDocumentForm2.ShowError("Value of _id element cannot be modified.");
                    return false;
                }
            }
            this.SetResultDocument(document);
        } catch (System.Exception ex) {
            EditDocumentForm2.ShowError(ex.Message);
            this.edJson.FocusEditor();
            return false;
        }
        return true;
    }
    private void UpdateOkButton()
    {
        // Any non-empty text enables OK, including whitespace; real checking waits for the click.
        this.bOk.Enabled = (this.edJson.GetEditorText() != string.Empty);
    }
    private static void ShowError(string message)
    {
        ErrorDialogService service = new ErrorDialogService();
        service.LogMessage(message);
    }
    private void OnEditorChanged(ScriptEditorControlBase sender)
    {
        this.UpdateOkButton();
    }
    /// <summary>
    /// On failed validation DialogResult is left unset, so the dialog stays open with the user's
    /// text intact.
    /// </summary>
    private void bOk_Click(object sender, System.EventArgs e)
    {
        if (this.ValidateJson(true)) {
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
    private void bValidate_Click(object sender, System.EventArgs e)
    {
        SimpleInformationDialog dialog;
        // Passing false skips the _id check, so this button reports only whether the text parses.
        if (this.ValidateJson(false)) {
            dialog = new SimpleInformationDialog();
            dialog.ShowMessage("JSON is valid.", "OK", "Information");
        }
    }
    private void EditDocumentForm_Load(object sender, System.EventArgs e)
    {
        this.edJson.FocusEditor();
    }
    private void EditDocumentForm_Shown(object sender, System.EventArgs e)
    {
        this.edJson.FocusEditor();
    }
    public MongoDB.Bson.BsonDocument GetResultDocument()
    {
        return this.resultDocument;
    }
    private void SetResultDocument(MongoDB.Bson.BsonDocument document)
    {
        this.resultDocument = document;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Adds bValidate to the base button panel, enlarges both base buttons to 120 pixels, and makes
    /// OK the accept button so Enter goes through bOk_Click and its validation.
    /// </summary>
    private void InitializeComponent()
    {
        this.bValidate = new DevExpress.XtraEditors.SimpleButton();
        this.edJson = new ScriptEditorControl();
        ((System.ComponentModel.ISupportInitialize)this.paButtons).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.paMain).BeginInit();
        this.paMain.SuspendLayout();
        base.SuspendLayout();
        this.paButtons.Controls.Add(this.bValidate);
        this.paButtons.Location = new System.Drawing.Point(0, 515);
        this.paButtons.Size = new System.Drawing.Size(769, 50);
        this.paButtons.TabIndex = 1;
        this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
        this.paButtons.Controls.SetChildIndex(this.bOk, 0);
        this.paButtons.Controls.SetChildIndex(this.bValidate, 0);
        this.paMain.Controls.Add(this.edJson);
        this.paMain.Size = new System.Drawing.Size(769, 515);
        this.paMain.TabIndex = 0;
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(511, 15);
        this.bOk.Size = new System.Drawing.Size(120, 25);
        this.bOk.TabIndex = 2;
        this.bOk.Click += new System.EventHandler(this.bOk_Click);
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(637, 15);
        this.bCancel.Size = new System.Drawing.Size(120, 25);
        this.bCancel.TabIndex = 3;
        this.bValidate.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bValidate.Appearance.Options.UseFont = true;
        this.bValidate.Location = new System.Drawing.Point(12, 15);
        this.bValidate.Name = "bValidate";
        this.bValidate.Size = new System.Drawing.Size(120, 25);
        this.bValidate.TabIndex = 0;
        this.bValidate.Text = "&Validate JSON";
        this.bValidate.Click += new System.EventHandler(this.bValidate_Click);
        this.edJson.Dock = System.Windows.Forms.DockStyle.Fill;
        this.edJson.SetAutocompleteEnabled(true);
        this.edJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.edJson.SetAutoRefresh(false);
        this.edJson.Location = new System.Drawing.Point(0, 0);
        this.edJson.Margin = new System.Windows.Forms.Padding(4);
        this.edJson.Name = "edJson";
        this.edJson.Padding = new System.Windows.Forms.Padding(12);
        this.edJson.SetReadOnly(false);
        this.edJson.SetEditorText("");
        this.edJson.Size = new System.Drawing.Size(769, 515);
        this.edJson.TabIndex = 1;
        base.AcceptButton = this.bOk;
        base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = this.bCancel;
        base.ClientSize = new System.Drawing.Size(769, 565);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        base.HelpButton = true;
        base.MaximizeBox = true;
        base.MinimumSize = new System.Drawing.Size(580, 500);
        base.Name = "EditDocumentForm";
        this.Text = "Edit Document";
        base.Load += new System.EventHandler(this.EditDocumentForm_Load);
        base.Shown += new System.EventHandler(this.EditDocumentForm_Shown);
        ((System.ComponentModel.ISupportInitialize)this.paButtons).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.paMain).EndInit();
        this.paMain.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
