/*
 * Dialog for entering a new MongoDB document either as a single typed _id value on the Simple tab
 * or as JSON-like text on the Advanced tab. Open resets both editors and seeds a fresh ObjectId on
 * first use; moving to Advanced converts the simple value into text unless the user already edited
 * that text. OK and Duplicate build the document and let registered error listeners reject it;
 * Duplicate then regenerates the id and leaves the dialog open. suppressChanges keeps programmatic
 * text updates from counting as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using MongoDB.Bson;

internal sealed class DocumentEditorDialog : ConfirmationDialog2, IDataSource, IDisposable
{
  private TimeKind timeKind;
  private PageEntryHandler errorListener;
  private bool suppressChanges;
  private bool advancedEdited;
  private bool firstOpen;
  private IContainer components;
  private SimpleButton duplicateButton;
  private XtraTabControl tabControl;
  private XtraTabPage simpleTabPage;
  private LabelControl documentLabel;
  private XtraTabPage advancedTabPage;
  private ValueEditor valueEditor;
  private CodeEditorControl codeEditor;
  private SimpleButton debugButton;

  public DocumentEditorDialog(DialogContext context, Form owner) : base(context, owner) {
      InitializeComponent();
      firstOpen = true;
      duplicateButton.Anchor = okButton.Anchor = cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      codeEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Disposed += OnDisposed;
  }

  private void OnDisposed(object sender, EventArgs e)
  {
    if (IsDisposed)
      return;
    codeEditor.RemoveTextChangeHook(new EditorChangedHandler(CodeEditorChanged));
    codeEditor.Dispose();
    codeEditor = null;
  }

  public override void Open()
  {
    valueEditor.ClearAllEditors();
    advancedEdited = false;
    // The Advanced text is replaced each time with a fresh {_id: ObjectId} document under
    // suppressChanges, so advancedEdited stays false until the user types.
    ResetAdvancedText();
    valueEditor.DateTimeMode = GetTimeouts();
    // Only the first opening forces the Simple tab with a new ObjectId; later openings keep
    // whichever tab was last used and focus its editor.
    if (firstOpen)
    {
      tabControl.SelectedTabPage = simpleTabPage;
      valueEditor.ValueType = BsonKind.ObjectId;
      valueEditor.LoadValue(ObjectId.GenerateNewId().ToString());
      valueEditor.FocusCurrentEditor();
      firstOpen = false;
    }
    else if (IsSimpleMode())
      valueEditor.FocusCurrentEditor();
    else
      codeEditor.GetTextBox().SelectAll();
    UpdateButtons();
    base.Open();
  }

  protected override void LayoutButtons()
  {
    base.LayoutButtons();
    // Places Duplicate 6 pixels left of OK: with OK at 306 and a 120-wide button this gives 306 -
    // 120 - 6 = 180, matching the designer location.
    duplicateButton.Left = okButton.Left - duplicateButton.Width - 6;
    duplicateButton.Top = okButton.Top;
  }

  protected override int GetPreferredHeight()
  {
    return 230;
  }

  private void UpdateButtons()
  {
    // Advanced mode needs non-empty text to enable OK and Duplicate; Simple mode always enables
    // them and leaves checking to the click.
    okButton.Enabled = IsSimpleMode() || codeEditor.GetText() != string.Empty;
    duplicateButton.Enabled = okButton.Enabled;
    debugButton.Visible = !IsSimpleMode();
  }

  private void OkButtonClick(object sender, EventArgs e)
  {
    if (!ValidateDocument())
      return;
    // Setting DialogResult closes the modal dialog; Duplicate never sets it, so the dialog stays
    // open for another entry.
    DialogResult = DialogResult.OK;
  }

  private void DuplicateButtonClick(object sender, EventArgs e)
  {
    if (!ValidateDocument())
      return;
    if (IsSimpleMode())
    {
      valueEditor.FocusCurrentEditor();
      // Only ObjectId ids are regenerated; other value types are left for the user to change.
      if (valueEditor.ValueType != BsonKind.ObjectId)
        return;
      valueEditor.LoadValue(ObjectId.GenerateNewId().ToString());
    }
    else
    {
      codeEditor.GetTextBox().Focus();
      string text = codeEditor.GetText();
      // Text wrapped in ObjectId(...) gets a selection starting at offset 12 that leaves the last
      // 3 characters out, e.g. 20-character text selects characters 12 to 16; any other text is
      // fully selected.
      if (text.StartsWith("ObjectId(") && text.EndsWith(")"))
      {
        codeEditor.GetTextBox().SelectionStart = 12;
        codeEditor.GetTextBox().SelectionLength = text.Length - 12 - 3;
      }
      else
        codeEditor.GetTextBox().SelectAll();
    }
  }

  private bool ValidateDocument()
  {
    BsonDocument document;
    try
    {
      // addId is true here, so Advanced text without _id gets a generated ObjectId before the
      // listeners see it.
      document = BuildDocument(true);
    }
    catch (Exception ex)
    {
      new MessageDisplay().ShowError(ex.Message);
      return false;
    }
    string msg;
    // The listener reports problems through msg; an empty string means the document is accepted.
    errorListener(document, out msg);
    if (!(msg != string.Empty))
      return true;
    new MessageDisplay().ShowError(msg);
    return false;
  }

  private BsonDocument BuildDocument(bool addId)
  {
    BsonDocument bsonDocument;
    if (IsSimpleMode())
    {
      // Simple mode yields a one-field document holding only _id with the editor's typed value.
      bsonDocument = new BsonDocument("_id", BsonConverter.CreateBsonValue((BsonDataType)valueEditor.ValueType, valueEditor.GetValue()));
    }
    else
    {
      bsonDocument = BsonConverter.ParseLenientDocument(codeEditor.GetText());
      if (addId && !bsonDocument.Contains("_id"))
        bsonDocument.Add("_id", (BsonValue) ObjectId.GenerateNewId());
    }
    return bsonDocument;
  }

  private void CodeEditorChanged(CodeEditor editor)
  {
    // Programmatic SetText calls raise this hook too, so only edits made outside suppressChanges
    // mark the text as edited.
    if (!suppressChanges)
      advancedEdited = true;
    UpdateButtons();
  }

  private void TabControlSelectedPageChanged(object sender, TabPageChangedEventArgs e)
  {
    UpdateButtons();
  }

  private void TabControlSelectedPageChanging(object sender, TabPageChangingEventArgs e)
  {
    // Text is regenerated only when moving to the Advanced page without prior user edits, so
    // manual edits are never overwritten.
    if (advancedEdited || e.Page != advancedTabPage)
      return;
    SyncAdvancedText();
  }

  private void ResetAdvancedText()
  {
    suppressChanges = true;
    try
    {
      BsonDocument bsonDocument = new BsonDocument("_id", (BsonValue) ObjectId.GenerateNewId());
      BsonConverter converter = new BsonConverter();
      codeEditor.SetText(converter.ToJson(bsonDocument));
    }
    finally
    {
      suppressChanges = false;
    }
  }

  private void SyncAdvancedText()
  {
    suppressChanges = true;
    try
    {
      // addId is false, so the simple editor's _id is used as-is; conversion errors are swallowed
      // and the previous text stays in place.
      BsonDocument doc = BuildDocument(false);
      BsonConverter converter = new BsonConverter();
      codeEditor.SetText(converter.ToJson(doc));
    }
    catch
    {
    }
    finally
    {
      suppressChanges = false;
    }
  }

  private bool IsSimpleMode()
  {
    return tabControl.SelectedTabPage == simpleTabPage;
  }

  public TimeKind GetTimeouts()
  {
    return timeKind;
  }

  public void SetTimeouts(TimeKind value)
  {
    timeKind = value;
  }

  public void SetReadOnly(bool value)
  {
    valueEditor.Decimal128Enabled = value;
  }

  public void SetTimeout(string name, int size)
  {
    // One font of the given family and point size is shared by both editors.
    System.Drawing.Font font = new System.Drawing.Font(name, (float)size);
    codeEditor.GetTextBox().Font = font;
    valueEditor.SetEditorFont(font);
  }

  public void AddErrorListener(PageEntryHandler handler)
  {
    // Lock-free add: the value returned by CompareExchange becomes the next expected value until
    // no concurrent change intervened.
    PageEntryHandler current = errorListener;
    PageEntryHandler previous;
    do
    {
      previous = current;
      PageEntryHandler combined = (PageEntryHandler) Delegate.Combine(previous, handler);
      current = System.Threading.Interlocked.CompareExchange<PageEntryHandler>(ref errorListener, combined, previous);
    }
    while (current != previous);
  }

  public void RemoveErrorListener(PageEntryHandler handler)
  {
    PageEntryHandler current = errorListener;
    PageEntryHandler previous;
    do
    {
      previous = current;
      PageEntryHandler remaining = (PageEntryHandler) Delegate.Remove(previous, handler);
      current = System.Threading.Interlocked.CompareExchange<PageEntryHandler>(ref errorListener, remaining, previous);
    }
    while (current != previous);
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Designer layout; the debug button's handler builds the document without adding an _id and
  /// shows either a fixed message or the parse error text.
  /// </summary>
  private void InitializeComponent()
  {
    duplicateButton = new SimpleButton();
    tabControl = new XtraTabControl();
    simpleTabPage = new XtraTabPage();
    valueEditor = new ValueEditor();
    documentLabel = new LabelControl();
    advancedTabPage = new XtraTabPage();
    codeEditor = new CodeEditorControl();
    debugButton = new SimpleButton();
    ((ISupportInitialize) buttonPanel).BeginInit();
    buttonPanel.SuspendLayout();
    ((ISupportInitialize) contentPanel).BeginInit();
    contentPanel.SuspendLayout();
    ((ISupportInitialize) tabControl).BeginInit();
    tabControl.SuspendLayout();
    simpleTabPage.SuspendLayout();
    advancedTabPage.SuspendLayout();
    SuspendLayout();
    buttonPanel.Controls.Add(debugButton);
    buttonPanel.Controls.Add(duplicateButton);
    buttonPanel.Location = new System.Drawing.Point(0, 411);
    buttonPanel.Size = new System.Drawing.Size(564, 50);
    buttonPanel.TabIndex = 1;
    buttonPanel.Controls.SetChildIndex(cancelButton, 0);
    buttonPanel.Controls.SetChildIndex(okButton, 0);
    buttonPanel.Controls.SetChildIndex(duplicateButton, 0);
    buttonPanel.Controls.SetChildIndex(debugButton, 0);
    contentPanel.Controls.Add(tabControl);
    contentPanel.Size = new System.Drawing.Size(564, 411);
    contentPanel.TabIndex = 0;
    okButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f);
    okButton.Appearance.Options.UseFont = true;
    okButton.Location = new System.Drawing.Point(306, 15);
    okButton.Size = new System.Drawing.Size(120, 25);
    okButton.TabIndex = 2;
    okButton.Text = "";
    okButton.Click += OkButtonClick;
    cancelButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f);
    cancelButton.Appearance.Options.UseFont = true;
    cancelButton.DialogResult = DialogResult.Cancel;
    cancelButton.Location = new System.Drawing.Point(432, 15);
    cancelButton.Size = new System.Drawing.Size(120, 25);
    cancelButton.TabIndex = 3;
    cancelButton.Text = "Cancel";
    duplicateButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f);
    duplicateButton.Appearance.Options.UseFont = true;
    duplicateButton.Location = new System.Drawing.Point(180, 15);
    duplicateButton.Name = "btnDup";
    duplicateButton.Size = new System.Drawing.Size(120, 25);
    duplicateButton.TabIndex = 1;
    duplicateButton.Text = "Duplicate";
    duplicateButton.Click += DuplicateButtonClick;
    tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 10f);
    tabControl.AppearancePage.Header.Options.UseFont = true;
    tabControl.Location = new System.Drawing.Point(12, 12);
    tabControl.Name = "xtraTabControl1";
    tabControl.PaintStyleName = "Office2003";
    tabControl.SelectedTabPage = simpleTabPage;
    tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
    tabControl.Size = new System.Drawing.Size(541, 387);
    tabControl.TabIndex = 0;

      tabControl.TabPages.AddRange(new XtraTabPage[2]
      {
          simpleTabPage,
          advancedTabPage
      });

      tabControl.SelectedPageChanged +=
          new TabPageChangedEventHandler(TabControlSelectedPageChanged);
    tabControl.SelectedPageChanging +=
        new TabPageChangingEventHandler(TabControlSelectedPageChanging);
    simpleTabPage.Controls.Add(valueEditor);
    simpleTabPage.Controls.Add(documentLabel);
    simpleTabPage.Name = "xtraTabPage1";
    simpleTabPage.Size = new System.Drawing.Size(533, 356);
    simpleTabPage.Text = "Simple";
    valueEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    valueEditor.Font = new System.Drawing.Font("Segoe UI", 10f);
    valueEditor.Location = new System.Drawing.Point(12, 35);
    valueEditor.Margin = new Padding(4);
    valueEditor.Name = "bsonPanelSample";
    valueEditor.Size = new System.Drawing.Size(507, 310);
    valueEditor.TabIndex = 0;
    documentLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f);
    documentLabel.Location = new System.Drawing.Point(12, 12);
    documentLabel.Name = "label1";
    documentLabel.Size = new System.Drawing.Size(197, 16);
    documentLabel.TabIndex = 2;
    documentLabel.Text = "Document (use Insert for generation):";
    advancedTabPage.Controls.Add(codeEditor);
    advancedTabPage.Name = "xtraTabPage2";
    advancedTabPage.Size = new System.Drawing.Size(533, 356);
    advancedTabPage.Text = "Advanced";
    codeEditor.HighlightSyntax = true;
    codeEditor.Font = new System.Drawing.Font("Segoe UI", 10f);
    codeEditor.Location = new System.Drawing.Point(12, 12);
    codeEditor.Margin = new Padding(4);
    codeEditor.Name = "rtbEditor";
    codeEditor.SetReadOnly(false);
    codeEditor.SetText(string.Empty);
    codeEditor.Size = new System.Drawing.Size(507, 332);
    codeEditor.TabIndex = 0;
    codeEditor.AddTextChangeHook(new EditorChangedHandler(CodeEditorChanged));
    debugButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f);
    debugButton.Appearance.Options.UseFont = true;
    debugButton.Location = new System.Drawing.Point(12, 15);
    debugButton.Name = "btnDebug";
    debugButton.Size = new System.Drawing.Size(120, 25);
    debugButton.TabIndex = 0;
    debugButton.Text = "Debug";
    debugButton.Click += (sender, e) =>
    {
      try
      {
        BuildDocument(false);
        new MessageDialogService().ShowMessage(StringLookup.GetString(-1399809808), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
      }
      catch (Exception ex)
      {
        new MessageDisplay().ShowError(ex.Message);
      }
    };
    base.AcceptButton = okButton;
    base.CancelButton = cancelButton;
    ClientSize = new System.Drawing.Size(564, 461);
    Font = new System.Drawing.Font("Segoe UI", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
    FormBorderStyle = FormBorderStyle.Sizable;
    HelpButton = true;
    MinimumSize = new System.Drawing.Size(580, 500);
    base.Name = "DocumentForm";
    Text = "";
    ((ISupportInitialize) buttonPanel).EndInit();
    buttonPanel.ResumeLayout(false);
    ((ISupportInitialize) contentPanel).EndInit();
    contentPanel.ResumeLayout(false);
    ((ISupportInitialize) tabControl).EndInit();
    tabControl.ResumeLayout(false);
    simpleTabPage.ResumeLayout(false);
    simpleTabPage.PerformLayout();
    advancedTabPage.ResumeLayout(false);
    ResumeLayout(false);
  }
}
