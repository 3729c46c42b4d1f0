using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FastColoredTextBoxNS;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;

internal sealed class DocumentEditorForm : ConfirmationDialog2, IPageCursor, IDisposable
{
    private BsonDocument currentDocument;
    private BsonDocument sourceDocument;
    private BsonElement idElement;
    private bool isNewDocument;
    private IContainer components;
    private SimpleButton testButton;
    private CodeEditorControl editor;

    public DocumentEditorForm(DialogContext context, Form owner) : base(context, owner)
    {
        InitializeComponent();
        editor.AddTextChangeHook(OnEditorTextChanged);
        okButton.Anchor = cancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
    }
    
    public bool Matches(BsonDocument document, bool isNew)
    {
        isNewDocument = isNew;
        Text = isNew ? StringLookup.GetString(-1399743540) : StringLookup.GetString(-1399743568);
        sourceDocument = document;

        if (!isNew && !document.TryGetElement(StringLookup.GetString(-1399715747), out idElement))
        {
            ShowErrorMessage(StringLookup.GetString(-1399743515));
            return false;
        }

        LoadDocument();
        UpdateOkButtonState();
        Open();
        return DialogResult == DialogResult.OK;
    }
    
    public void SetLimit(string fontName, int fontSize)
    {
        Font font = new Font(fontName, fontSize);
        editor.GetTextBox().Font = font;
    }
    
    protected override int GetPreferredHeight()
    {
        return -1;
    }

    private void LoadDocument()
    {
        BsonDocument document;
        BsonConverter converter = new();

        if (isNewDocument)
        {
            string idText = string.Empty;
            document = new BsonDocument(sourceDocument);
            
            if (document.TryGetElement(StringLookup.GetString(-1399715747), out BsonElement element))
            {
                if (element.Value.IsObjectId)
                    document[StringLookup.GetString(-1399715747)] = ObjectId.GenerateNewId();
                idText = StringLookup.GetString(-1399743712) + document[StringLookup.GetString(-1399715747)].ToJson();
            }

            string json = converter.ToJson(document);
            editor.SetText(json);

            if (idText == string.Empty)
                return;
            const int selectionOffset = 3;
            int index = json.IndexOf(idText, StringComparison.Ordinal);
            if (index == -1)
                return;
            editor.GetTextBox().SelectionStart = index + selectionOffset;
            editor.GetTextBox().SelectionLength = idText.Length - selectionOffset;
        }
        else
            editor.SetText(converter.ToJson(sourceDocument));
    }

    private bool TryParseDocument(bool checkId)
    {
        SetCurrent(null);
        
        try
        {
            BsonDocument document;
            document = BsonConverter.ParseLenientDocument(editor.GetText());

            if (checkId && !isNewDocument)
            {
                if (!document.TryGetElement(StringLookup.GetString(-1399715747), out BsonElement element) || !idElement.Value.Equals(element.Value))
                {
                    ShowErrorMessage(StringLookup.GetString(-1399743702));
                    return false;
                }
            }

            SetCurrent(document);
        }
        catch (Exception ex)
        {
            ShowErrorMessage(ex.Message);
            editor.FocusEditor();
            return false;
        }

        return true;
    }
    
    private void UpdateOkButtonState()
    {
        okButton.Enabled = editor.GetText() != string.Empty;
    }
    
    private static void ShowErrorMessage(string message)
    {
        MessageDisplay display = new();
        display.ShowError(message);
    }
    
    private void OnEditorTextChanged(CodeEditor source)
    {
        UpdateOkButtonState();
    }

    private void OnOkButtonClick(object sender, EventArgs e)
    {
        if (TryParseDocument(true))
            DialogResult = DialogResult.OK;
    }

    private void OnFormShown(object sender, EventArgs e)
    {
        editor.FocusEditor();
    }

    public BsonDocument GetCurrent()
    {
        return currentDocument;
    }

    private void SetCurrent(BsonDocument document)
    {
        currentDocument = document;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
        testButton = new SimpleButton();
        editor = new CodeEditorControl();
        ((ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        ((ISupportInitialize)contentPanel).BeginInit();
        contentPanel.SuspendLayout();
        SuspendLayout();
        // 
        // buttonPanel
        // 
        buttonPanel.Controls.Add(testButton);
        buttonPanel.Location = new Point(0, 515);
        buttonPanel.Size = new Size(769, 50);
        buttonPanel.TabIndex = 1;
        buttonPanel.Controls.SetChildIndex(cancelButton, 0);
        buttonPanel.Controls.SetChildIndex(okButton, 0);
        buttonPanel.Controls.SetChildIndex(testButton, 0);
        // 
        // contentPanel
        // 
        contentPanel.Controls.Add(editor);
        contentPanel.Size = new Size(769, 515);
        contentPanel.TabIndex = 0;
        // 
        // okButton
        // 
        okButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        okButton.Appearance.Options.UseFont = true;
        okButton.Location = new Point(511, 15);
        okButton.Size = new Size(120, 25);
        okButton.TabIndex = 2;
        okButton.Click += OnOkButtonClick;
        // 
        // cancelButton
        // 
        cancelButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(637, 15);
        cancelButton.Size = new Size(120, 25);
        cancelButton.TabIndex = 3;
        // 
        // testButton
        // 
        testButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        testButton.Appearance.Options.UseFont = true;
        testButton.Location = new Point(12, 15);
        testButton.Name = StringLookup.GetString(-1399615601);
        testButton.Size = new Size(120, 25);
        testButton.TabIndex = 0;
        testButton.Text = StringLookup.GetString(-1399809626);
        testButton.Click += (sender, e) =>
        {
            if (TryParseDocument(false))
            {
                MessageDialogService dialog = new();
                dialog.ShowMessage(StringLookup.GetString(-1399809808), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
            }
        };
        // 
        // editor
        // 
        editor.Dock = DockStyle.Fill;
        editor.HighlightSyntax = true;
        editor.Font = new Font(StringLookup.GetString(-1399670926), 10F);
        editor.Location = new Point(0, 0);
        editor.Margin = new Padding(4);
        editor.Name = StringLookup.GetString(-1399743655);
        editor.Padding = new Padding(12);
        editor.SetReadOnly(false);
        editor.SetText(string.Empty);
        editor.Size = new Size(769, 515);
        editor.TabIndex = 1;
        // 
        // DocumentEditorForm
        // 
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(769, 565);
        Font = new Font(StringLookup.GetString(-1399670926), 10F, FontStyle.Regular, GraphicsUnit.Point, 204);
        FormBorderStyle = FormBorderStyle.Sizable;
        HelpButton = true;
        MaximizeBox = true;
        MinimumSize = new Size(580, 500);
        Name = StringLookup.GetString(-1399743634);
        Text = StringLookup.GetString(-1399600553);
        Load += (sender, e) => { editor.FocusEditor(); };
        Shown += OnFormShown;
        ((ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        ((ISupportInitialize)contentPanel).EndInit();
        contentPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
