/*
 * Shows a BSON document as JSON in an editor so it can be edited or duplicated, then parses the
 * text back. EditDocument requires an _id in edit mode, fills the editor, enables OK from the text
 * and shows the dialog modally; it returns true only when OK closed it. OK parses leniently and,
 * in edit mode, rejects a missing or changed _id before storing the result for GetResultDocument.
 * Validate runs the same parse without the _id check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

partial class EditDocumentForm : DialogForm, IAccessible, IDocumentEditor
{
	/// <summary>
	/// Holds the latest successful parse from either OK or Validate. Each attempt clears it first,
	/// so a failed attempt leaves it null.
	/// </summary>
	private	BsonDocument m_bsonDocumentModified	= null;
	private	BsonDocument m_bsonDocument			= null;
	/// <summary>
	/// Filled only in edit mode, and read only by the _id check, which duplicate mode skips.
	/// </summary>
	private	BsonElement m_bsonIdElement;
    private bool m_bDuplicateMode = false;

    public EditDocumentForm(IControlBinder controlBinder, Form parentFormCore)
		: base(controlBinder, parentFormCore)
    {
        InitializeComponent();
        
        // edJson only exists after InitializeComponent. Each editor callback recomputes whether OK
        // is enabled.
        edJson.AddEditorActionHandler(new EditorActionHandler(OnTextChanged));

        // The form is sizable, so anchoring keeps both buttons at the bottom right after
        // LayoutButtons places them on Load.
        bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    }

    #region Public methods

    public bool EditDocument(BsonDocument bsonDocument, bool bDuplicate)
    {
        m_bDuplicateMode = bDuplicate;
        Text = (bDuplicate == true) ? "Duplicate document" : "Edit document";

        m_bsonDocument = bsonDocument;

        // The && skips the _id lookup in duplicate mode. In edit mode bsonDocument must not be
        // null, and a missing _id returns false before the form is shown.
        if (bDuplicate == false && bsonDocument.TryGetElement("_id", out m_bsonIdElement) == false)
        {
            ShowErrorMessageBox("Document doesn't contain _id element and cannot be modified.");

            return false;
        }

        RefreshDocument();
        UpdateUI();
        ShowForm();

        // ShowForm is modal, so this runs after the dialog closes. Only OnOkClick sets OK; Cancel
        // and the close box give Cancel.
        return (DialogResult == DialogResult.OK);
    }

    public void SetFont(string fontName, int fontSize)
    {
        var font = new Font(fontName, fontSize);

        edJson.GetEditor().Font = font;
    }

    public BsonDocument GetResultDocument()
    {
        return m_bsonDocumentModified;
    }

    #endregion

    protected override int GetHelpTopicId()
    {
        return -1;
    }

    #region Private methods

    private void RefreshDocument()
    {
        var bsonDocumentConverter = new BsonConverter();

        if (m_bDuplicateMode == true)
        {
            var strHighlightValue = String.Empty;

            // Works on a second document built from the original's elements. An ObjectId _id gets
            // a fresh id, and any other _id type is kept as it is.
            var bsonDocument = new BsonDocument(m_bsonDocument);
            BsonElement bsonIdElementClone;
            if (bsonDocument.TryGetElement("_id", out bsonIdElementClone))
            {
                if (bsonIdElementClone.Value.IsObjectId == true)
                {
                    bsonDocument["_id"] = ObjectId.GenerateNewId();
                }

                strHighlightValue = " : " + bsonDocument["_id"].ToJson();
            }

            var strJson = bsonDocumentConverter.ToJson(bsonDocument);
            edJson.SetEditorText(strJson);
            // Selects the _id value so it can be retyped. For example, _id 42 gives " : 42"; if
            // the first ordinal match is at 10, the selection starts at 13 with length 2. With no
            // match, nothing is selected.
            if (strHighlightValue != String.Empty)
            {
                var iIndex = strJson.IndexOf(strHighlightValue, System.StringComparison.Ordinal);
                if (iIndex != -1)
                {
                    edJson.GetEditor().SelectionStart = iIndex + " : ".Length;
                    edJson.GetEditor().SelectionLength = strHighlightValue.Length - " : ".Length;
                }
            }
        }
        else
        {
            edJson.SetEditorText(bsonDocumentConverter.ToJson(m_bsonDocument));
        }
    }

    private bool UpdateWithNewDocument(bool bValidateIdModified)
    {
        m_bsonDocumentModified = null;

        try
        {
            var bsonDocument = BsonConverter.ParseLenientDocument(edJson.GetEditorText());
            // OK passes true and Validate passes false. Duplicate mode also skips the check, so a
            // changed or missing _id is accepted there.
            if (bValidateIdModified == true && m_bDuplicateMode == false)
            {
                BsonElement bsonIdElementNew;
                if (bsonDocument.TryGetElement("_id", out bsonIdElementNew) == false)
                {
                    ShowErrorMessageBox("Value of _id element cannot be modified.");

                    return false;
                }

                if (m_bsonIdElement.Value.Equals(bsonIdElementNew.Value) == false)
                {
                    ShowErrorMessageBox("Value of _id element cannot be modified.");

                    return false;
                }
            }

            m_bsonDocumentModified = bsonDocument;
        }
        catch (Exception exception)
        {
            ShowErrorMessageBox(exception.Message);
            // Puts the caret back in the editor so the parse error can be corrected.
            edJson.FocusEditor();
            return false;
        }

        return true;
    }

    private void UpdateUI()
    {
        // Text made only of whitespace still enables OK, and the parse then reports the error.
        bOk.Enabled = edJson.GetEditorText() != String.Empty;
    }

    private static void ShowErrorMessageBox(string strMessage)
    {
        var errorDialogService = new ErrorDialogService();
        errorDialogService.LogMessage(strMessage);
    }
    #endregion

    #region Event handlers

    private void OnTextChanged(ScriptEditorControlBase editor)
    {
        UpdateUI();
    }

    /// <summary>
    /// bOk has no DialogResult, so the form stays open when the parse or the _id check fails.
    /// </summary>
    private void OnOkClick( object sender, EventArgs e )
    {
        if (UpdateWithNewDocument(true) == true)
        {
            DialogResult = DialogResult.OK;
        }
    }

    private void bValidate_Click(object sender, EventArgs e)
    {
        if (UpdateWithNewDocument(false) == true)
        {
            var informationService = new SimpleInformationService();
            informationService.ShowMessage("JSON is valid.", "OK", "Information");
        }
    }

    private void EditDocumentForm_Load(object sender, EventArgs e)
    {
        edJson.FocusEditor();
    }

    private void EditDocumentForm_Shown(object sender, EventArgs e)
    {
        // Load runs before the form is visible, so the editor is focused again once the form is
        // shown.
        edJson.FocusEditor();
    }

    #endregion
}
