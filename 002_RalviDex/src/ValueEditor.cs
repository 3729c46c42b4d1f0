/*
 * Edits one BSON value. A tab control holds one page per value kind, and the selected page decides
 * which kind is being edited. LoadValue writes a value into the controls of the current kind, and
 * GetValue reads it back, turning text into values with the BsonConverter helpers. Callers must
 * set ValueType before calling either method. SetTab maps a kind to its page and focus control,
 * and a tab click maps the page back to a kind through a handler that also calls SetTab. The
 * _loaded and _editorGeneratedChange flags stop the class's own control updates from re-entering
 * those handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Be.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTab;
using MongoDB.Bson;

internal sealed class ValueEditor : PlaceholderPanel
{
    /// <summary>
    /// Set while LoadDynamicByteProvider changes rdHex and rdBase64, so rdGroupTypeBinary_Changing
    /// ignores those programmatic check changes instead of reading and reloading the binary value
    /// again.
    /// </summary>
    private bool _editorGeneratedChange;
    /// <summary>
    /// True only while SetTab runs. The SelectedPageChanged handler built in InitializeComponent
    /// returns early while it is set, so a page change made by SetTab does not call SetTab a second
    /// time.
    /// </summary>
    private bool _loaded;
    /// <summary>
    /// The kind being edited. Only SetTab writes it; LoadValue, GetValue and FocusCurrentEditor
    /// read it.
    /// </summary>
    private BsonKind _type;
    /// <summary>
    /// Picks the DateTime page's mode. When true, the raw box holds an Int64 and GetValue returns a
    /// long. When false, the formatted box holds a date string that is parsed as a DateTime.
    /// LoadValue sets it from the runtime type of the value it receives.
    /// </summary>
    private bool dateTimeIsSeconds;
    /// <summary>
    /// Backs hexBox while the hex form is active. Each hex load replaces it, and GetValue applies
    /// its pending edits before copying its bytes.
    /// </summary>
    private DynamicByteProvider _dynamicByteProvider;

    /// <summary>
    /// Cached converter. DateTimeMode clears it and the Converter property rebuilds it on demand
    /// with _bsonDateTimeHandling.
    /// </summary>
    private BsonConverter _mongoHelper;
    private TimeKind _bsonDateTimeHandling;

    private System.ComponentModel.IContainer components;
    private XtraTabControl xtraTabControlType;
    private XtraTabPage xtraTabPageObjectId;
    private SimpleButton btnPageUidCreate;
    private LabelControl lblPageOid;
    private TextEdit txtObjectIdPage;
    private XtraTabPage xtraTabPageDocument;
    private SimpleButton btnFromJsonDocument;
    private LabelControl labelControl2;
    private CodeEditorControl memoEditDocumentPage;
    private XtraTabPage xtraTabPageString;
    private LabelControl lblPageString;
    private MemoEdit mEditStringPage;
    private XtraTabPage xtraTabPageInt64;
    private LabelControl lblPageInt64;
    private SpinEdit numSpinInt64;
    private XtraTabPage xtraTabPageNumber;
    private LabelControl lblPageDouble;
    private TextEdit txtDoublePage;
    private XtraTabPage xtraTabPageInt32;
    private LabelControl lblPageInt32;
    private SpinEdit numSpinInt32;
    private XtraTabPage xtraTabPageTimestamp;
    private LabelControl lblPageTimestamp;
    private SpinEdit numSpinTimestamp;
    private XtraTabPage xtraTabPageBool;
    private CheckEdit rdBoolPageFalse;
    private CheckEdit rdBoolPageTrue;
    private XtraTabPage xtraTabPageDateTime;
    private LabelControl lblPageDateTimeVisual;
    private TextEdit dtEditFormatted;
    private LabelControl lblPageDateTime;
    private TextEdit dteEditRaw;
    private XtraTabPage xtraTabPageArray;
    private SimpleButton format;
    private CodeEditorControl memoEditArrayPage;
    private LabelControl lblPageArray;
    private XtraTabPage xtraTabPageBinary;
    private SimpleButton btnGUIDCreate;
    private SimpleButton btnBinaryPageSaveFile;
    private SimpleButton btnBinaryPageOpenFile;
    private CheckEdit rdBase64;
    private CheckEdit rdHex;
    private ComboBoxEdit cboBinarySubtypeEdit;
    private LabelControl lblBinarySubtype;
    private LabelControl lblPageBinaryData;
    private HexBox hexBox;
    private MemoEdit txtMaskEditBase64;
    private XtraTabPage xtraTabPageNull;
    private LabelControl lblPageNull;
    private XtraTabPage xtraTabPageJS;
    private LabelControl lblPageJS;
    private IconListForm txtTextProcessed;
    private XtraTabPage xtraTabPageCodeWithScope;
    private XtraTabControl xtraTabControlLower;
    private XtraTabPage xtraTabPageLower;
    private IconListForm memoEditCodeWithScopeCodePage;
    private XtraTabPage xtraTabPageUpper;
    private IconListForm memoEditCodeWithScopeScopePage;
    private XtraTabPage xtraTabPageSymbol;
    private LabelControl lblSymbol;
    private MemoEdit txtSymbol;
    private XtraTabPage xtraTabPageRegularExpression;
    private LabelControl lblPageRegEx;
    private MemoEdit mEditRegexPage;
    private XtraTabPage xtraTabPageMinKey;
    private LabelControl lblMinKey;
    private XtraTabPage xtraTabPageMaxKey;
    private LabelControl lblMaxKey;
    private XtraTabPage xtraTabPageUndefined;
    private LabelControl lblUndefined;
    private XtraTabPage xtraTabPageDecimal128;
    private LabelControl lblPageDecimal128;
    private TextEdit txtDecimal128Text;
    private OpenFileDialog openFileDialog1;
    private SaveFileDialog saveFileDialog1;

    /// <summary>
    /// Starts in formatted date mode with UTC handling. The subtype combo is filled before
    /// ResetEditor because ClearAllEditors selects index 0 of that combo.
    /// </summary>
    public ValueEditor()
    {
        InitializeComponent();

        // This first instance comes from the parameterless constructor; the Converter property
        // only rebuilds it with _bsonDateTimeHandling after DateTimeMode clears it.
        _mongoHelper = new BsonConverter();

        dateTimeIsSeconds = false;

        _bsonDateTimeHandling = TimeKind.Utc;
        // Visibility must match dateTimeIsSeconds, since GetValue reads whichever box the flag
        // selects.
        dteEditRaw.Visible = dateTimeIsSeconds;
        dtEditFormatted.Visible = !dateTimeIsSeconds;
        lblPageDateTimeVisual.Visible = !dateTimeIsSeconds;

        foreach (var str in BsonTypeNames.BinarySubTypeNames())
        {
            cboBinarySubtypeEdit.Properties.Items.Add(str);
        }
        ResetEditor();
    }

    /// <summary>
    /// Reselects the page for the current kind and focuses its editor. For Boolean, Null, MinKey,
    /// MaxKey and Undefined, SetTab returns null and nothing receives focus.
    /// </summary>
    public void FocusCurrentEditor()
    {
        FocusAndSelectAll(SetTab(_type));
    }

    /// <summary>
    /// Switches to String first, then clears every page, so values typed for an earlier kind do not
    /// carry over into the next edit.
    /// </summary>
    public void ResetEditor()
    {
        ValueType = BsonKind.String;
        ClearAllEditors();
    }

    /// <summary>
    /// Resets every page, not only the current one, and gives the ObjectId page a freshly generated
    /// id. Which date box gets cleared depends on dateTimeIsSeconds. The binary page is reloaded
    /// with an empty byte array in whichever form rdHex currently selects.
    /// </summary>
    public void ClearAllEditors()
    {
        txtDoublePage.Text = StringLookup.GetString(-1399671932);
        mEditStringPage.Text = string.Empty;
        txtObjectIdPage.Text = ObjectId.GenerateNewId().ToString();
        rdBoolPageTrue.Checked = false;
        rdBoolPageFalse.Checked = true;
        if (dateTimeIsSeconds)
        {
            dteEditRaw.Text = StringLookup.GetString(-1399671932);
        }
        else
        {
            dtEditFormatted.Text = Converter.FormatDateTime(DateTime.Now);
        }
        // Brings the code page of the nested code-with-scope tabs back to the front.
        xtraTabControlLower.SelectedTabPage = xtraTabPageLower;
        txtTextProcessed.SetText(string.Empty);
        memoEditCodeWithScopeCodePage.SetText(string.Empty);
        memoEditCodeWithScopeScopePage.SetText(string.Empty);
        txtSymbol.Text = string.Empty;
        numSpinInt32.Value = 0;
        numSpinTimestamp.Value = 0;
        numSpinInt64.Value = 0;
        memoEditDocumentPage.SetText(StringLookup.GetString(-1399809831));
        memoEditArrayPage.SetText(StringLookup.GetString(-1399809810));
        txtDecimal128Text.Text = StringLookup.GetString(-1399671932);
        cboBinarySubtypeEdit.SelectedIndex = 0;
        LoadDynamicByteProvider(IsHexValue, new BsonBinaryData(new byte[] { }));
    }

    /// <summary>
    /// Casts value according to _type, so the caller must set ValueType first and pass the matching
    /// CLR type; a mismatched cast throws. ObjectId arrives as its string form, JavaScriptWithScope
    /// as a string array of code then scope, and Timestamp as a long. Null, MinKey, MaxKey and
    /// Undefined carry no data and leave the controls unchanged.
    /// </summary>
    public void LoadValue(object value)
    {
        switch (_type)
        {
            case BsonKind.Double:
                txtDoublePage.Text = BsonConverter.FormatDouble((double)value);
                break;
            case BsonKind.Decimal128:
                txtDecimal128Text.Text = BsonConverter.FormatDecimal128((Decimal128)value);
                break;
            case BsonKind.String:
                mEditStringPage.Text = (string)value;
                break;
            case BsonKind.Document:
                memoEditDocumentPage.SetText(Converter.ToJson((BsonDocument)value));
                break;
            case BsonKind.Array:
                memoEditArrayPage.SetText(Converter.FormatValue((BsonArray)value));
                break;
            case BsonKind.Binary:
                var binaryValue = (BsonBinaryData)value;
                // Shows the subtype by name, so GetValue can turn the combo text back into a
                // subtype with ParseBinarySubType.
                cboBinarySubtypeEdit.Text = BsonTypeNames.GetBinarySubTypeName(binaryValue.SubType);
                LoadDynamicByteProvider(IsHexValue, binaryValue);
                break;
            case BsonKind.ObjectId:
                txtObjectIdPage.Text = (string)value;
                break;
            case BsonKind.Boolean:
                rdBoolPageTrue.Checked = (bool)value;
                rdBoolPageFalse.Checked = !rdBoolPageTrue.Checked;
                break;
            case BsonKind.DateTime:
                // A long switches the page into raw mode; anything else is cast to DateTime. The
                // three visibility lines below keep only the matching box on screen.
                dateTimeIsSeconds = (value is long);
                dteEditRaw.Visible = dateTimeIsSeconds;
                dtEditFormatted.Visible = !dateTimeIsSeconds;
                lblPageDateTimeVisual.Visible = !dateTimeIsSeconds;
                if (dateTimeIsSeconds)
                {
                    dteEditRaw.Text = BsonConverter.FormatInt64((long)value);
                }
                else
                {
                    dtEditFormatted.Text = Converter.FormatDateTime((DateTime)value);
                }
                break;
            case BsonKind.RegularExpression:
                mEditRegexPage.Text = (string)value;
                break;
            case BsonKind.JavaScript:
                txtTextProcessed.SetText((string)value);
                break;
            case BsonKind.JavaScriptWithScope:
                // Index 0 is the code and index 1 the scope, the same order GetValue returns them
                // in.
                memoEditCodeWithScopeCodePage.SetText(((string[])value)[0]);
                memoEditCodeWithScopeScopePage.SetText(((string[])value)[1]);
                break;
            case BsonKind.Symbol:
                txtSymbol.Text = (string)value;
                break;
            case BsonKind.Int32:
                numSpinInt32.Value = (int)value;
                break;
            case BsonKind.Timestamp:
                numSpinTimestamp.Value = (long)value;
                break;
            case BsonKind.Int64:
                numSpinInt64.Value = (long)value;
                break;
            case BsonKind.Null:
            case BsonKind.MinKey:
            case BsonKind.MaxKey:
            case BsonKind.Undefined:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Reverses LoadValue for the current _type and returns the same CLR shapes it accepts. The
    /// exception is Undefined, which yields BsonUndefined.Value, while Null, MinKey and MaxKey
    /// yield null. Parsers run on the raw control text, so malformed input surfaces as an
    /// exception. The binary handlers catch it and show the message.
    /// </summary>
    public object GetValue()
    {
        switch (_type)
        {
            case BsonKind.Double:
                return BsonConverter.ParseDouble(txtDoublePage.Text);
            case BsonKind.Decimal128:
                return BsonConverter.ParseDecimal128(txtDecimal128Text.Text);
            case BsonKind.String:
                return mEditStringPage.Text;
            case BsonKind.Document:
                return BsonConverter.ParseLenientDocument(memoEditDocumentPage.GetText());
            case BsonKind.Array:
                return BsonConverter.ParseArray(memoEditArrayPage.GetText());
            case BsonKind.Binary:
                var subType = BsonTypeNames.ParseBinarySubType(cboBinarySubtypeEdit.Text);
                // Reads whichever form is active. Hex edits are applied to the provider first so
                // its Bytes include them. On the Base64 path, text that is not valid Base64 makes
                // Convert.FromBase64String throw a FormatException.
                if (IsHexValue)
                {
                    _dynamicByteProvider.ApplyChanges();
                    return new BsonBinaryData((_dynamicByteProvider.Bytes).ToArray(), subType);
                }
                return new BsonBinaryData(Convert.FromBase64String(txtMaskEditBase64.Text), subType);
            case BsonKind.ObjectId:
                return txtObjectIdPage.Text;
            case BsonKind.Boolean:
                return rdBoolPageTrue.Checked;
            case BsonKind.DateTime:
                if (!dateTimeIsSeconds)
                {
                    return BsonConverter.ParseDateTime(dtEditFormatted.Text);
                }
                else
                {
                    return BsonConverter.ParseInt64(dteEditRaw.Text);
                }
            case BsonKind.RegularExpression:
                return mEditRegexPage.Text;
            case BsonKind.JavaScript:
                return txtTextProcessed.GetText();
            case BsonKind.JavaScriptWithScope:
                return new[]
                           {
                               memoEditCodeWithScopeCodePage.GetText(),
                               memoEditCodeWithScopeScopePage.GetText()
                           };
            case BsonKind.Symbol:
                return txtSymbol.Text;
            case BsonKind.Int32:
                // Spin editors hold decimals. Convert.ToInt32 throws OverflowException when the
                // spin holds a value outside the Int32 range.
                return Convert.ToInt32(numSpinInt32.Value);
            case BsonKind.Timestamp:
                return Convert.ToInt64(numSpinTimestamp.Value);
            case BsonKind.Int64:
                return Convert.ToInt64(numSpinInt64.Value);
            case BsonKind.Null:
            case BsonKind.MinKey:
            case BsonKind.MaxKey:
                return null;
            case BsonKind.Undefined:
                return BsonUndefined.Value;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Accepts null because SetTab returns null for kinds without an editor. Only DevExpress
    /// BaseEdit controls get their text selected; hexBox and any other non-BaseEdit control is only
    /// focused.
    /// </summary>
    private static void FocusAndSelectAll(Control control)
    {
        if (control != null)
        {
            control.Focus();
            if (control is BaseEdit edit)
            {
                edit.SelectAll();
            }
        }
    }

    /// <summary>
    /// The code-editor wrappers expose their inner text box through GetTextBox, so the font is set
    /// there. The spin, double, Decimal128, date and ObjectId boxes keep their designer fonts.
    /// </summary>
    public void SetEditorFont(System.Drawing.Font font)
    {
        memoEditDocumentPage.GetTextBox().Font = font;
        mEditStringPage.Font = font;
        mEditRegexPage.Font = font;
        txtSymbol.Font = font;
        hexBox.Font = font;
        txtMaskEditBase64.Font = font;
        memoEditArrayPage.GetTextBox().Font = font;
        txtTextProcessed.GetTextBox().Font = font;
        memoEditCodeWithScopeCodePage.GetTextBox().Font = font;
        memoEditCodeWithScopeScopePage.GetTextBox().Font = font;
    }

    /// <summary>
    /// Click handler of btnPageUidCreate. It overwrites the ObjectId text with a newly generated
    /// id.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs? e)
    {
        txtObjectIdPage.Text = ObjectId.GenerateNewId().ToString();
    }

    /// <summary>
    /// Selects the page for type and returns the control that should take focus, or null for kinds
    /// with no editor. _loaded stays true for the whole switch so the resulting SelectedPageChanged
    /// event is ignored. The finally block clears it even when an unknown kind throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private Control SetTab(BsonKind type)
    {
        _loaded = true;
        try
        {
            _type = type;
            switch (type)
            {
                case BsonKind.Double:
                    xtraTabControlType.SelectedTabPage = xtraTabPageNumber;
                    return txtDoublePage;
                case BsonKind.Decimal128:
                    xtraTabControlType.SelectedTabPage = xtraTabPageDecimal128;
                    return txtDecimal128Text;
                case BsonKind.String:
                    xtraTabControlType.SelectedTabPage = xtraTabPageString;
                    return mEditStringPage;
                case BsonKind.Document:
                    xtraTabControlType.SelectedTabPage = xtraTabPageDocument;
                    return memoEditDocumentPage;
                case BsonKind.Array:
                    xtraTabControlType.SelectedTabPage = xtraTabPageArray;
                    return memoEditArrayPage;
                case BsonKind.Binary:
                    xtraTabControlType.SelectedTabPage = xtraTabPageBinary;
                    return hexBox;
                case BsonKind.ObjectId:
                    xtraTabControlType.SelectedTabPage = xtraTabPageObjectId;
                    return txtObjectIdPage;
                case BsonKind.Boolean:
                    xtraTabControlType.SelectedTabPage = xtraTabPageBool;
                    return null;
                case BsonKind.DateTime:
                    xtraTabControlType.SelectedTabPage = xtraTabPageDateTime;
                    // The focus target follows the current date mode, matching the box GetValue
                    // will read.
                    return dateTimeIsSeconds ? dteEditRaw : dtEditFormatted;
                case BsonKind.RegularExpression:
                    xtraTabControlType.SelectedTabPage = xtraTabPageRegularExpression;
                    return mEditRegexPage;
                case BsonKind.JavaScript:
                    xtraTabControlType.SelectedTabPage = xtraTabPageJS;
                    return txtTextProcessed;
                case BsonKind.JavaScriptWithScope:
                    xtraTabControlType.SelectedTabPage = xtraTabPageCodeWithScope;
                    return memoEditCodeWithScopeCodePage;
                case BsonKind.Symbol:
                    xtraTabControlType.SelectedTabPage = xtraTabPageSymbol;
                    return txtSymbol;
                case BsonKind.Int32:
                    xtraTabControlType.SelectedTabPage = xtraTabPageInt32;
                    return numSpinInt32;
                case BsonKind.Timestamp:
                    xtraTabControlType.SelectedTabPage = xtraTabPageTimestamp;
                    return numSpinTimestamp;
                case BsonKind.Int64:
                    xtraTabControlType.SelectedTabPage = xtraTabPageInt64;
                    return numSpinInt64;
                case BsonKind.Null:
                    xtraTabControlType.SelectedTabPage = xtraTabPageNull;
                    return null;
                case BsonKind.MinKey:
                    xtraTabControlType.SelectedTabPage = xtraTabPageMinKey;
                    return null;
                case BsonKind.MaxKey:
                    xtraTabControlType.SelectedTabPage = xtraTabPageMaxKey;
                    return null;
                case BsonKind.Undefined:
                    xtraTabControlType.SelectedTabPage = xtraTabPageUndefined;
                    return null;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        finally
        {
            _loaded = false;
        }
    }

    /// <summary>
    /// Switches the binary page between hex and Base64 and loads data into the chosen form. The two
    /// check boxes are set as opposites, so exactly one is checked afterwards. The surrounding flag
    /// keeps rdGroupTypeBinary_Changing from reacting to these changes.
    /// </summary>
    private void LoadDynamicByteProvider(bool hexFormat, BsonBinaryData data)
    {
        _editorGeneratedChange = true;
        try
        {
            hexBox.Visible = hexFormat;
            rdHex.Checked = hexFormat;
            txtMaskEditBase64.Visible = !hexFormat;
            rdBase64.Checked = !hexFormat;
            if (hexFormat)
            {
                // A new provider is made on each load, so unapplied edits from the previous
                // provider are dropped.
                _dynamicByteProvider = (new DynamicByteProvider(data.Bytes));
                hexBox.ByteProvider = _dynamicByteProvider;
            } else
            {
                txtMaskEditBase64.Text = Convert.ToBase64String(data.Bytes);
            }
        }
        finally
        {
            _editorGeneratedChange = false;
        }
    }

    /// <summary>
    /// Validates the array text by parsing it, then shows a message dialog on success or the
    /// parser's message on failure. The editor text stays as typed.
    /// </summary>
    private void format_Click(object sender, EventArgs e)
    {
        try
        {
            BsonConverter.ParseArray(memoEditArrayPage.GetText());
            new MessageDialogService().ShowMessage(StringLookup.GetString(-1399809808), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
        }
        catch (Exception exc)
        {
            new MessageDisplay().ShowError(exc.Message);
        }
    }

    /// <summary>
    /// Runs when Hex or Base64 is about to change. GetValue reads the current bytes from the form
    /// still shown, and they are reloaded in the target form. The target is hex when rdHex becomes
    /// checked or rdBase64 becomes unchecked. If reading fails, for example on invalid Base64, the
    /// error is shown and the change is cancelled, so the old form stays.
    /// </summary>
    private void rdGroupTypeBinary_Changing(object? sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
        if (_editorGeneratedChange)
        {
            return;
        }

        try
        {
            var binaryValue = (BsonBinaryData)GetValue();
            var changeToHex = (sender == rdHex) ? (bool)e.NewValue : !(bool)e.NewValue;
            LoadDynamicByteProvider(changeToHex, binaryValue);
        }
        catch (Exception exc)
        {
            new MessageDisplay().ShowError(exc.Message);
            e.Cancel = true;
        }
    }

    /// <summary>
    /// A cancelled dialog leaves the data untouched. Otherwise the whole file is read into memory
    /// and loaded in the current form, and read errors are shown rather than thrown.
    /// </summary>
    private void btnBinaryPageOpenFile_Click(object? sender, EventArgs e)
    {
        if (openFileDialog1.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        try
        {
            var fileContent = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
            LoadDynamicByteProvider(IsHexValue, fileContent);
        }
        catch (Exception exc)
        {
            new MessageDisplay().ShowError(exc.Message);
        }
    }

    /// <summary>
    /// Reads through GetValue, so pending hex edits are applied or Base64 text decoded before
    /// writing. A parse or write error is shown, and on a parse error nothing is written.
    /// </summary>
    private void btnBinaryPageSaveFile_Click(object sender, EventArgs e)
    {
        if (saveFileDialog1.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        try
        {
            var binaryValue = (BsonBinaryData)GetValue();
            System.IO.File.WriteAllBytes(saveFileDialog1.FileName, binaryValue.Bytes);
        }
        catch (Exception exc)
        {
            new MessageDisplay().ShowError(exc.Message);
        }
    }

    /// <summary>
    /// Replaces the binary data with the 16 bytes of a new Guid, in Guid.ToByteArray order, shown
    /// in the current form. The subtype combo is left as it was.
    /// </summary>
    private void btnPageGuidCreate_Click(object? sender, EventArgs e)
    {
        var guid = Guid.NewGuid();
        var bytes = guid.ToByteArray();
        LoadDynamicByteProvider(rdHex.Checked, new BsonBinaryData(bytes));
    }

    /// <summary>
    /// Setting the mode only drops the cached converter, and the Converter property rebuilds it
    /// with the new mode on next use. Text already in the date box is not reformatted.
    /// </summary>
    [ReadOnly(true)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeKind DateTimeMode
    {
        get => _bsonDateTimeHandling;
        set
        {
            _bsonDateTimeHandling = value;
            _mongoHelper = null;
        }
    }

    /// <summary>
    /// The setter goes through SetTab, so the visible page always follows _type. The focus control
    /// SetTab returns is discarded here.
    /// </summary>
    [ReadOnly(true)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public BsonKind ValueType
    {
        get => _type;
        set => SetTab(value);
    }

    /// <summary>
    /// Disabling the page also moves the selection from Decimal128 to String when Decimal128 is
    /// selected. _loaded is not set during that change, so the page-change handler maps it through
    /// SetTab and _type becomes String.
    /// </summary>
    [ReadOnly(true)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Decimal128Enabled
    {
        get => xtraTabPageDecimal128.PageEnabled;
        set
        {
            xtraTabPageDecimal128.PageEnabled = value;

            lblPageDecimal128.Enabled = txtDecimal128Text.Enabled = value;

            if ((value == false) && (xtraTabControlType.SelectedTabPage == xtraTabPageDecimal128))
            {
                xtraTabControlType.SelectedTabPage = xtraTabPageString;
            }
        }
    }

    /// <summary>
    /// The rdHex check state is the single source for which binary form is active.
    /// LoadDynamicByteProvider sets it, and GetValue and the file handlers read it.
    /// </summary>
    private bool IsHexValue
    {
        get => rdHex.Checked;
    }

    /// <summary>
    /// Creates the instance converter on first use with the current date handling. Date formatting,
    /// ToJson and FormatValue go through it, while parsing and number formatting use static
    /// BsonConverter methods.
    /// </summary>
    private BsonConverter Converter
    {
        get
        {
            if (_mongoHelper == null)
            {
                _mongoHelper = new BsonConverter(_bsonDateTimeHandling);
            }
            return _mongoHelper;
        }
    }

    /// <summary>
    /// Disposes the designer container along with the base panel when disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds all pages and wires their events. The type tab control's SelectedPageChanged handler
    /// maps the newly selected page back to a BsonKind, calls SetTab and focuses the returned
    /// editor. It returns at once while _loaded is set and throws ArgumentOutOfRangeException for
    /// an unmapped page. The Document page's button parses its text with ParseLenientDocument and
    /// reports the result, as format_Click does for arrays. Both binary check boxes share
    /// rdGroupTypeBinary_Changing.
    /// </summary>
    private void InitializeComponent()
    {
            xtraTabControlType = new XtraTabControl();
            xtraTabPageObjectId = new XtraTabPage();
            btnPageUidCreate = new SimpleButton();
            lblPageOid = new LabelControl();
            txtObjectIdPage = new TextEdit();
            xtraTabPageDocument = new XtraTabPage();
            btnFromJsonDocument = new SimpleButton();
            labelControl2 = new LabelControl();
            memoEditDocumentPage = new CodeEditorControl();
            xtraTabPageString = new XtraTabPage();
            lblPageString = new LabelControl();
            mEditStringPage = new MemoEdit();
            xtraTabPageInt64 = new XtraTabPage();
            lblPageInt64 = new LabelControl();
            numSpinInt64 = new SpinEdit();
            xtraTabPageNumber = new XtraTabPage();
            lblPageDouble = new LabelControl();
            txtDoublePage = new TextEdit();
            xtraTabPageInt32 = new XtraTabPage();
            lblPageInt32 = new LabelControl();
            numSpinInt32 = new SpinEdit();
            xtraTabPageTimestamp = new XtraTabPage();
            lblPageTimestamp = new LabelControl();
            numSpinTimestamp = new SpinEdit();
            xtraTabPageBool = new XtraTabPage();
            rdBoolPageFalse = new CheckEdit();
            rdBoolPageTrue = new CheckEdit();
            xtraTabPageDateTime = new XtraTabPage();
            lblPageDateTimeVisual = new LabelControl();
            dtEditFormatted = new TextEdit();
            lblPageDateTime = new LabelControl();
            dteEditRaw = new TextEdit();
            xtraTabPageArray = new XtraTabPage();
            format = new SimpleButton();
            memoEditArrayPage = new CodeEditorControl();
            lblPageArray = new LabelControl();
            xtraTabPageBinary = new XtraTabPage();
            btnGUIDCreate = new SimpleButton();
            btnBinaryPageSaveFile = new SimpleButton();
            btnBinaryPageOpenFile = new SimpleButton();
            rdBase64 = new CheckEdit();
            rdHex = new CheckEdit();
            cboBinarySubtypeEdit = new ComboBoxEdit();
            lblBinarySubtype = new LabelControl();
            lblPageBinaryData = new LabelControl();
            hexBox = new Be.Windows.Forms.HexBox();
            txtMaskEditBase64 = new MemoEdit();
            xtraTabPageNull = new XtraTabPage();
            lblPageNull = new LabelControl();
            xtraTabPageJS = new XtraTabPage();
            lblPageJS = new LabelControl();
            txtTextProcessed = new IconListForm();
            xtraTabPageCodeWithScope = new XtraTabPage();
            xtraTabControlLower = new XtraTabControl();
            xtraTabPageLower = new XtraTabPage();
            memoEditCodeWithScopeCodePage = new IconListForm();
            xtraTabPageUpper = new XtraTabPage();
            memoEditCodeWithScopeScopePage = new IconListForm();
            xtraTabPageSymbol = new XtraTabPage();
            lblSymbol = new LabelControl();
            txtSymbol = new MemoEdit();
            xtraTabPageRegularExpression = new XtraTabPage();
            lblPageRegEx = new LabelControl();
            mEditRegexPage = new MemoEdit();
            xtraTabPageMinKey = new XtraTabPage();
            lblMinKey = new LabelControl();
            xtraTabPageMaxKey = new XtraTabPage();
            lblMaxKey = new LabelControl();
            xtraTabPageUndefined = new XtraTabPage();
            lblUndefined = new LabelControl();
            xtraTabPageDecimal128 = new XtraTabPage();
            lblPageDecimal128 = new LabelControl();
            txtDecimal128Text = new TextEdit();
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)xtraTabControlType).BeginInit();
            ((System.Windows.Forms.Control)xtraTabControlType).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageObjectId).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtObjectIdPage.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageDocument).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageString).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mEditStringPage.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageInt64).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSpinInt64.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageNumber).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDoublePage.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageInt32).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSpinInt32.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSpinTimestamp.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageBool).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rdBoolPageFalse.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdBoolPageTrue.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageDateTime).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dtEditFormatted.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dteEditRaw.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageArray).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageBinary).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rdBase64.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rdHex.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboBinarySubtypeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMaskEditBase64.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageNull).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageJS).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageCodeWithScope).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControlLower).BeginInit();
            ((System.Windows.Forms.Control)xtraTabControlLower).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageLower).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageUpper).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageSymbol).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtSymbol.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mEditRegexPage.Properties).BeginInit();
            ((System.Windows.Forms.Control)xtraTabPageMinKey).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageMaxKey).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageUndefined).SuspendLayout();
            ((System.Windows.Forms.Control)xtraTabPageDecimal128).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDecimal128Text.Properties).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControlType
            // 
            xtraTabControlType.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            xtraTabControlType.Appearance.Options.UseFont = true;
            xtraTabControlType.AppearancePage.Header.Font = new System.Drawing.Font("Courier New", 10F);
            xtraTabControlType.AppearancePage.Header.Options.UseFont = true;
            xtraTabControlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            xtraTabControlType.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            xtraTabControlType.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControlType.Font = new System.Drawing.Font("Tahoma", 10F);
            xtraTabControlType.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
            xtraTabControlType.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
            xtraTabControlType.Location = new System.Drawing.Point(0, 0);
            xtraTabControlType.Margin = new System.Windows.Forms.Padding(0);
            xtraTabControlType.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            xtraTabControlType.Name = "xtraTabControlType";
            xtraTabControlType.PaintStyleName = "Skin";
            xtraTabControlType.SelectedTabPage = xtraTabPageObjectId;
            xtraTabControlType.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            xtraTabControlType.Size = new System.Drawing.Size(474, 342);
            xtraTabControlType.TabIndex = 2;
            xtraTabControlType.TabPages.AddRange(new XtraTabPage[] { xtraTabPageObjectId, xtraTabPageDocument, xtraTabPageString, xtraTabPageInt32, xtraTabPageInt64, xtraTabPageNumber, xtraTabPageBool, xtraTabPageDateTime, xtraTabPageTimestamp, xtraTabPageArray, xtraTabPageBinary, xtraTabPageNull, xtraTabPageJS, xtraTabPageCodeWithScope, xtraTabPageSymbol, xtraTabPageRegularExpression, xtraTabPageMinKey, xtraTabPageMaxKey, xtraTabPageUndefined, xtraTabPageDecimal128 });
            xtraTabControlType.TabStop = false;
            xtraTabControlType.SelectedPageChanged += (object s, DevExpress.XtraTab.TabPageChangedEventArgs args) =>
            {
                if (_loaded)
                {
                    return;
                }
                BsonKind nextControl;
                if (xtraTabControlType.SelectedTabPage == xtraTabPageNumber)
                {
                    nextControl = BsonKind.Double;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageDecimal128)
                {
                    nextControl = BsonKind.Decimal128;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageString)
                {
                    nextControl = BsonKind.String;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageDocument)
                {
                    nextControl = BsonKind.Document;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageArray)
                {
                    nextControl = BsonKind.Array;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageBinary)
                {
                    nextControl = BsonKind.Binary;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageObjectId)
                {
                    nextControl = BsonKind.ObjectId;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageBool)
                {
                    nextControl = BsonKind.Boolean;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageDateTime)
                {
                    nextControl = BsonKind.DateTime;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageRegularExpression)
                {
                    nextControl = BsonKind.RegularExpression;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageJS)
                {
                    nextControl = BsonKind.JavaScript;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageCodeWithScope)
                {
                    nextControl = BsonKind.JavaScriptWithScope;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageSymbol)
                {
                    nextControl = BsonKind.Symbol;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageInt32)
                {
                    nextControl = BsonKind.Int32;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageTimestamp)
                {
                    nextControl = BsonKind.Timestamp;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageInt64)
                {
                    nextControl = BsonKind.Int64;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageNull)
                {
                    nextControl = BsonKind.Null;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageMinKey)
                {
                    nextControl = BsonKind.MinKey;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageMaxKey)
                {
                    nextControl = BsonKind.MaxKey;
                }
                else if (xtraTabControlType.SelectedTabPage == xtraTabPageUndefined)
                {
                    nextControl = BsonKind.Undefined;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
                var control = SetTab(nextControl);
                if (control != null)
                {
                    FocusAndSelectAll(control);
                }
            };
            // 
            // xtraTabPageObjectId
            // 
            ((System.Windows.Forms.Control)xtraTabPageObjectId).Controls.Add((System.Windows.Forms.Control)btnPageUidCreate);
            ((System.Windows.Forms.Control)xtraTabPageObjectId).Controls.Add((System.Windows.Forms.Control)lblPageOid);
            ((System.Windows.Forms.Control)xtraTabPageObjectId).Controls.Add((System.Windows.Forms.Control)txtObjectIdPage);
            ((System.Windows.Forms.Control)xtraTabPageObjectId).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageObjectId).Name = "xtraTabPageObjectId";
            xtraTabPageObjectId.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageObjectId).Text = "ObjectId";
            // 
            // btnPageUidCreate
            // 
            btnPageUidCreate.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            btnPageUidCreate.Appearance.Options.UseFont = true;
            btnPageUidCreate.Image = (System.Drawing.Image)ImageResources7.LoadBitmap02();
            btnPageUidCreate.ImageIndex = 4;
            btnPageUidCreate.Location = new System.Drawing.Point(365, 12);
            btnPageUidCreate.Name = "btnPageUidCreate";
            btnPageUidCreate.Size = new System.Drawing.Size(25, 25);
            btnPageUidCreate.TabIndex = 7;
            btnPageUidCreate.ToolTip = "Generate new id";
            btnPageUidCreate.Click += simpleButton1_Click;
            // 
            // lblPageOid
            // 
            lblPageOid.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageOid.Location = new System.Drawing.Point(12, 16);
            lblPageOid.Margin = new System.Windows.Forms.Padding(4);
            lblPageOid.Name = "lblPageOid";
            lblPageOid.Size = new System.Drawing.Size(32, 16);
            lblPageOid.TabIndex = 6;
            lblPageOid.Text = "Value:";
            // 
            // txtObjectIdPage
            // 
            txtObjectIdPage.Location = new System.Drawing.Point(70, 13);
            txtObjectIdPage.Margin = new System.Windows.Forms.Padding(0);
            txtObjectIdPage.Name = "txtObjectIdPage";
            txtObjectIdPage.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            txtObjectIdPage.Properties.Appearance.Options.UseFont = true;
            txtObjectIdPage.Properties.MaxLength = 24;
            txtObjectIdPage.Size = new System.Drawing.Size(292, 25);
            txtObjectIdPage.TabIndex = 2;
            // 
            // xtraTabPageDocument
            // 
            ((System.Windows.Forms.Control)xtraTabPageDocument).Controls.Add((System.Windows.Forms.Control)btnFromJsonDocument);
            ((System.Windows.Forms.Control)xtraTabPageDocument).Controls.Add((System.Windows.Forms.Control)labelControl2);
            ((System.Windows.Forms.Control)xtraTabPageDocument).Controls.Add((System.Windows.Forms.Control)memoEditDocumentPage);
            ((System.Windows.Forms.Control)xtraTabPageDocument).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageDocument).Name = "xtraTabPageDocument";
            xtraTabPageDocument.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageDocument).Text = "Document";
            // 
            // btnFromJsonDocument
            // 
            btnFromJsonDocument.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnFromJsonDocument.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            btnFromJsonDocument.Appearance.Options.UseFont = true;
            btnFromJsonDocument.Location = new System.Drawing.Point(333, 232);
            btnFromJsonDocument.Name = "btnFromJsonDocument";
            btnFromJsonDocument.Size = new System.Drawing.Size(120, 25);
            btnFromJsonDocument.TabIndex = 11;
            btnFromJsonDocument.Text = "To JSON";
            btnFromJsonDocument.Click += (object sender, EventArgs args) =>
            {
                try
                {
                    BsonConverter.ParseLenientDocument(memoEditDocumentPage.GetText());
                    new MessageDialogService().ShowMessage(StringLookup.GetString(-1399809808), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
                }
                catch (Exception e)
                {
                    new MessageDisplay().ShowError(e.Message);
                }

            };
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            labelControl2.Location = new System.Drawing.Point(12, 16);
            labelControl2.Margin = new System.Windows.Forms.Padding(4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(30, 16);
            labelControl2.TabIndex = 10;
            labelControl2.Text = StringLookup.GetString(-1399809592);
            // 
            // memoEditDocumentPage
            // 
            memoEditDocumentPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEditDocumentPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            memoEditDocumentPage.Font = new System.Drawing.Font("Tahoma", 10F);
            memoEditDocumentPage.Location = new System.Drawing.Point(70, 12);
            memoEditDocumentPage.Margin = new System.Windows.Forms.Padding(4);
            memoEditDocumentPage.Name = "memoEditDocumentPage";
            memoEditDocumentPage.SetReadOnly(false);
            memoEditDocumentPage.SetText(string.Empty);
            memoEditDocumentPage.Size = new System.Drawing.Size(383, 213);
            memoEditDocumentPage.TabIndex = 1;
            // 
            // xtraTabPageString
            // 
            ((System.Windows.Forms.Control)xtraTabPageString).Controls.Add((System.Windows.Forms.Control)lblPageString);
            ((System.Windows.Forms.Control)xtraTabPageString).Controls.Add((System.Windows.Forms.Control)mEditStringPage);
            ((System.Windows.Forms.Control)xtraTabPageString).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageString).Name = "xtraTabPageString";
            xtraTabPageString.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageString).Text = "String";
            // 
            // lblPageString
            // 
            lblPageString.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageString.Location = new System.Drawing.Point(12, 16);
            lblPageString.Margin = new System.Windows.Forms.Padding(4);
            lblPageString.Name = "lblPageString";
            lblPageString.Size = new System.Drawing.Size(32, 16);
            lblPageString.TabIndex = 9;
            lblPageString.Text = "Value:";
            // 
            // mEditStringPage
            // 
            mEditStringPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mEditStringPage.Location = new System.Drawing.Point(70, 12);
            mEditStringPage.Margin = new System.Windows.Forms.Padding(4);
            mEditStringPage.Name = "mEditStringPage";
            mEditStringPage.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            mEditStringPage.Properties.Appearance.Options.UseFont = true;
            mEditStringPage.Size = new System.Drawing.Size(383, 242);
            mEditStringPage.TabIndex = 8;
            // 
            // xtraTabPageInt64
            // 
            ((System.Windows.Forms.Control)xtraTabPageInt64).Controls.Add((System.Windows.Forms.Control)lblPageInt64);
            ((System.Windows.Forms.Control)xtraTabPageInt64).Controls.Add((System.Windows.Forms.Control)numSpinInt64);
            ((System.Windows.Forms.Control)xtraTabPageInt64).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageInt64).Name = "xtraTabPageInt64";
            xtraTabPageInt64.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageInt64).Text = "Int64";
            // 
            // lblPageInt64
            // 
            lblPageInt64.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageInt64.Location = new System.Drawing.Point(12, 16);
            lblPageInt64.Margin = new System.Windows.Forms.Padding(4);
            lblPageInt64.Name = "lblPageInt64";
            lblPageInt64.Size = new System.Drawing.Size(32, 16);
            lblPageInt64.TabIndex = 5;
            lblPageInt64.Text = "Value:";
            // 
            // numSpinInt64
            // 
            numSpinInt64.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            numSpinInt64.Location = new System.Drawing.Point(70, 12);
            numSpinInt64.Margin = new System.Windows.Forms.Padding(4);
            numSpinInt64.Name = "numSpinInt64";
            numSpinInt64.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            numSpinInt64.Properties.Appearance.Options.UseFont = true;
            numSpinInt64.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            numSpinInt64.Properties.IsFloatValue = false;
            numSpinInt64.Properties.Mask.EditMask = "N00";
            numSpinInt64.Size = new System.Drawing.Size(200, 25);
            numSpinInt64.TabIndex = 1;
            // 
            // xtraTabPageNumber
            // 
            ((System.Windows.Forms.Control)xtraTabPageNumber).Controls.Add((System.Windows.Forms.Control)txtDoublePage);
            ((System.Windows.Forms.Control)xtraTabPageNumber).Controls.Add((System.Windows.Forms.Control)lblPageDouble);
            ((System.Windows.Forms.Control)xtraTabPageNumber).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageNumber).Name = "xtraTabPageNumber";
            xtraTabPageNumber.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageNumber).Text = "Double";
            // 
            // lblPageDouble
            // 
            lblPageDouble.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageDouble.Location = new System.Drawing.Point(12, 16);
            lblPageDouble.Margin = new System.Windows.Forms.Padding(4);
            lblPageDouble.Name = "lblPageDouble";
            lblPageDouble.Size = new System.Drawing.Size(32, 16);
            lblPageDouble.TabIndex = 6;
            lblPageDouble.Text = "Value:";
            // 
            // txtDoublePage
            // 
            txtDoublePage.Location = new System.Drawing.Point(70, 12);
            txtDoublePage.Margin = new System.Windows.Forms.Padding(4);
            txtDoublePage.Name = "txtDoublePage";
            txtDoublePage.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            txtDoublePage.Properties.Appearance.Options.UseFont = true;
            txtDoublePage.Properties.Appearance.Options.UseTextOptions = true;
            txtDoublePage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDoublePage.Size = new System.Drawing.Size(200, 25);
            txtDoublePage.TabIndex = 13;
            // 
            // xtraTabPageInt32
            // 
            ((System.Windows.Forms.Control)xtraTabPageInt32).Controls.Add((System.Windows.Forms.Control)lblPageInt32);
            ((System.Windows.Forms.Control)xtraTabPageInt32).Controls.Add((System.Windows.Forms.Control)numSpinInt32);
            ((System.Windows.Forms.Control)xtraTabPageInt32).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageInt32).Name = "xtraTabPageInt32";
            xtraTabPageInt32.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageInt32).Text = "Int32";
            // 
            // lblPageInt32
            // 
            lblPageInt32.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageInt32.Location = new System.Drawing.Point(12, 16);
            lblPageInt32.Margin = new System.Windows.Forms.Padding(4);
            lblPageInt32.Name = "lblPageInt32";
            lblPageInt32.Size = new System.Drawing.Size(32, 16);
            lblPageInt32.TabIndex = 5;
            lblPageInt32.Text = "Value:";
            // 
            // numSpinInt32
            // 
            numSpinInt32.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            numSpinInt32.Location = new System.Drawing.Point(70, 12);
            numSpinInt32.Margin = new System.Windows.Forms.Padding(4);
            numSpinInt32.Name = "numSpinInt32";
            numSpinInt32.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            numSpinInt32.Properties.Appearance.Options.UseFont = true;
            numSpinInt32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            numSpinInt32.Properties.IsFloatValue = false;
            numSpinInt32.Properties.Mask.EditMask = "N00";
            numSpinInt32.Size = new System.Drawing.Size(200, 25);
            numSpinInt32.TabIndex = 0;
            // 
            // xtraTabPageTimestamp
            // 
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).Controls.Add((System.Windows.Forms.Control)lblPageTimestamp);
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).Controls.Add((System.Windows.Forms.Control)numSpinTimestamp);
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).Name = "xtraTabPageTimestamp";
            xtraTabPageTimestamp.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).Text = "Timestamp";
            // 
            // lblPageTimestamp
            // 
            lblPageTimestamp.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageTimestamp.Location = new System.Drawing.Point(12, 16);
            lblPageTimestamp.Margin = new System.Windows.Forms.Padding(4);
            lblPageTimestamp.Name = "lblPageTimestamp";
            lblPageTimestamp.Size = new System.Drawing.Size(32, 16);
            lblPageTimestamp.TabIndex = 6;
            lblPageTimestamp.Text = "Value:";
            // 
            // numSpinTimestamp
            // 
            numSpinTimestamp.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            numSpinTimestamp.Location = new System.Drawing.Point(70, 12);
            numSpinTimestamp.Margin = new System.Windows.Forms.Padding(4);
            numSpinTimestamp.Name = "numSpinTimestamp";
            numSpinTimestamp.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            numSpinTimestamp.Properties.Appearance.Options.UseFont = true;
            numSpinTimestamp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            numSpinTimestamp.Properties.IsFloatValue = false;
            numSpinTimestamp.Properties.Mask.EditMask = "N00";
            numSpinTimestamp.Size = new System.Drawing.Size(200, 25);
            numSpinTimestamp.TabIndex = 2;
            // 
            // xtraTabPageBool
            // 
            ((System.Windows.Forms.Control)xtraTabPageBool).Controls.Add((System.Windows.Forms.Control)rdBoolPageFalse);
            ((System.Windows.Forms.Control)xtraTabPageBool).Controls.Add((System.Windows.Forms.Control)rdBoolPageTrue);
            ((System.Windows.Forms.Control)xtraTabPageBool).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageBool).Name = "xtraTabPageBool";
            xtraTabPageBool.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageBool).Text = "Bool";
            // 
            // rdBoolPageFalse
            // 
            rdBoolPageFalse.Location = new System.Drawing.Point(120, 16);
            rdBoolPageFalse.Margin = new System.Windows.Forms.Padding(4);
            rdBoolPageFalse.Name = "rdBoolPageFalse";
            rdBoolPageFalse.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            rdBoolPageFalse.Properties.Appearance.Options.UseFont = true;
            rdBoolPageFalse.Properties.Caption = "False";
            rdBoolPageFalse.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            rdBoolPageFalse.Properties.RadioGroupIndex = 11;
            rdBoolPageFalse.Size = new System.Drawing.Size(100, 21);
            rdBoolPageFalse.TabIndex = 1;
            rdBoolPageFalse.TabStop = false;
            // 
            // rdBoolPageTrue
            // 
            rdBoolPageTrue.EditValue = true;
            rdBoolPageTrue.Location = new System.Drawing.Point(12, 16);
            rdBoolPageTrue.Margin = new System.Windows.Forms.Padding(4);
            rdBoolPageTrue.Name = "rdBoolPageTrue";
            rdBoolPageTrue.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            rdBoolPageTrue.Properties.Appearance.Options.UseFont = true;
            rdBoolPageTrue.Properties.Caption = "True";
            rdBoolPageTrue.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            rdBoolPageTrue.Properties.RadioGroupIndex = 11;
            rdBoolPageTrue.Size = new System.Drawing.Size(100, 21);
            rdBoolPageTrue.TabIndex = 0;
            // 
            // xtraTabPageDateTime
            // 
            ((System.Windows.Forms.Control)xtraTabPageDateTime).Controls.Add((System.Windows.Forms.Control)lblPageDateTimeVisual);
            ((System.Windows.Forms.Control)xtraTabPageDateTime).Controls.Add((System.Windows.Forms.Control)dtEditFormatted);
            ((System.Windows.Forms.Control)xtraTabPageDateTime).Controls.Add((System.Windows.Forms.Control)lblPageDateTime);
            ((System.Windows.Forms.Control)xtraTabPageDateTime).Controls.Add((System.Windows.Forms.Control)dteEditRaw);
            ((System.Windows.Forms.Control)xtraTabPageDateTime).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageDateTime).Name = "xtraTabPageDateTime";
            xtraTabPageDateTime.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageDateTime).Text = "DateTime";
            // 
            // lblPageDateTimeVisual
            // 
            lblPageDateTimeVisual.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageDateTimeVisual.Location = new System.Drawing.Point(12, 66);
            lblPageDateTimeVisual.Margin = new System.Windows.Forms.Padding(4);
            lblPageDateTimeVisual.Name = "lblPageDateTimeVisual";
            lblPageDateTimeVisual.Size = new System.Drawing.Size(265, 128);
            lblPageDateTimeVisual.TabIndex = 11;
            lblPageDateTimeVisual.Text = "YEAR-MONTH-DAY T HOUR:MINUTES:SECONDS";
            // 
            // dtEditFormatted
            // 
            dtEditFormatted.Location = new System.Drawing.Point(82, 13);
            dtEditFormatted.Margin = new System.Windows.Forms.Padding(4);
            dtEditFormatted.Name = "dtEditFormatted";
            dtEditFormatted.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            dtEditFormatted.Properties.Appearance.Options.UseFont = true;
            dtEditFormatted.Properties.Mask.EditMask = "(?n)\\d{4}-\\d{2}-\\d{2}T\\d{2}:\\d{2}:\\d{2}\\.?(\\d{3})?Z?";
            dtEditFormatted.Properties.Mask.MaskType = MaskType.RegEx;
            dtEditFormatted.Properties.Mask.UseMaskAsDisplayFormat = true;
            dtEditFormatted.Size = new System.Drawing.Size(275, 25);
            dtEditFormatted.TabIndex = 10;
            // 
            // lblPageDateTime
            // 
            lblPageDateTime.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageDateTime.Location = new System.Drawing.Point(12, 16);
            lblPageDateTime.Margin = new System.Windows.Forms.Padding(4);
            lblPageDateTime.Name = "lblPageDateTime";
            lblPageDateTime.Size = new System.Drawing.Size(32, 16);
            lblPageDateTime.TabIndex = 6;
            lblPageDateTime.Text = "Value:";
            // 
            // dteEditRaw
            // 
            dteEditRaw.Location = new System.Drawing.Point(82, 13);
            dteEditRaw.Margin = new System.Windows.Forms.Padding(4);
            dteEditRaw.Name = "dteEditRaw";
            dteEditRaw.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            dteEditRaw.Properties.Appearance.Options.UseFont = true;
            dteEditRaw.Size = new System.Drawing.Size(275, 25);
            dteEditRaw.TabIndex = 3;
            // 
            // xtraTabPageArray
            // 
            ((System.Windows.Forms.Control)xtraTabPageArray).Controls.Add((System.Windows.Forms.Control)format);
            ((System.Windows.Forms.Control)xtraTabPageArray).Controls.Add((System.Windows.Forms.Control)memoEditArrayPage);
            ((System.Windows.Forms.Control)xtraTabPageArray).Controls.Add((System.Windows.Forms.Control)lblPageArray);
            ((System.Windows.Forms.Control)xtraTabPageArray).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageArray).Name = "xtraTabPageArray";
            xtraTabPageArray.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageArray).Text = "Array";
            // 
            // format
            // 
            format.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            format.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            format.Appearance.Options.UseFont = true;
            format.Location = new System.Drawing.Point(333, 232);
            format.Name = "format";
            format.Size = new System.Drawing.Size(120, 25);
            format.TabIndex = 13;
            format.Text = "To JSON";
            format.Click += format_Click;
            // 
            // memoEditArrayPage
            // 
            memoEditArrayPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEditArrayPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            memoEditArrayPage.Font = new System.Drawing.Font("Tahoma", 10F);
            memoEditArrayPage.Location = new System.Drawing.Point(70, 12);
            memoEditArrayPage.Margin = new System.Windows.Forms.Padding(4);
            memoEditArrayPage.Name = "memoEditArrayPage";
            memoEditArrayPage.SetReadOnly(false);
            memoEditArrayPage.SetText(string.Empty);
            memoEditArrayPage.Size = new System.Drawing.Size(383, 213);
            memoEditArrayPage.TabIndex = 12;
            // 
            // lblPageArray
            // 
            lblPageArray.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageArray.Location = new System.Drawing.Point(13, 16);
            lblPageArray.Margin = new System.Windows.Forms.Padding(4);
            lblPageArray.Name = "lblPageArray";
            lblPageArray.Size = new System.Drawing.Size(38, 16);
            lblPageArray.TabIndex = 11;
            lblPageArray.Text = StringLookup.GetString(-1399808797);
            // 
            // xtraTabPageBinary
            // 
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)btnGUIDCreate);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)btnBinaryPageSaveFile);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)btnBinaryPageOpenFile);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)rdBase64);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)rdHex);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)cboBinarySubtypeEdit);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)lblBinarySubtype);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)lblPageBinaryData);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)hexBox);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Controls.Add((System.Windows.Forms.Control)txtMaskEditBase64);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Name = "xtraTabPageBinary";
            xtraTabPageBinary.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageBinary).Text = "Binary";
            // 
            // btnGUIDCreate
            // 
            btnGUIDCreate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnGUIDCreate.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            btnGUIDCreate.Appearance.Options.UseFont = true;
            btnGUIDCreate.Location = new System.Drawing.Point(378, 106);
            btnGUIDCreate.Name = "btnGUIDCreate";
            btnGUIDCreate.Size = new System.Drawing.Size(80, 25);
            btnGUIDCreate.TabIndex = 14;
            btnGUIDCreate.Text = "GUID";
            btnGUIDCreate.Click += btnPageGuidCreate_Click;
            // 
            // btnBinaryPageSaveFile
            // 
            btnBinaryPageSaveFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBinaryPageSaveFile.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            btnBinaryPageSaveFile.Appearance.Options.UseFont = true;
            btnBinaryPageSaveFile.Location = new System.Drawing.Point(378, 75);
            btnBinaryPageSaveFile.Name = "btnBinaryPageSaveFile";
            btnBinaryPageSaveFile.Size = new System.Drawing.Size(80, 25);
            btnBinaryPageSaveFile.TabIndex = 13;
            btnBinaryPageSaveFile.Text = "Save File";
            btnBinaryPageSaveFile.Click += btnBinaryPageSaveFile_Click;
            // 
            // btnBinaryPageOpenFile
            // 
            btnBinaryPageOpenFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBinaryPageOpenFile.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            btnBinaryPageOpenFile.Appearance.Options.UseFont = true;
            btnBinaryPageOpenFile.Location = new System.Drawing.Point(378, 44);
            btnBinaryPageOpenFile.Name = "btnBinaryPageOpenFile";
            btnBinaryPageOpenFile.Size = new System.Drawing.Size(80, 25);
            btnBinaryPageOpenFile.TabIndex = 8;
            btnBinaryPageOpenFile.Text = "Open File";
            btnBinaryPageOpenFile.Click += btnBinaryPageOpenFile_Click;
            // 
            // rdBase64
            // 
            rdBase64.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            rdBase64.Location = new System.Drawing.Point(229, 239);
            rdBase64.Name = "rdBase64";
            rdBase64.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            rdBase64.Properties.Appearance.Options.UseFont = true;
            rdBase64.Properties.Caption = "Base 64";
            rdBase64.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            rdBase64.Size = new System.Drawing.Size(116, 21);
            rdBase64.TabIndex = 6;
            rdBase64.TabStop = false;
            rdBase64.EditValueChanging += rdGroupTypeBinary_Changing;
            // 
            // rdHex
            // 
            rdHex.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            rdHex.EditValue = true;
            rdHex.Location = new System.Drawing.Point(68, 239);
            rdHex.Name = "rdHex";
            rdHex.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            rdHex.Properties.Appearance.Options.UseFont = true;
            rdHex.Properties.Caption = "Hex";
            rdHex.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            rdHex.Size = new System.Drawing.Size(116, 21);
            rdHex.TabIndex = 4;
            rdHex.EditValueChanging += rdGroupTypeBinary_Changing;
            // 
            // cboBinarySubtypeEdit
            // 
            cboBinarySubtypeEdit.Location = new System.Drawing.Point(70, 12);
            cboBinarySubtypeEdit.Name = "cboBinarySubtypeEdit";
            cboBinarySubtypeEdit.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            cboBinarySubtypeEdit.Properties.Appearance.Options.UseFont = true;
            cboBinarySubtypeEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Courier New", 10F);
            cboBinarySubtypeEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            cboBinarySubtypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboBinarySubtypeEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboBinarySubtypeEdit.Size = new System.Drawing.Size(211, 25);
            cboBinarySubtypeEdit.TabIndex = 1;
            // 
            // lblBinarySubtype
            // 
            lblBinarySubtype.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblBinarySubtype.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblBinarySubtype.Location = new System.Drawing.Point(12, 14);
            lblBinarySubtype.Name = "lblBinarySubtype";
            lblBinarySubtype.Size = new System.Drawing.Size(40, 20);
            lblBinarySubtype.TabIndex = 0;
            lblBinarySubtype.Text = "Subtype:";
            // 
            // lblPageBinaryData
            // 
            lblPageBinaryData.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageBinaryData.Location = new System.Drawing.Point(12, 44);
            lblPageBinaryData.Margin = new System.Windows.Forms.Padding(4);
            lblPageBinaryData.Name = "lblPageBinaryData";
            lblPageBinaryData.Size = new System.Drawing.Size(26, 16);
            lblPageBinaryData.TabIndex = 2;
            lblPageBinaryData.Text = StringLookup.GetString(-1399713502);
            // 
            // hexBox
            // 
            hexBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            hexBox.Font = new System.Drawing.Font(StringLookup.GetString(-1399808528), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            hexBox.LineInfoForeColor = System.Drawing.Color.Empty;
            hexBox.Location = new System.Drawing.Point(70, 44);
            hexBox.Margin = new System.Windows.Forms.Padding(4);
            hexBox.Name = "hexBox";
            hexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(100, 60, 188, 255);
            hexBox.Size = new System.Drawing.Size(301, 188);
            hexBox.TabIndex = 3;
            // 
            // txtMaskEditBase64
            // 
            txtMaskEditBase64.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtMaskEditBase64.Location = new System.Drawing.Point(70, 44);
            txtMaskEditBase64.Margin = new System.Windows.Forms.Padding(4);
            txtMaskEditBase64.Name = "txtMaskEditBase64";
            txtMaskEditBase64.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            txtMaskEditBase64.Properties.Appearance.Options.UseFont = true;
            txtMaskEditBase64.Size = new System.Drawing.Size(301, 188);
            txtMaskEditBase64.TabIndex = 10;
            txtMaskEditBase64.Visible = false;
            // 
            // xtraTabPageNull
            // 
            ((System.Windows.Forms.Control)xtraTabPageNull).Controls.Add((System.Windows.Forms.Control)lblPageNull);
            ((System.Windows.Forms.Control)xtraTabPageNull).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageNull).Name = "xtraTabPageNull";
            xtraTabPageNull.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageNull).Text = "Null";
            // 
            // lblPageNull
            // 
            lblPageNull.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageNull.Location = new System.Drawing.Point(16, 12);
            lblPageNull.Margin = new System.Windows.Forms.Padding(4);
            lblPageNull.Name = "lblPageNull";
            lblPageNull.Size = new System.Drawing.Size(216, 16);
            lblPageNull.TabIndex = 8;
            lblPageNull.Text = StringLookup.GetString(-1399808696);
            // 
            // xtraTabPageJS
            // 
            ((System.Windows.Forms.Control)xtraTabPageJS).Controls.Add((System.Windows.Forms.Control)lblPageJS);
            ((System.Windows.Forms.Control)xtraTabPageJS).Controls.Add((System.Windows.Forms.Control)txtTextProcessed);
            ((System.Windows.Forms.Control)xtraTabPageJS).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageJS).Name = "xtraTabPageJS";
            xtraTabPageJS.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageJS).Text = "JavaScript";
            // 
            // lblPageJS
            // 
            lblPageJS.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageJS.Location = new System.Drawing.Point(12, 16);
            lblPageJS.Margin = new System.Windows.Forms.Padding(4);
            lblPageJS.Name = "lblPageJS";
            lblPageJS.Size = new System.Drawing.Size(29, 16);
            lblPageJS.TabIndex = 10;
            lblPageJS.Text = StringLookup.GetString(-1399708327);
            // 
            // txtTextProcessed
            // 
            txtTextProcessed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtTextProcessed.BackColor = System.Drawing.SystemColors.ControlLightLight;
            txtTextProcessed.Font = new System.Drawing.Font("Tahoma", 10F);
            txtTextProcessed.Location = new System.Drawing.Point(70, 12);
            txtTextProcessed.Margin = new System.Windows.Forms.Padding(4);
            txtTextProcessed.Name = "txtTextProcessed";
            txtTextProcessed.SetReadOnly(false);
            txtTextProcessed.SetText(string.Empty);
            txtTextProcessed.Size = new System.Drawing.Size(383, 242);
            txtTextProcessed.TabIndex = 11;
            // 
            // xtraTabPageCodeWithScope
            // 
            ((System.Windows.Forms.Control)xtraTabPageCodeWithScope).Controls.Add((System.Windows.Forms.Control)xtraTabControlLower);
            ((System.Windows.Forms.Control)xtraTabPageCodeWithScope).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageCodeWithScope).Name = "xtraTabPageCodeWithScope";
            xtraTabPageCodeWithScope.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageCodeWithScope).Text = "Code with scope";
            // 
            // xtraTabControlLower
            // 
            xtraTabControlLower.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xtraTabControlLower.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            xtraTabControlLower.Appearance.Options.UseFont = true;
            xtraTabControlLower.AppearancePage.Header.Font = new System.Drawing.Font("Courier New", 10F);
            xtraTabControlLower.AppearancePage.Header.Options.UseFont = true;
            xtraTabControlLower.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            xtraTabControlLower.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            xtraTabControlLower.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            xtraTabControlLower.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Vertical;
            xtraTabControlLower.Location = new System.Drawing.Point(12, 12);
            xtraTabControlLower.Name = "xtraTabControlLower";
            xtraTabControlLower.SelectedTabPage = xtraTabPageUpper;
            xtraTabControlLower.Size = new System.Drawing.Size(442, 242);
            xtraTabControlLower.TabIndex = 13;
            xtraTabControlLower.TabPages.AddRange(new XtraTabPage[] { xtraTabPageLower, xtraTabPageUpper });
            // 
            // xtraTabPageLower
            // 
            ((System.Windows.Forms.Control)xtraTabPageLower).Controls.Add((System.Windows.Forms.Control)memoEditCodeWithScopeCodePage);
            ((System.Windows.Forms.Control)xtraTabPageLower).Name = "xtraTabPageLower";
            xtraTabPageLower.Size = new System.Drawing.Size(417, 242);
            ((System.Windows.Forms.Control)xtraTabPageLower).Text = StringLookup.GetString(-1399708327);
            // 
            // memoEditCodeWithScopeCodePage
            // 
            memoEditCodeWithScopeCodePage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            memoEditCodeWithScopeCodePage.Dock = System.Windows.Forms.DockStyle.Fill;
            memoEditCodeWithScopeCodePage.Font = new System.Drawing.Font("Tahoma", 10F);
            memoEditCodeWithScopeCodePage.Location = new System.Drawing.Point(0, 0);
            memoEditCodeWithScopeCodePage.Margin = new System.Windows.Forms.Padding(4);
            memoEditCodeWithScopeCodePage.Name = "memoEditCodeWithScopeCodePage";
            memoEditCodeWithScopeCodePage.SetReadOnly(false);
            memoEditCodeWithScopeCodePage.SetText(string.Empty);
            memoEditCodeWithScopeCodePage.Size = new System.Drawing.Size(417, 242);
            memoEditCodeWithScopeCodePage.TabIndex = 0;
            // 
            // xtraTabPageUpper
            // 
            ((System.Windows.Forms.Control)xtraTabPageUpper).Controls.Add((System.Windows.Forms.Control)memoEditCodeWithScopeScopePage);
            ((System.Windows.Forms.Control)xtraTabPageUpper).Name = "xtraTabPageUpper";
            xtraTabPageUpper.Size = new System.Drawing.Size(417, 242);
            ((System.Windows.Forms.Control)xtraTabPageUpper).Text = "Scope";
            // 
            // memoEditCodeWithScopeScopePage
            // 
            memoEditCodeWithScopeScopePage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            memoEditCodeWithScopeScopePage.Dock = System.Windows.Forms.DockStyle.Fill;
            memoEditCodeWithScopeScopePage.Font = new System.Drawing.Font("Tahoma", 10F);
            memoEditCodeWithScopeScopePage.Location = new System.Drawing.Point(0, 0);
            memoEditCodeWithScopeScopePage.Margin = new System.Windows.Forms.Padding(4);
            memoEditCodeWithScopeScopePage.Name = "memoEditCodeWithScopeScopePage";
            memoEditCodeWithScopeScopePage.SetReadOnly(false);
            memoEditCodeWithScopeScopePage.SetText(string.Empty);
            memoEditCodeWithScopeScopePage.Size = new System.Drawing.Size(417, 242);
            memoEditCodeWithScopeScopePage.TabIndex = 1;
            // 
            // xtraTabPageSymbol
            // 
            ((System.Windows.Forms.Control)xtraTabPageSymbol).Controls.Add((System.Windows.Forms.Control)lblSymbol);
            ((System.Windows.Forms.Control)xtraTabPageSymbol).Controls.Add((System.Windows.Forms.Control)txtSymbol);
            ((System.Windows.Forms.Control)xtraTabPageSymbol).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageSymbol).Name = "xtraTabPageSymbol";
            xtraTabPageSymbol.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageSymbol).Text = "Symbol";
            // 
            // lblSymbol
            // 
            lblSymbol.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblSymbol.Location = new System.Drawing.Point(12, 16);
            lblSymbol.Margin = new System.Windows.Forms.Padding(4);
            lblSymbol.Name = "lblSymbol";
            lblSymbol.Size = new System.Drawing.Size(32, 16);
            lblSymbol.TabIndex = 10;
            lblSymbol.Text = "Value:";
            // 
            // txtSymbol
            // 
            txtSymbol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSymbol.Location = new System.Drawing.Point(70, 12);
            txtSymbol.Margin = new System.Windows.Forms.Padding(4);
            txtSymbol.Name = "txtSymbol";
            txtSymbol.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            txtSymbol.Properties.Appearance.Options.UseFont = true;
            txtSymbol.Size = new System.Drawing.Size(383, 242);
            txtSymbol.TabIndex = 9;
            // 
            // xtraTabPageRegularExpression
            // 
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).Controls.Add((System.Windows.Forms.Control)lblPageRegEx);
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).Controls.Add((System.Windows.Forms.Control)mEditRegexPage);
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).Name = "xtraTabPageRegularExpression";
            xtraTabPageRegularExpression.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).Text = "Regular Expression";
            // 
            // lblPageRegEx
            // 
            lblPageRegEx.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageRegEx.Location = new System.Drawing.Point(12, 16);
            lblPageRegEx.Margin = new System.Windows.Forms.Padding(4);
            lblPageRegEx.Name = "lblPageRegEx";
            lblPageRegEx.Size = new System.Drawing.Size(32, 16);
            lblPageRegEx.TabIndex = 11;
            lblPageRegEx.Text = "Value:";
            // 
            // mEditRegexPage
            // 
            mEditRegexPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mEditRegexPage.Location = new System.Drawing.Point(70, 12);
            mEditRegexPage.Margin = new System.Windows.Forms.Padding(4);
            mEditRegexPage.Name = "mEditRegexPage";
            mEditRegexPage.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            mEditRegexPage.Properties.Appearance.Options.UseFont = true;
            mEditRegexPage.Size = new System.Drawing.Size(383, 242);
            mEditRegexPage.TabIndex = 10;
            // 
            // xtraTabPageMinKey
            // 
            ((System.Windows.Forms.Control)xtraTabPageMinKey).Controls.Add((System.Windows.Forms.Control)lblMinKey);
            ((System.Windows.Forms.Control)xtraTabPageMinKey).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageMinKey).Name = "xtraTabPageMinKey";
            xtraTabPageMinKey.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageMinKey).Text = "MinKey";
            // 
            // lblMinKey
            // 
            lblMinKey.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblMinKey.Location = new System.Drawing.Point(16, 12);
            lblMinKey.Margin = new System.Windows.Forms.Padding(4);
            lblMinKey.Name = "lblMinKey";
            lblMinKey.Size = new System.Drawing.Size(216, 16);
            lblMinKey.TabIndex = 8;
            lblMinKey.Text = StringLookup.GetString(-1399808696);
            // 
            // xtraTabPageMaxKey
            // 
            ((System.Windows.Forms.Control)xtraTabPageMaxKey).Controls.Add((System.Windows.Forms.Control)lblMaxKey);
            ((System.Windows.Forms.Control)xtraTabPageMaxKey).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)xtraTabPageMaxKey).Name = "xtraTabPageMaxKey";
            xtraTabPageMaxKey.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageMaxKey).Text = "MaxKey";
            // 
            // lblMaxKey
            // 
            lblMaxKey.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblMaxKey.Location = new System.Drawing.Point(16, 12);
            lblMaxKey.Margin = new System.Windows.Forms.Padding(4);
            lblMaxKey.Name = "lblMaxKey";
            lblMaxKey.Size = new System.Drawing.Size(216, 16);
            lblMaxKey.TabIndex = 7;
            lblMaxKey.Text = StringLookup.GetString(-1399808696);
            // 
            // xtraTabPageUndefined
            // 
            ((System.Windows.Forms.Control)xtraTabPageUndefined).Controls.Add((System.Windows.Forms.Control)lblUndefined);
            ((System.Windows.Forms.Control)xtraTabPageUndefined).Name = "xtraTabPageUndefined";
            xtraTabPageUndefined.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageUndefined).Text = "Undefined";
            // 
            // lblUndefined
            // 
            lblUndefined.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblUndefined.Location = new System.Drawing.Point(16, 12);
            lblUndefined.Margin = new System.Windows.Forms.Padding(4);
            lblUndefined.Name = "lblUndefined";
            lblUndefined.Size = new System.Drawing.Size(216, 16);
            lblUndefined.TabIndex = 8;
            lblUndefined.Text = StringLookup.GetString(-1399808696);
            // 
            // xtraTabPageDecimal128
            // 
            ((System.Windows.Forms.Control)xtraTabPageDecimal128).Controls.Add((System.Windows.Forms.Control)txtDecimal128Text);
            ((System.Windows.Forms.Control)xtraTabPageDecimal128).Controls.Add((System.Windows.Forms.Control)lblPageDecimal128);
            ((System.Windows.Forms.Control)xtraTabPageDecimal128).Name = "xtraTabPageDecimal128";
            xtraTabPageDecimal128.Size = new System.Drawing.Size(466, 265);
            ((System.Windows.Forms.Control)xtraTabPageDecimal128).Text = "Decimal128";
            // 
            // lblPageDecimal128
            // 
            lblPageDecimal128.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            lblPageDecimal128.Location = new System.Drawing.Point(12, 16);
            lblPageDecimal128.Margin = new System.Windows.Forms.Padding(4);
            lblPageDecimal128.Name = "lblPageDecimal128";
            lblPageDecimal128.Size = new System.Drawing.Size(32, 16);
            lblPageDecimal128.TabIndex = 11;
            lblPageDecimal128.Text = "Value:";
            // 
            // txtDecimal128Text
            // 
            txtDecimal128Text.Location = new System.Drawing.Point(70, 13);
            txtDecimal128Text.Margin = new System.Windows.Forms.Padding(4);
            txtDecimal128Text.Name = "txtDecimal128Text";
            txtDecimal128Text.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            txtDecimal128Text.Properties.Appearance.Options.UseFont = true;
            txtDecimal128Text.Properties.Appearance.Options.UseTextOptions = true;
            txtDecimal128Text.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDecimal128Text.Size = new System.Drawing.Size(200, 25);
            txtDecimal128Text.TabIndex = 12;
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "*.*";
            openFileDialog1.Filter = "Todos los Archivos (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "*.*";
            saveFileDialog1.Filter = "Todos los Archivos (*.*)|*.*";
            // 
            // ValueEditor
            // 
            Controls.Add(xtraTabControlType);
            Font = new System.Drawing.Font("Tahoma", 10F);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "ValueEditor";
            Size = new System.Drawing.Size(474, 342);
            ((System.ComponentModel.ISupportInitialize)xtraTabControlType).EndInit();
            ((System.Windows.Forms.Control)xtraTabControlType).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageObjectId).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageObjectId).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtObjectIdPage.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageDocument).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageDocument).PerformLayout();
            ((System.Windows.Forms.Control)xtraTabPageString).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageString).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)mEditStringPage.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageInt64).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageInt64).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numSpinInt64.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageNumber).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageNumber).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDoublePage.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageInt32).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageInt32).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numSpinInt32.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageTimestamp).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numSpinTimestamp.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageBool).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)rdBoolPageFalse.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rdBoolPageTrue.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageDateTime).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageDateTime).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dtEditFormatted.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dteEditRaw.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageArray).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageArray).PerformLayout();
            ((System.Windows.Forms.Control)xtraTabPageBinary).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageBinary).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)rdBase64.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rdHex.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboBinarySubtypeEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMaskEditBase64.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageNull).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageNull).PerformLayout();
            ((System.Windows.Forms.Control)xtraTabPageJS).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageJS).PerformLayout();
            ((System.Windows.Forms.Control)xtraTabPageCodeWithScope).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControlLower).EndInit();
            ((System.Windows.Forms.Control)xtraTabControlLower).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageUpper).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageLower).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageSymbol).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageSymbol).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtSymbol.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageRegularExpression).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)mEditRegexPage.Properties).EndInit();
            ((System.Windows.Forms.Control)xtraTabPageMinKey).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageMinKey).PerformLayout();
            ((System.Windows.Forms.Control)xtraTabPageMaxKey).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageMaxKey).PerformLayout();
            ((System.Windows.Forms.Control)xtraTabPageUndefined).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageUndefined).PerformLayout();
            ((System.Windows.Forms.Control)xtraTabPageDecimal128).ResumeLayout(false);
            ((System.Windows.Forms.Control)xtraTabPageDecimal128).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDecimal128Text.Properties).EndInit();
            ResumeLayout(false);

    }
}
