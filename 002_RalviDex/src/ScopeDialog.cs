/*
 * Modal dialog that edits a value in the embedded value editor, optionally with a text field row
 * and a scope dropdown. SetActive decides whether the text row is shown, while Enlist or
 * ShowForCreate sets the create flag before ShowEditor arranges the controls and opens the dialog.
 * Outside create mode, pressing OK runs the callback set by SetLog and closes only when it reports
 * an empty error string; the test button runs the same check without closing. Callers read the
 * results afterwards through the getters, and GetOptions maps the dropdown text to a
 * SelectionScope.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed partial class ScopeDialog : ConfirmationDialog2, IQueryService, IDisposable, IPagedCursor
{

  private ParseCallback       mLog;
  private bool                mCreateMode;
  private bool                mEditMode;
  private bool                mAllowTest;



  public ScopeDialog(DialogContext aParent, Form aOwner)
    : base(aParent, aOwner)
  {
    InitializeComponent();
    // With no automatic result, OK closes the dialog only when btnOK_Click sets DialogResult after
    // validation.
    okButton.DialogResult = DialogResult.None;
    // mEditMode starts false, so this call takes effect and shows the text row.
    SetActive(true);
    btnTest.Anchor = okButton.Anchor = cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    SetAutoRollback(false);
  }



 /// <summary>
 /// Refill the Mode dropdown
 /// </summary>
 /// <param name="aListType"></param>
  public void                 SetAutoRollback(bool aListType)
  {
    ScopeCombo.Properties.Items.Clear();
    ScopeCombo.Properties.Items.Add(StringLookup.GetString(-1399723116));
    ScopeCombo.Properties.Items.Add(StringLookup.GetString(-1399723101));
    // The third scope choice is offered only when aListType is true, and the first choice is
    // always selected afterwards.
    if (aListType)
      ScopeCombo.Properties.Items.Add(StringLookup.GetString(-1399723059));
    ScopeCombo.Text = StringLookup.GetString(-1399723116);
  }



  public void                 SetTimeout(string aFamily, int aSize)
  {
    var         vFont   = new System.Drawing.Font(aFamily, aSize);
    conEdit1.SetEditorFont(vFont);
  }



 /// <summary>
 /// Open to edit an existing entry
 /// </summary>
 /// <returns></returns>
  public bool                 Enlist(bool aAllowTest)
  {
    mCreateMode     = false;
    // mAllowTest is set only here. ShowForCreate keeps the earlier value, which has no effect
    // because create mode hides the options panel and GetOptions ignores the dropdown.
    mAllowTest      = aAllowTest;
    return ShowEditor();
  }



 /// <summary>
 /// Open to add a new entry
 /// </summary>
 /// <returns></returns>
  public bool                 ShowForCreate()
  {
    mCreateMode     = true;
    return ShowEditor();
  }



  public object               GetContext()
  {
    return conEdit1.GetValue();
  }


  public void                 SetContext(object aValue)
  {
    conEdit1.LoadValue(aValue);
  }


  public void                 SetAutoCommit(bool aEnabled)
  {
    conEdit1.Decimal128Enabled = aEnabled;
  }


  protected override void     LayoutButtons()
  {
    base.LayoutButtons();
    // Keeps the test button 6 pixels left of OK, on the same row.
    btnTest.Left    = okButton.Left - btnTest.Width - 6;
    btnTest.Top     = okButton.Top;
  }


  protected override int      GetPreferredHeight()
  {
    if (mCreateMode)
      return 300;
    return 240;
  }



  /// <summary>
  /// Arrange the controls for the current mode and show the dialogue
  /// </summary>
  /// <returns>True if pressed ok</returns>
  private bool                ShowEditor()
  {
    if (!mCreateMode)
    {
      Text              = StringLookup.GetString(-1399723259);
      edtUrl.Enabled    = true;
      edtUrl.Focus();
      edtUrl.Select();
      btnTest.Visible   = true;
      okButton.Text     = StringLookup.GetString(-1399723389);
      // Only the edit path clears the editors, so a value loaded with SetContext before
      // ShowForCreate stays in place.
      conEdit1.ClearAllEditors();
      lblMode.Text      = StringLookup.GetString(-1399723243);
    }
    else
    {
      Text              = StringLookup.GetString(-1399723232);
      edtUrl.Enabled    = false;
      btnTest.Visible   = false;
      okButton.Text     = StringLookup.GetString(-1399672818);
      lblMode.Text      = StringLookup.GetString(-1399723215);
    }
    // Resets the dropdown on every show, replacing any scope set earlier through SetOptions.
    ScopeCombo.Text     = StringLookup.GetString(-1399723116);
    panOptions.Visible  = !mCreateMode && mAllowTest;
    // Runs before ShowDialog so the button states already match any text set before opening.
    ArrangeEdits();
    // Check if pressed ok
    return ShowDialog() == DialogResult.OK;
  }



  /// <summary>
  /// Enable the buttons only when there is something to work with
  /// </summary>
  private void                ArrangeEdits()
  {
    // With the text row hidden, OK is always enabled. With the row shown, OK needs non-empty text,
    // and the test button follows OK.
    okButton.Enabled          = !mEditMode || edtUrl.Text != string.Empty;
    btnTest.Enabled           = okButton.Enabled;
  }


  private void                edtUrl_EditValueChanged(object sender, EventArgs e)
  {
    ArrangeEdits();
  }


  private void                btnOK_Click(object sender, EventArgs e)
  {
    // Create mode skips the callback check and closes at once.
    if (mCreateMode || ProcessOKButtonPush())
      DialogResult    = DialogResult.OK;
  }


  /// <summary>
  /// Validate the entered data and report any error
  /// </summary>
  private bool                ProcessOKButtonPush()
  {
    string vErrorString;
    // The callback reports problems through its out parameter. Any non-empty string shows an error
    // and keeps the dialog open.
    GetLog().Invoke(out vErrorString);
    if (vErrorString != string.Empty)
    {
      var vDisplay = new MessageDisplay();
      vDisplay.ShowError(vErrorString);
      return false;
    }
    return true;
  }


  private void                btnTest_Click(object sender, EventArgs e)
  {
    // Same check as OK, but success only returns focus instead of closing.
    if (ProcessOKButtonPush())
      FocusEditor();
  }


  private void                ConnectionDialog_Shown(object sender, EventArgs e)
  {
    FocusEditor();
  }


  private void                FocusEditor()
  {
    // The text field gets focus only when its row is shown and enabled, which create mode
    // prevents. Otherwise the value editor focuses its current editor.
    if (edtUrl.Visible && edtUrl.Enabled)
    {
      edtUrl.Focus();
      edtUrl.SelectAll();
      return;
    }
    conEdit1.FocusCurrentEditor();
  }


  public string               GetSessionId()
  {
    return edtUrl.Text;
  }


  public void                 SetSessionId(string aUrl)
  {
    edtUrl.Text = aUrl;
  }


  public bool                 IsActive()
  {
    return mEditMode;
  }


  /// <summary>
  /// Arrange the settings depending on the edit mode
  /// </summary>
  public void                 SetActive(bool aMode)
  {
    // Returns early so a repeated call with the same mode does not redo the layout.
    if (mEditMode == aMode)
      return;
    mEditMode               = aMode;
    panUrl.Height           = mEditMode?40:7;
    edtUrl.Visible          = mEditMode;
    lblUrl.Visible          = mEditMode;
  }


  public BsonKind             GetSessionType()
  {
    return conEdit1.ValueType;
  }


  public void                 SetSessionType(BsonKind aKind)
  {
    conEdit1.ValueType = aKind;
  }


  public TimeKind             GetTimeouts()
  {
    return conEdit1.DateTimeMode;
  }


  public void                 SetTimeouts(TimeKind aKind)
  {
    conEdit1.DateTimeMode = aKind;
  }


  /// <summary>
  /// Mode for locating servers
  /// </summary>
  public SelectionScope       GetOptions()
  {
    // Create mode, or a dialog opened without tests allowed, always yields Current whatever the
    // dropdown shows. Unmatched text also falls back to Current.
    if (mCreateMode || !mAllowTest)
      return SelectionScope.Current;
    var         vText       = ScopeCombo.Text;
    if (vText == StringLookup.GetString(-1399723116))
      return SelectionScope.Current;
    if (vText == StringLookup.GetString(-1399723101))
      return SelectionScope.All;
    if (vText == StringLookup.GetString(-1399723059))
      return SelectionScope.Filtered;
    return SelectionScope.Current;
  }


  public void                 SetOptions(SelectionScope aScope)
  {
    switch (aScope)
    {
      case SelectionScope.Current:
        ScopeCombo.Text = StringLookup.GetString(-1399723116);
        return;
      case SelectionScope.All:
        ScopeCombo.Text = StringLookup.GetString(-1399723101);
        return;
      case SelectionScope.Filtered:
        ScopeCombo.Text = StringLookup.GetString(-1399723059);
        return;
      default:
        // Any value outside the three known scopes throws.
        throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399723200), aScope, null);
    }
  }


  public ParseCallback        GetLog()
  {
    return mLog;
  }


  public void                 SetLog(ParseCallback aLog)
  {
    mLog = aLog;
  }
}
