/*
 * Lets the user build a new document for a collection, either as a single typed _id value on the
 * first tab or as free JSON on the second, and hands it to registered validator delegates.
 * ShowModal resets both editors, and switching to the JSON tab copies the _id value into the JSON
 * text until the user edits that text. AddDocument turns the active tab's content into a
 * BsonDocument, and both add buttons call it. The jsonLoadingPending and ignoreJsonTextChange
 * flags tell programmatic JSON loads apart from user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MongoDB.Bson;

/// <summary>
/// Dialog form for adding new document to collection.
/// </summary>
public class NewDocumentForm : DialogForm, INode, IFlaggedNode
{
    /// <summary>
    /// Passed to the _id editor as its DateTimeRepresentation on every ShowModal.
    /// </summary>
    private DateTimeFormat idType;

    private DocumentValidator documentValidator;
    /// <summary>
    /// True only while the JSON text is being set by code, so the text-change handler does not mark
    /// it as edited by the user.
    /// </summary>
    private bool jsonLoadingPending;
    /// <summary>
    /// Set once the user types in the JSON editor, after which switching tabs no longer overwrites
    /// the JSON from the _id editor; ShowModal clears it.
    /// </summary>
    private bool ignoreJsonTextChange;

    private bool isFirstShow;

    private IContainer components = null;
    private SimpleButton bAddAndContinue;
    private DevExpress.XtraTab.XtraTabControl tcDocument;
    private DevExpress.XtraTab.XtraTabPage tpDocumentId;
    private LabelControl laEmptyHint;
    private DevExpress.XtraTab.XtraTabPage tpJson;
    private ElementEditorControl elementEditorControl;
    private ScriptEditorControl edJson;
    private SimpleButton bValidate;

    public NewDocumentForm(IControlFactory controlFactory, Form form) : base(controlFactory, form)
    {
        InitializeComponent();
        isFirstShow = true;

        bOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        bAddAndContinue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        bCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        edJson.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    }

    public override void ShowModal()
    {
        elementEditorControl.ClearAllEditors();
        // Cleared before loadEmptyJson so the fresh JSON counts as not edited and can be replaced
        // from the _id tab again.
        ignoreJsonTextChange = false;
        loadEmptyJson();
        elementEditorControl.DateTimeRepresentation = IdType;

        // Only the first show forces the _id tab and a new ObjectId; later shows keep whichever
        // tab was last used.
        if (isFirstShow)
        {
            tcDocument.SelectedTabPage = tpDocumentId;
            elementEditorControl.CurrentValueKind = BsonDataType.ObjectId;
            elementEditorControl.SetValue(ObjectId.GenerateNewId().ToString());
            elementEditorControl.FocusCurrentEditor();
            isFirstShow = false;
        }
        else
        {
            if (isElementIdSelected())
                elementEditorControl.FocusCurrentEditor();
            else
                edJson.GetEditor().SelectAll();
        }

        enableButtons();
        base.ShowModal();
    }

    protected override int GetPreferredWidth()
    {
        return 230;
    }

    protected override void LayoutButtons()
    {
        base.LayoutButtons();
        // Places the extra button 6 pixels left of OK on the same row, so it must run after the
        // base layout has positioned OK.
        bAddAndContinue.Left = bOk.Left - bAddAndContinue.Width - 6;
        bAddAndContinue.Top = bOk.Top;
    }

    private void enableButtons()
    {
        // The _id tab always yields a document, while the JSON tab needs some text; the validate
        // button only applies to JSON.
        bOk.Enabled = isElementIdSelected() || edJson.GetEditorText() != string.Empty;
        bAddAndContinue.Enabled = bOk.Enabled;
        bValidate.Visible = !isElementIdSelected();
    }

    private void okClick(object sender, EventArgs e)
    {
        if (AddDocument())
            DialogResult = DialogResult.OK;
    }

    private void bAddAndContinue_Click(object sender, EventArgs e)
    {
        if (!AddDocument()) return;

        if (isElementIdSelected())
        {
            elementEditorControl.FocusCurrentEditor();

            // A fresh ObjectId is generated only for the ObjectId kind; other kinds keep the value
            // just added.
            if (elementEditorControl.CurrentValueKind == BsonDataType.ObjectId)
                elementEditorControl.SetValue(ObjectId.GenerateNewId().ToString());
        }
        else
        {
            edJson.GetEditor().Focus();
            var text = edJson.GetEditorText();
            // When the text has the formatter's layout, the selection covers everything between
            // the opening `{\r\n  "_id" :` (12 characters) and the closing `\r\n}` (3 characters),
            // so for a 40-character text it starts at 12 and is 25 long, and typing replaces the
            // _id value onward.
            if (text.StartsWith("{\r\n  \"_id\" :") && text.EndsWith("\r\n}"))
            {
                edJson.GetEditor().SetSelectionStart("{\r\n  \"_id\" :".Length);
                edJson.GetEditor().SetSelectionLength(text.Length - "{\r\n  \"_id\" :".Length - "\r\n}".Length);
            }
            else
            {
                edJson.GetEditor().SelectAll();
            }
        }
    }

    private bool AddDocument()
    {
        BsonDocument newDocument;

        try
        {
            // Parse or conversion errors from the JSON or the _id value are shown and stop the
            // add.
            newDocument = elementIdSelected(true);
        }
        catch (Exception x)
        {
            var message = new ErrorDialogService();
            message.LogMessage(x.Message);
            return false;
        }

        string errorMessage;
        // Invoked directly, so a handler must already be registered through Validating; with
        // several combined handlers, errorMessage holds what the last one to run set.
        documentValidator.Invoke(newDocument, out errorMessage);

        if (errorMessage != string.Empty)
        {
            var message = new ErrorDialogService();
            message.LogMessage(errorMessage);
            return false;
        }

        return true;
    }

    private BsonDocument elementIdSelected(bool addMissingId)
    {
        BsonDocument newDocument;

        // The _id tab produces a document with only _id; the JSON tab is parsed leniently and gets
        // a generated _id when addMissingId is true and none is present.
        if (isElementIdSelected())
            newDocument = new BsonDocument("_id",
                BsonConverter.CreateBsonValue(elementEditorControl.CurrentValueKind, elementEditorControl.GetValue()));
        else
        {
            newDocument = BsonConverter.ParseLenientDocument(edJson.GetEditorText());
            if (addMissingId && !newDocument.Contains("_id")) newDocument.Add("_id", ObjectId.GenerateNewId());
        }

        return newDocument;
    }

    private void edJson_TextChanged(ScriptEditorControlBase sender)
    {
        // Text set by loadEmptyJson or setJsonFromElementId arrives while jsonLoadingPending is
        // true and is not counted as a user edit.
        if (!jsonLoadingPending)
            ignoreJsonTextChange = true;

        enableButtons();
    }

    private void tcDocument_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        enableButtons();
    }

    private void tcDocument_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
        if (ignoreJsonTextChange) return;
        // Runs before the page changes, so the JSON already reflects the current _id value when
        // the JSON tab appears.
        if (e.Page == tpJson)
            setJsonFromElementId();
    }

    private void bValidate_Click(object sender, EventArgs e)
    {
        try
        {
            // Passes false so a missing _id does not count as an error; only parsing is checked.
            elementIdSelected(false);
            var message = new SimpleInformationDialog();
            message.ShowMessage("JSON is valid.", "OK", "Information");
        }
        catch (Exception x)
        {
            var message = new ErrorDialogService();
            message.LogMessage(x.Message);
        }
    }

    private void loadEmptyJson()
    {
        jsonLoadingPending = true;

        try
        {
            var emptyDocument = new BsonDocument("_id", ObjectId.GenerateNewId());

            var cjh = new BsonConverter();
            edJson.SetEditorText(cjh.ToJson(emptyDocument));
        }
        finally
        {
            jsonLoadingPending = false;
        }
    }

    private void setJsonFromElementId()
    {
        jsonLoadingPending = true;

        try
        {
            var emptyDocument = elementIdSelected(false);
            var cjh = new BsonConverter();
            edJson.SetEditorText(cjh.ToJson(emptyDocument));
        }
        catch
        {
        }
        finally
        {
            jsonLoadingPending = false;
        }
    }

    private bool isElementIdSelected()
    {
        return tcDocument.SelectedTabPage == tpDocumentId;
    }

    #region IFlaggedNode Members

    public DateTimeFormat IdType
    {
        get { return idType; }
        set { idType = value; }
    }

    public void SetElementEditable(bool editable)
    {
        // Only toggles Decimal128 availability in the _id editor.
        elementEditorControl.Decimal128Enabled = editable;
    }

    public void SetEditorFont(string fontName, int fontSize)
    {
        // One Font instance is shared by the JSON editor and the _id editor.
        var font = new Font(fontName, fontSize);

        edJson.GetEditor().Font = font;
        elementEditorControl.ApplyEditorFont(font);
    }

    #endregion
    
    #region Validation Members

    public void Validating(DocumentValidator value)
    {
        // Adds the handler with a compare-and-swap loop: if another thread replaced the field
        // between the read and the swap, CompareExchange returns the newer value and the combine
        // is retried against it.
        DocumentValidator currentDelegate,
            previousValue = documentValidator;
        do
        {
            currentDelegate = previousValue;
            var num = (DocumentValidator)Delegate.Combine(currentDelegate, value);
            previousValue = Interlocked.CompareExchange(ref documentValidator, num, currentDelegate);
        } while (previousValue != currentDelegate);
    }

    public void Validating2(DocumentValidator value)
    {
        DocumentValidator currentDelegate,
            previousValue = documentValidator;
        do
        {
            currentDelegate = previousValue;
            // Same loop as Validating but removes the handler; removing one that is not registered
            // leaves the field unchanged.
            var num = (DocumentValidator)Delegate.Remove(currentDelegate, value);
            previousValue = Interlocked.CompareExchange(ref documentValidator, num, currentDelegate);
        } while (previousValue != currentDelegate);
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        bAddAndContinue = new SimpleButton();
        tcDocument = new DevExpress.XtraTab.XtraTabControl();
        tpDocumentId = new DevExpress.XtraTab.XtraTabPage();
        elementEditorControl = new ElementEditorControl();
        laEmptyHint = new LabelControl();
        tpJson = new DevExpress.XtraTab.XtraTabPage();
        edJson = new ScriptEditorControl();
        bValidate = new SimpleButton();
        ((ISupportInitialize)paButtons).BeginInit();
        paButtons.SuspendLayout();
        ((ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize)tcDocument).BeginInit();
        tcDocument.SuspendLayout();
        tpDocumentId.SuspendLayout();
        tpJson.SuspendLayout();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        paButtons.Controls.Add(bValidate);
        paButtons.Controls.Add(bAddAndContinue);
        paButtons.Location = new Point(0, 411);
        paButtons.Size = new Size(564, 50);
        paButtons.TabIndex = 1;
        paButtons.Controls.SetChildIndex(bCancel, 0);
        paButtons.Controls.SetChildIndex(bOk, 0);
        paButtons.Controls.SetChildIndex(bAddAndContinue, 0);
        paButtons.Controls.SetChildIndex(bValidate, 0);
        // 
        // paMain
        // 
        paMain.Controls.Add(tcDocument);
        paMain.Size = new Size(564, 411);
        paMain.TabIndex = 0;
        // 
        // bOk
        // 
        bOk.Appearance.Font = new Font("Tahoma", 10F);
        bOk.Appearance.Options.UseFont = true;
        bOk.Location = new Point(306, 15);
        bOk.Size = new Size(120, 25);
        bOk.TabIndex = 2;
        bOk.Text = "添加并关闭";
        bOk.Click += new EventHandler(okClick);
        // 
        // bCancel
        // 
        bCancel.Appearance.Font = new Font("Tahoma", 10F);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = DialogResult.Cancel;
        bCancel.Location = new Point(432, 15);
        bCancel.Size = new Size(120, 25);
        bCancel.TabIndex = 3;
        bCancel.Text = "关闭";
        // 
        // bAddAndContinue
        // 
        bAddAndContinue.Appearance.Font = new Font("Tahoma", 10F);
        bAddAndContinue.Appearance.Options.UseFont = true;
        bAddAndContinue.Location = new Point(180, 15);
        bAddAndContinue.Name = "bAddAndContinue";
        bAddAndContinue.Size = new Size(120, 25);
        bAddAndContinue.TabIndex = 1;
        bAddAndContinue.Text = "&添加并继续";
        bAddAndContinue.Click += new EventHandler(bAddAndContinue_Click);
        // 
        // tcDocument
        // 
        tcDocument.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tcDocument.Appearance.BackColor = SystemColors.Control;
        tcDocument.Appearance.Options.UseBackColor = true;
        tcDocument.AppearancePage.Header.Font = new Font("Tahoma", 10F);
        tcDocument.AppearancePage.Header.Options.UseFont = true;
        tcDocument.AppearancePage.PageClient.BackColor = SystemColors.Control;
        tcDocument.AppearancePage.PageClient.Options.UseBackColor = true;
        tcDocument.Location = new Point(12, 12);
        tcDocument.Name = "tcDocument";
        tcDocument.PaintStyleName = "WindowsXP";
        tcDocument.SelectedTabPage = tpDocumentId;
        tcDocument.ShowHeaderFocus = DefaultBoolean.False;
        tcDocument.Size = new Size(541, 387);
        tcDocument.TabIndex = 0;
        tcDocument.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tpDocumentId, tpJson });
        tcDocument.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tcDocument_SelectedPageChanged);
        tcDocument.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(tcDocument_SelectedPageChanging);
        // 
        // tpDocumentId
        // 
        tpDocumentId.Controls.Add(elementEditorControl);
        tpDocumentId.Controls.Add(laEmptyHint);
        tpDocumentId.Name = "tpDocumentId";
        tpDocumentId.Size = new Size(533, 356);
        tpDocumentId.Text = "空文档";
        // 
        // elementEditorControl
        // 
        elementEditorControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        elementEditorControl.Font = new Font("Microsoft Sans Serif", 10F);
        elementEditorControl.Location = new Point(12, 35);
        elementEditorControl.Margin = new Padding(4);
        elementEditorControl.Name = "elementEditorControl";
        elementEditorControl.Size = new Size(507, 310);
        elementEditorControl.TabIndex = 0;
        // 
        // laEmptyHint
        // 
        laEmptyHint.Appearance.Font = new Font("Tahoma", 10F);
        laEmptyHint.Location = new Point(12, 12);
        laEmptyHint.Name = "laEmptyHint";
        laEmptyHint.Size = new Size(197, 16);
        laEmptyHint.TabIndex = 2;
        laEmptyHint.Text = "指定_id字段的类型和值";
        // 
        // tpJson
        // 
        tpJson.Controls.Add(edJson);
        tpJson.Name = "tpJson";
        tpJson.Size = new Size(533, 356);
        tpJson.Text = "JSON";
        // 
        // edJson
        // 
        edJson.SetAutocompleteEnabled(true);
        edJson.Font = new Font("Microsoft Sans Serif", 10F);
        edJson.SetAutoRefresh(false);
        edJson.Location = new Point(12, 12);
        edJson.Margin = new Padding(4);
        edJson.Name = "edJson";
        edJson.SetReadOnly(false);
        edJson.SetEditorText("");
        edJson.Size = new Size(507, 332);
        edJson.TabIndex = 0;
        edJson.AddEditorActionHandler(new EditorActionHandler(edJson_TextChanged));
        // 
        // bValidate
        // 
        bValidate.Appearance.Font = new Font("Tahoma", 10F);
        bValidate.Appearance.Options.UseFont = true;
        bValidate.Location = new Point(12, 15);
        bValidate.Name = "bValidate";
        bValidate.Size = new Size(120, 25);
        bValidate.TabIndex = 0;
        bValidate.Text = "&校验JSON";
        bValidate.Click += new EventHandler(bValidate_Click);
        // 
        // NewDocumentForm
        // 
        AcceptButton = bOk;
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        CancelButton = bCancel;
        ClientSize = new Size(564, 461);
        this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        FormBorderStyle = FormBorderStyle.Sizable;
        HelpButton = true;
        this.MinimumSize = new Size(580, 500);
        this.Name = "NewDocumentForm";
        this.Text = "新文档";
        ((ISupportInitialize)paButtons).EndInit();
        paButtons.ResumeLayout(false);
        ((ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ((ISupportInitialize)tcDocument).EndInit();
        tcDocument.ResumeLayout(false);
        tpDocumentId.ResumeLayout(false);
        tpDocumentId.PerformLayout();
        tpJson.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
