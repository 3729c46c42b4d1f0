/*
 * Edits one BSON value of any supported kind in a user control that has one tab page per kind.
 * Callers set CurrentValueKind, pass a CLR object of the matching shape to SetValue, and read the
 * result back with GetValue; both methods switch on the current kind, so the kind must be set
 * first. Clicking a tab changes the kind through tcValue_SelectedPageChanged, while
 * SelectValueKind raises selectingPage so that its own page changes don't run that handler again.
 * Binary data is shown either as hex or as Base64, and updatingBinaryView keeps the view radios'
 * handler quiet while ShowBinaryData swaps them. Date text and JSON output go through a
 * BsonConverter that is rebuilt on first use after DateTimeRepresentation changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTab;
using MongoDB.Bson;

/// <summary>
/// Stateful editor: the selected tab page and currentValueKind are kept in step, and each editor's
/// content persists when the user switches kinds.
/// </summary>
public class ElementEditorControl : UserControl
{
    /// <summary>
    /// True only while ShowBinaryData sets the two view radios, so edBinaryView_EditValueChanging
    /// ignores changes the code makes itself.
    /// </summary>
    private bool updatingBinaryView;
    /// <summary>
    /// True only inside SelectValueKind, so tcValue_SelectedPageChanged ignores the page change
    /// that method makes.
    /// </summary>
    private bool selectingPage;
    /// <summary>
    /// Backing field for CurrentValueKind; it is written only by SelectValueKind and decides which
    /// editor SetValue and GetValue use.
    /// </summary>
    private BsonDataType currentValueKind;
    /// <summary>
    /// Chooses between the raw long editor and the formatted date text editor; SetValue sets it
    /// from the runtime type of a DateTime value, and it then persists for later clears and reads.
    /// </summary>
    private bool dateTimeAsLong;
    /// <summary>
    /// Byte buffer behind the hex box; it is replaced each time ShowBinaryData shows the hex view,
    /// and GetValue reads its bytes.
    /// </summary>
    private Be.Windows.Forms.DynamicByteProvider binaryBuffer;
    /// <summary>
    /// Set to null by the DateTimeRepresentation setter; read it only through ValueConverter, which
    /// rebuilds it when null.
    /// </summary>
    private BsonConverter converter;
    private DateTimeFormat dateTimeRepresentation;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// One page per BSON kind; the page-to-kind mapping is in SelectValueKind and in
    /// tcValue_SelectedPageChanged, so a new kind needs a page in both.
    /// </summary>
    private XtraTabControl tcValue;
    private XtraTabPage tpDouble;
    private LabelControl labelControl6;
    private SpinEdit edDouble;
    private XtraTabPage tpString;
    private MemoEdit edString;
    private XtraTabPage tpArray;
    private XtraTabPage tpBinary;
    private Be.Windows.Forms.HexBox edBinary;
    private XtraTabPage tpBoolean;
    private CheckEdit edBoolFalse;
    private CheckEdit edBoolTrue;
    private XtraTabPage tpDateTime;
    private LabelControl labelControl8;
    private TextEdit edDateTimeLong;
    private XtraTabPage tpRegularExpression;
    private XtraTabPage tpJavaScript;
    private XtraTabPage tpJavaScriptWithScope;
    private XtraTabPage tpInt32;
    private LabelControl laValue;
    private SpinEdit edInt32;
    private XtraTabPage tpInt64;
    private LabelControl labelControl1;
    private SpinEdit edInt64;
    private XtraTabPage tpTimestamp;
    private LabelControl labelControl2;
    private SpinEdit edTimestamp;
    private XtraTabPage tpObjectId;
    private LabelControl labelControl3;
    private TextEdit edObjectId;
    private XtraTabPage tpMinKey;
    private XtraTabPage tpMaxKey;
    private XtraTabPage tpNull;
    private XtraTabPage tpSymbol;
    private MemoEdit edSymbol;
    private XtraTabPage tpDocument;
    private SimpleButton bGenerateId;
    private MemoEdit edRegularExpression;
    private LabelControl labelControl5;
    private LabelControl labelControl7;
    private LabelControl labelControl9;
    private LabelControl labelControl4;
    private LabelControl labelControl11;
    private LabelControl labelControl12;
    private ScriptEditorControl edDocumentJson;
    private SimpleButton bValidateDocumentJson;
    private LabelControl labelControl15;
    private LabelControl labelControl14;
    private LabelControl labelControl13;
    private LabelControl labelControl16;
    private SimpleButton edValidateArrayJson;
    private ScriptEditorControl edArrayValues;
    private TextEdit edDateTime;
    private LabelControl laDateTimeHint;
    private XtraTabControl tcJavaScriptWithScope;
    private XtraTabPage tpJavaScriptScope;
    private XtraTabPage tpJavaScriptCode;
    private JavaScriptEditorPanel edJavaScriptWithScopeScope;
    private JavaScriptEditorPanel edJavaScriptWithScopeCode;
    private JavaScriptEditorPanel edJavaScript;
    private ComboBoxEdit edBinaryType;
    private LabelControl laBinaryType;
    /// <summary>
    /// Together with edBinaryView, this forms a radio pair whose checked state always mirrors which
    /// binary editor is visible.
    /// </summary>
    private CheckEdit edBinaryBase64View;
    private CheckEdit edBinaryView;
    private MemoEdit edBinaryBase64;
    private SimpleButton bBinarySaveToFile;
    private SimpleButton bBinaryLoadFile;
    private OpenFileDialog openFileDialog;
    private SaveFileDialog saveFileDialog;
    private SimpleButton bBinaryGenerateUUID;
    private XtraTabPage tpUndefined;
    private LabelControl labelControl10;
    private XtraTabPage tpDecimal128;
    private TextEdit edDecimal128;
    private LabelControl laDecimal128;

    /// <summary>
    /// InitializeComponent must run first because every editor field is null until then.
    /// </summary>
    public ElementEditorControl()
    {
        InitializeComponent();

        converter = new BsonConverter();

        dateTimeAsLong = false;
        dateTimeRepresentation = DateTimeFormat.Default;

        // With dateTimeAsLong false, the formatted date editor and its format hint are shown and
        // the long editor is hidden.
        edDateTimeLong.Visible = dateTimeAsLong;
        edDateTime.Visible = !dateTimeAsLong;
        laDateTimeHint.Visible = !dateTimeAsLong;

        // The subtype list is filled before ResetToEmptyString, so SelectedIndex 0 in
        // ClearAllEditors picks the first subtype name.
        foreach (string subTypeName in BsonTypeNames.BinarySubTypeNames())
        {
            edBinaryType.Properties.Items.Add(subTypeName);
        }

        ResetToEmptyString();
    }

    /// <summary>
    /// Calls SelectValueKind again only to get the current kind's editor; the page is reselected
    /// while the page-change handler is muted. Boolean and the value-less kinds return null, so no
    /// focus moves.
    /// </summary>
    public void FocusCurrentEditor()
    {
        FocusControl(SelectValueKind(currentValueKind));
    }

    /// <summary>
    /// The kind is set before the clear, but the clear resets every page, not only the String page.
    /// </summary>
    public void ResetToEmptyString()
    {
        CurrentValueKind = BsonDataType.String;
        ClearAllEditors();
    }

    /// <summary>
    /// Resets every editor regardless of the current kind. ObjectId gets a freshly generated id
    /// instead of an empty one, Boolean is set to false, and the date editor is reset in whichever
    /// mode dateTimeAsLong currently selects.
    /// </summary>
    public void ClearAllEditors()
    {
        edDouble.Value = decimal.Zero;
        edString.Text = string.Empty;
        edObjectId.Text = ObjectId.GenerateNewId().ToString();
        edBoolTrue.Checked = false;
        edBoolFalse.Checked = true;

        if (dateTimeAsLong)
        {
            edDateTimeLong.Text = "0";
        }
        else
        {
            edDateTime.Text = ValueConverter.FormatDateTime(DateTime.Now);
        }

        tcJavaScriptWithScope.SelectedTabPage = tpJavaScriptCode;
        edJavaScript.SetEditorText(string.Empty);
        edJavaScriptWithScopeCode.SetEditorText(string.Empty);
        edJavaScriptWithScopeScope.SetEditorText(string.Empty);
        edSymbol.Text = string.Empty;
        edInt32.Value = decimal.Zero;
        edTimestamp.Value = decimal.Zero;
        edInt64.Value = decimal.Zero;
        edDocumentJson.SetEditorText("{\r\n\r\n}");
        edArrayValues.SetEditorText("[ ]");
        edDecimal128.Text = "0";
        edBinaryType.SelectedIndex = 0;
        // Binary is reset to zero bytes in the view already chosen, so the user's hex or Base64
        // choice survives the clear.
        ShowBinaryData(IsBinaryView, new BsonBinaryData(new byte[0]));
    }

    /// <summary>
    /// Casts value to the CLR shape for the current kind, so a mismatched object raises
    /// InvalidCastException. ObjectId and RegularExpression come as strings, JavaScriptWithScope as
    /// a string array of code then scope, and DateTime as either a long or a DateTime. Null,
    /// MinKey, MaxKey and Undefined ignore value; an unknown kind throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void SetValue(object value)
    {
        BsonDataType kind = CurrentValueKind;

        switch (kind)
        {
            case BsonDataType.Double:
                edDouble.Value = Convert.ToDecimal((double)value);
                break;

            case BsonDataType.Decimal128:
                // The static BsonConverter methods do not depend on DateTimeRepresentation, unlike
                // the ValueConverter calls.
                edDecimal128.Text = BsonConverter.FormatDecimal128((Decimal128)value);
                break;

            case BsonDataType.String:
                edString.Text = (string)value;
                break;

            case BsonDataType.Document:
                edDocumentJson.SetEditorText(ValueConverter.ToJson((BsonDocument)value));
                break;

            case BsonDataType.Array:
                edArrayValues.SetEditorText(ValueConverter.FormatValue((BsonArray)value));
                break;

            case BsonDataType.Binary:
                BsonBinaryData binaryData = (BsonBinaryData)value;
                // The subtype is written as its display name into the combo; GetValue parses that
                // name back.
                edBinaryType.Text = BsonTypeNames.GetBinarySubTypeName(binaryData.SubType);
                ShowBinaryData(IsBinaryView, binaryData);
                break;

            case BsonDataType.ObjectId:
                edObjectId.Text = (string)value;
                break;

            case BsonDataType.Boolean:
                edBoolTrue.Checked = (bool)value;
                // Both radios are set explicitly so the pair agrees even when value is false.
                edBoolFalse.Checked = !edBoolTrue.Checked;
                break;

            case BsonDataType.DateTime:

                // The value's runtime type switches the editor mode: a long such as 1449116423000
                // shows the raw number, and a DateTime shows formatted text.
                dateTimeAsLong = value is long;
                edDateTimeLong.Visible = dateTimeAsLong;
                edDateTime.Visible = !dateTimeAsLong;
                laDateTimeHint.Visible = !dateTimeAsLong;

                if (dateTimeAsLong)
                {
                    edDateTimeLong.Text = BsonConverter.FormatInt64((long)value);
                }
                else
                {
                    edDateTime.Text = ValueConverter.FormatDateTime((DateTime)value);
                }
                break;

            case BsonDataType.RegularExpression:
                edRegularExpression.Text = (string)value;
                break;

            case BsonDataType.JavaScript:
                edJavaScript.SetEditorText((string)value);
                break;

            case BsonDataType.Symbol:
                edSymbol.Text = (string)value;
                break;

            case BsonDataType.JavaScriptWithScope:
                edJavaScriptWithScopeCode.SetEditorText(((string[])value)[0]);
                edJavaScriptWithScopeScope.SetEditorText(((string[])value)[1]);
                break;

            case BsonDataType.Int32:
                edInt32.Value = (int)value;
                break;

            case BsonDataType.Timestamp:
                edTimestamp.Value = (long)value;
                break;

            case BsonDataType.Int64:
                edInt64.Value = (long)value;
                break;

            case BsonDataType.Null:
            case BsonDataType.MinKey:
            case BsonDataType.MaxKey:
            case BsonDataType.Undefined:
                break;

            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Builds the value from the editor of the current kind, in the same shapes SetValue accepts.
    /// Parse calls for Decimal128, Document, Array, DateTime and Base64 text can throw on bad
    /// input, and callers such as the binary handlers catch this. Null, MinKey and MaxKey return
    /// null, while Undefined returns BsonUndefined.Value, so a null result alone does not identify
    /// the kind.
    /// </summary>
    public object GetValue()
    {
        BsonDataType kind = CurrentValueKind;

        switch (kind)
        {
            case BsonDataType.Double:
                return Convert.ToDouble(edDouble.Value);

            case BsonDataType.Decimal128:
                return BsonConverter.ParseDecimal128(edDecimal128.Text);

            case BsonDataType.String:
                return edString.Text;

            case BsonDataType.Document:
                return BsonConverter.ParseLenientDocument(edDocumentJson.GetEditorText());

            case BsonDataType.Array:
                return BsonConverter.ParseArray(edArrayValues.GetEditorText());

            case BsonDataType.Binary:

                BsonBinarySubType subType = BsonTypeNames.ParseBinarySubType(edBinaryType.Text);

                if (IsBinaryView)
                {
                    // Commits pending hex edits into the provider before its bytes are copied.
                    binaryBuffer.ApplyChanges();

                    return new BsonBinaryData(binaryBuffer.Bytes.ToArray(), subType);
                }
                else
                {
                    // Invalid Base64 text throws FormatException here.
                    return new BsonBinaryData(Convert.FromBase64String(edBinaryBase64.Text), subType);
                }

            case BsonDataType.ObjectId:
                return edObjectId.Text;

            case BsonDataType.Boolean:
                return edBoolTrue.Checked;

            case BsonDataType.DateTime:
                if (!dateTimeAsLong)
                {
                    return BsonConverter.ParseDateTime(edDateTime.Text);
                }
                else
                {
                    return BsonConverter.ParseInt64(edDateTimeLong.Text);
                }

            case BsonDataType.RegularExpression:
                return edRegularExpression.Text;

            case BsonDataType.JavaScript:
                return edJavaScript.GetEditorText();

            case BsonDataType.Symbol:
                return edSymbol.Text;

            case BsonDataType.JavaScriptWithScope:
                return new string[] { edJavaScriptWithScopeCode.GetEditorText(), edJavaScriptWithScopeScope.GetEditorText() };

            case BsonDataType.Int32:
                // The spin editors hold decimals; Convert.ToInt32 and Convert.ToInt64 throw
                // OverflowException if the value is outside the target range.
                return Convert.ToInt32(edInt32.Value);

            case BsonDataType.Timestamp:
                return Convert.ToInt64(edTimestamp.Value);

            case BsonDataType.Int64:
                return Convert.ToInt64(edInt64.Value);

            case BsonDataType.Null:
            case BsonDataType.MinKey:
            case BsonDataType.MaxKey:
                return null;

            case BsonDataType.Undefined:
                return BsonUndefined.Value;

            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Null-tolerant, so callers can pass the editor result for kinds that have no editor.
    /// Selecting all text lets the user overwrite the value immediately.
    /// </summary>
    private static void FocusControl(Control control)
    {
        if (control != null)
        {
            control.Focus();
            if (control is BaseEdit)
            {
                ((BaseEdit)control).SelectAll();
            }
        }
    }

    /// <summary>
    /// Only the free-text, script and binary editors take the font; the numeric, ObjectId, date and
    /// Decimal128 fields keep their designer fonts.
    /// </summary>
    public void ApplyEditorFont(Font font)
    {
        edDocumentJson.GetEditor().Font = font;
        edString.Font = font;
        edRegularExpression.Font = font;
        edSymbol.Font = font;
        edBinary.Font = font;
        edBinaryBase64.Font = font;
        edArrayValues.GetEditor().Font = font;
        edJavaScript.GetEditor().Font = font;
        edJavaScriptWithScopeCode.GetEditor().Font = font;
        edJavaScriptWithScopeScope.GetEditor().Font = font;
    }

    private void bGenerateId_Click(object sender, EventArgs e)
    {
        edObjectId.Text = ObjectId.GenerateNewId().ToString();
    }

    /// <summary>
    /// Records the kind, shows its page and returns the control that should take focus, or null for
    /// Boolean and the value-less kinds. selectingPage is set in a try/finally, so it is cleared
    /// even if the switch throws.
    /// </summary>
    private Control SelectValueKind(BsonDataType kind)
    {
        selectingPage = true;

        try
        {
            currentValueKind = kind;

            switch (kind)
            {
                case BsonDataType.Double:
                    tcValue.SelectedTabPage = tpDouble;
                    return edDouble;

                case BsonDataType.Decimal128:
                    tcValue.SelectedTabPage = tpDecimal128;
                    return edDecimal128;

                case BsonDataType.String:
                    tcValue.SelectedTabPage = tpString;
                    return edString;

                case BsonDataType.Document:
                    tcValue.SelectedTabPage = tpDocument;
                    return edDocumentJson;

                case BsonDataType.Array:
                    tcValue.SelectedTabPage = tpArray;
                    return edArrayValues;

                case BsonDataType.Binary:
                    tcValue.SelectedTabPage = tpBinary;
                    return edBinary;

                case BsonDataType.ObjectId:
                    tcValue.SelectedTabPage = tpObjectId;
                    return edObjectId;

                case BsonDataType.Boolean:
                    tcValue.SelectedTabPage = tpBoolean;
                    return null;

                case BsonDataType.DateTime:
                    tcValue.SelectedTabPage = tpDateTime;
                    // The editor returned for DateTime depends on the current mode, matching the
                    // editor that is visible.
                    return dateTimeAsLong ? edDateTimeLong : edDateTime;

                case BsonDataType.RegularExpression:
                    tcValue.SelectedTabPage = tpRegularExpression;
                    return edRegularExpression;

                case BsonDataType.JavaScript:
                    tcValue.SelectedTabPage = tpJavaScript;
                    return edJavaScript;

                case BsonDataType.Symbol:
                    tcValue.SelectedTabPage = tpSymbol;
                    return edSymbol;

                case BsonDataType.JavaScriptWithScope:
                    tcValue.SelectedTabPage = tpJavaScriptWithScope;
                    return edJavaScriptWithScopeCode;

                case BsonDataType.Int32:
                    tcValue.SelectedTabPage = tpInt32;
                    return edInt32;

                case BsonDataType.Timestamp:
                    tcValue.SelectedTabPage = tpTimestamp;
                    return edTimestamp;

                case BsonDataType.Int64:
                    tcValue.SelectedTabPage = tpInt64;
                    return edInt64;

                case BsonDataType.Null:
                    tcValue.SelectedTabPage = tpNull;
                    return null;

                case BsonDataType.MinKey:
                    tcValue.SelectedTabPage = tpMinKey;
                    return null;

                case BsonDataType.MaxKey:
                    tcValue.SelectedTabPage = tpMaxKey;
                    return null;

                case BsonDataType.Undefined:
                    tcValue.SelectedTabPage = tpUndefined;
                    return null;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        finally
        {
            selectingPage = false;
        }
    }

    /// <summary>
    /// Shows data in the requested view and sets both radios to match. The flag stops the radio
    /// handler from treating these assignments as user clicks, which would otherwise read GetValue
    /// and call this method again. The hex view gets a new provider, so earlier buffer edits are
    /// dropped. The subtype combo is left untouched.
    /// </summary>
    private void ShowBinaryData(bool binaryView, BsonBinaryData data)
    {
        updatingBinaryView = true;

        try
        {
            edBinary.Visible = binaryView;
            edBinaryView.Checked = binaryView;

            edBinaryBase64.Visible = !binaryView;
            edBinaryBase64View.Checked = !binaryView;

            if (binaryView)
            {
                binaryBuffer = new Be.Windows.Forms.DynamicByteProvider(data.Bytes);
                edBinary.ByteProvider = binaryBuffer;
            }
            else
            {
                edBinaryBase64.Text = Convert.ToBase64String(data.Bytes);
            }
        }
        finally
        {
            updatingBinaryView = false;
        }
    }

    /// <summary>
    /// Handles a tab chosen by the user: it maps the page to its kind and applies it through
    /// SelectValueKind. Without the selectingPage check, every programmatic page change would come
    /// back through here. A page not in the chain throws ArgumentOutOfRangeException.
    /// </summary>
    private void tcValue_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
        if (selectingPage)
        {
            return;
        }

        BsonDataType kind;

        if (tcValue.SelectedTabPage == tpDouble)
        {
            kind = BsonDataType.Double;
        }
        else if (tcValue.SelectedTabPage == tpDecimal128)
        {
            kind = BsonDataType.Decimal128;
        }
        else if (tcValue.SelectedTabPage == tpString)
        {
            kind = BsonDataType.String;
        }
        else if (tcValue.SelectedTabPage == tpDocument)
        {
            kind = BsonDataType.Document;
        }
        else if (tcValue.SelectedTabPage == tpArray)
        {
            kind = BsonDataType.Array;
        }
        else if (tcValue.SelectedTabPage == tpBinary)
        {
            kind = BsonDataType.Binary;
        }
        else if (tcValue.SelectedTabPage == tpObjectId)
        {
            kind = BsonDataType.ObjectId;
        }
        else if (tcValue.SelectedTabPage == tpBoolean)
        {
            kind = BsonDataType.Boolean;
        }
        else if (tcValue.SelectedTabPage == tpDateTime)
        {
            kind = BsonDataType.DateTime;
        }
        else if (tcValue.SelectedTabPage == tpRegularExpression)
        {
            kind = BsonDataType.RegularExpression;
        }
        else if (tcValue.SelectedTabPage == tpJavaScript)
        {
            kind = BsonDataType.JavaScript;
        }
        else if (tcValue.SelectedTabPage == tpJavaScriptWithScope)
        {
            kind = BsonDataType.JavaScriptWithScope;
        }
        else if (tcValue.SelectedTabPage == tpSymbol)
        {
            kind = BsonDataType.Symbol;
        }
        else if (tcValue.SelectedTabPage == tpInt32)
        {
            kind = BsonDataType.Int32;
        }
        else if (tcValue.SelectedTabPage == tpTimestamp)
        {
            kind = BsonDataType.Timestamp;
        }
        else if (tcValue.SelectedTabPage == tpInt64)
        {
            kind = BsonDataType.Int64;
        }
        else if (tcValue.SelectedTabPage == tpNull)
        {
            kind = BsonDataType.Null;
        }
        else if (tcValue.SelectedTabPage == tpMinKey)
        {
            kind = BsonDataType.MinKey;
        }
        else if (tcValue.SelectedTabPage == tpMaxKey)
        {
            kind = BsonDataType.MaxKey;
        }
        else if (tcValue.SelectedTabPage == tpUndefined)
        {
            kind = BsonDataType.Undefined;
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }

        // SelectValueKind sets the same page again; this is harmless because selectingPage now
        // mutes the nested event.
        Control editor = SelectValueKind(kind);

        if (editor != null)
        {
            FocusControl(editor);
        }
    }

    /// <summary>
    /// Parses only to check the text; the result is discarded. A success message or the parse error
    /// message is shown to the user.
    /// </summary>
    private void bValidateDocumentJson_Click(object sender, EventArgs e)
    {
        try
        {
            BsonConverter.ParseLenientDocument(edDocumentJson.GetEditorText());

            new SimpleInformationDialog().ShowMessage("JSON is valid.", "OK", "Information");
        }
        catch (Exception ex)
        {
            new ErrorDialogService().LogMessage(ex.Message);
        }
    }

    private void edValidateArrayJson_Click(object sender, EventArgs e)
    {
        try
        {
            BsonConverter.ParseArray(edArrayValues.GetEditorText());

            new SimpleInformationDialog().ShowMessage("JSON is valid.", "OK", "Information");
        }
        catch (Exception ex)
        {
            new ErrorDialogService().LogMessage(ex.Message);
        }
    }

    /// <summary>
    /// Shared by both view radios and runs before the checked state changes, so GetValue still
    /// reads the bytes from the view that is being left. For example, clicking "Base64 view" gives
    /// NewValue true, so binaryView is false and the hex bytes are re-shown as Base64. If the
    /// Base64 text cannot be decoded, the error is reported and e.Cancel keeps the old view.
    /// </summary>
    private void edBinaryView_EditValueChanging(object sender, ChangingEventArgs e)
    {
        if (updatingBinaryView)
        {
            return;
        }

        try
        {
            // The cast relies on the current kind being Binary, which holds while these radios are
            // reachable on the Binary page.
            BsonBinaryData data = (BsonBinaryData)GetValue();
            bool binaryView = sender == edBinaryView ? (bool)e.NewValue : !(bool)e.NewValue;

            ShowBinaryData(binaryView, data);
        }
        catch (Exception ex)
        {
            new ErrorDialogService().LogMessage(ex.Message);

            e.Cancel = true;
        }
    }

    private void bBinaryLoadFile_Click(object sender, EventArgs e)
    {
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        try
        {
            byte[] bytes = File.ReadAllBytes(openFileDialog.FileName);

            // The loaded bytes replace the buffer in the current view; the subtype combo keeps its
            // selection.
            ShowBinaryData(IsBinaryView, bytes);
        }
        catch (Exception ex)
        {
            new ErrorDialogService().LogMessage(ex.Message);
        }
    }

    /// <summary>
    /// Saves the bytes from whichever view is active, so unsaved hex edits are included and invalid
    /// Base64 is reported instead of written.
    /// </summary>
    private void bBinarySaveToFile_Click(object sender, EventArgs e)
    {
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        try
        {
            BsonBinaryData data = (BsonBinaryData)GetValue();

            File.WriteAllBytes(saveFileDialog.FileName, data.Bytes);
        }
        catch (Exception ex)
        {
            new ErrorDialogService().LogMessage(ex.Message);
        }
    }

    /// <summary>
    /// Guid.ToByteArray yields 16 bytes in .NET's own field byte order, which are shown in the
    /// current view; the subtype combo is not changed.
    /// </summary>
    private void bBinaryGenerateUUID_Click(object sender, EventArgs e)
    {
        Guid uuid = Guid.NewGuid();
        byte[] bytes = uuid.ToByteArray();

        ShowBinaryData(IsBinaryView, new BsonBinaryData(bytes));
    }

    /// <summary>
    /// Clearing converter makes ValueConverter build a new instance with this format on next use;
    /// text already shown in the editors is not reformatted.
    /// </summary>
    public DateTimeFormat DateTimeRepresentation
    {
        get
        {
            return dateTimeRepresentation;
        }
        set
        {
            dateTimeRepresentation = value;
            converter = null;
        }
    }

    /// <summary>
    /// Setting the kind moves to its page without focusing or clearing anything; SetValue must
    /// follow to load a value.
    /// </summary>
    public BsonDataType CurrentValueKind
    {
        get
        {
            return currentValueKind;
        }
        set
        {
            SelectValueKind(value);
        }
    }

    /// <summary>
    /// When disabled while the Decimal128 page is shown, the control moves to the String page. That
    /// assignment is not made through SelectValueKind, so the page-change handler runs and updates
    /// the kind to String.
    /// </summary>
    public bool Decimal128Enabled
    {
        get
        {
            return tpDecimal128.PageEnabled;
        }
        set
        {
            tpDecimal128.PageEnabled = value;
            laDecimal128.Enabled = edDecimal128.Enabled = value;

            if (!value && (tcValue.SelectedTabPage == tpDecimal128))
            {
                tcValue.SelectedTabPage = tpString;
            }
        }
    }

    /// <summary>
    /// The hex-view radio is the single source of truth for which binary editor GetValue reads.
    /// </summary>
    private bool IsBinaryView
    {
        get
        {
            return edBinaryView.Checked;
        }
    }

    /// <summary>
    /// Lazily recreates the converter after DateTimeRepresentation is changed. Until the setter
    /// first runs, the parameterless instance from the constructor is used.
    /// </summary>
    private BsonConverter ValueConverter
    {
        get
        {
            if (converter == null)
            {
                converter = new BsonConverter(dateTimeRepresentation);
            }

            return converter;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the page set in tab order with ObjectId first and wires the handlers. The Int32,
    /// Int64 and Timestamp spin editors accept whole numbers only. The date editor uses a regex
    /// mask matching the format shown in the hint. The Base64 editor starts hidden with the
    /// hex-view radio checked, matching IsBinaryView. The inner JavaScript tabs list Code before
    /// Scope.
    /// </summary>
    private void InitializeComponent()
    {
        tcValue = new XtraTabControl();
        tpObjectId = new XtraTabPage();
        bGenerateId = new SimpleButton();
        labelControl3 = new LabelControl();
        edObjectId = new TextEdit();
        tpDocument = new XtraTabPage();
        bValidateDocumentJson = new SimpleButton();
        labelControl12 = new LabelControl();
        edDocumentJson = new ScriptEditorControl();
        tpString = new XtraTabPage();
        labelControl5 = new LabelControl();
        edString = new MemoEdit();
        tpInt32 = new XtraTabPage();
        laValue = new LabelControl();
        edInt32 = new SpinEdit();
        tpInt64 = new XtraTabPage();
        labelControl1 = new LabelControl();
        edInt64 = new SpinEdit();
        tpDouble = new XtraTabPage();
        labelControl6 = new LabelControl();
        edDouble = new SpinEdit();
        tpBoolean = new XtraTabPage();
        edBoolFalse = new CheckEdit();
        edBoolTrue = new CheckEdit();
        tpDateTime = new XtraTabPage();
        laDateTimeHint = new LabelControl();
        edDateTime = new TextEdit();
        labelControl8 = new LabelControl();
        edDateTimeLong = new TextEdit();
        tpTimestamp = new XtraTabPage();
        labelControl2 = new LabelControl();
        edTimestamp = new SpinEdit();
        tpArray = new XtraTabPage();
        edValidateArrayJson = new SimpleButton();
        edArrayValues = new ScriptEditorControl();
        labelControl16 = new LabelControl();
        tpBinary = new XtraTabPage();
        bBinaryGenerateUUID = new SimpleButton();
        bBinarySaveToFile = new SimpleButton();
        bBinaryLoadFile = new SimpleButton();
        edBinaryBase64View = new CheckEdit();
        edBinaryView = new CheckEdit();
        edBinaryType = new ComboBoxEdit();
        laBinaryType = new LabelControl();
        labelControl7 = new LabelControl();
        edBinary = new Be.Windows.Forms.HexBox();
        edBinaryBase64 = new MemoEdit();
        tpNull = new XtraTabPage();
        labelControl15 = new LabelControl();
        tpJavaScript = new XtraTabPage();
        labelControl9 = new LabelControl();
        edJavaScript = new JavaScriptEditorPanel();
        tpJavaScriptWithScope = new XtraTabPage();
        tcJavaScriptWithScope = new XtraTabControl();
        tpJavaScriptScope = new XtraTabPage();
        edJavaScriptWithScopeScope = new JavaScriptEditorPanel();
        tpJavaScriptCode = new XtraTabPage();
        edJavaScriptWithScopeCode = new JavaScriptEditorPanel();
        tpSymbol = new XtraTabPage();
        labelControl4 = new LabelControl();
        edSymbol = new MemoEdit();
        tpRegularExpression = new XtraTabPage();
        labelControl11 = new LabelControl();
        edRegularExpression = new MemoEdit();
        tpMinKey = new XtraTabPage();
        labelControl14 = new LabelControl();
        tpMaxKey = new XtraTabPage();
        labelControl13 = new LabelControl();
        tpUndefined = new XtraTabPage();
        labelControl10 = new LabelControl();
        tpDecimal128 = new XtraTabPage();
        edDecimal128 = new TextEdit();
        laDecimal128 = new LabelControl();
        openFileDialog = new OpenFileDialog();
        saveFileDialog = new SaveFileDialog();
        ((System.ComponentModel.ISupportInitialize)tcValue).BeginInit();
        tcValue.SuspendLayout();
        tpObjectId.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edObjectId.Properties).BeginInit();
        tpDocument.SuspendLayout();
        tpString.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edString.Properties).BeginInit();
        tpInt32.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edInt32.Properties).BeginInit();
        tpInt64.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edInt64.Properties).BeginInit();
        tpDouble.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edDouble.Properties).BeginInit();
        tpBoolean.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edBoolFalse.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edBoolTrue.Properties).BeginInit();
        tpDateTime.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edDateTime.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edDateTimeLong.Properties).BeginInit();
        tpTimestamp.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edTimestamp.Properties).BeginInit();
        tpArray.SuspendLayout();
        tpBinary.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edBinaryBase64View.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edBinaryView.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edBinaryType.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edBinaryBase64.Properties).BeginInit();
        tpNull.SuspendLayout();
        tpJavaScript.SuspendLayout();
        tpJavaScriptWithScope.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)tcJavaScriptWithScope).BeginInit();
        tcJavaScriptWithScope.SuspendLayout();
        tpJavaScriptScope.SuspendLayout();
        tpJavaScriptCode.SuspendLayout();
        tpSymbol.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edSymbol.Properties).BeginInit();
        tpRegularExpression.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edRegularExpression.Properties).BeginInit();
        tpMinKey.SuspendLayout();
        tpMaxKey.SuspendLayout();
        tpUndefined.SuspendLayout();
        tpDecimal128.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edDecimal128.Properties).BeginInit();
        SuspendLayout();
        tcValue.Appearance.Font = new Font("Tahoma", 10f);
        tcValue.Appearance.Options.UseFont = true;
        tcValue.AppearancePage.Header.Font = new Font("Tahoma", 10f);
        tcValue.AppearancePage.Header.Options.UseFont = true;
        tcValue.AppearancePage.PageClient.BackColor = SystemColors.Control;
        tcValue.AppearancePage.PageClient.Options.UseBackColor = true;
        tcValue.BorderStyle = BorderStyles.NoBorder;
        tcValue.BorderStylePage = BorderStyles.NoBorder;
        tcValue.Dock = DockStyle.Fill;
        tcValue.Font = new Font("Microsoft Sans Serif", 10f);
        tcValue.HeaderButtons = TabButtons.None;
        tcValue.HeaderButtonsShowMode = TabButtonShowMode.Never;
        tcValue.Location = new Point(0, 0);
        tcValue.Margin = new Padding(0);
        tcValue.MultiLine = DevExpress.Utils.DefaultBoolean.True;
        tcValue.Name = "tcValue";
        tcValue.PaintStyleName = "WindowsXP";
        tcValue.SelectedTabPage = tpObjectId;
        tcValue.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        tcValue.Size = new Size(474, 342);
        tcValue.TabIndex = 2;
        tcValue.TabPages.AddRange(new[] { tpObjectId, tpDocument, tpString, tpInt32, tpInt64, tpDouble, tpBoolean, tpDateTime, tpTimestamp, tpArray, tpBinary, tpNull, tpJavaScript, tpJavaScriptWithScope, tpSymbol, tpRegularExpression, tpMinKey, tpMaxKey, tpUndefined, tpDecimal128 });
        tcValue.TabStop = false;
        tcValue.SelectedPageChanged += tcValue_SelectedPageChanged;
        tpObjectId.Controls.Add(bGenerateId);
        tpObjectId.Controls.Add(labelControl3);
        tpObjectId.Controls.Add(edObjectId);
        tpObjectId.Margin = new Padding(4);
        tpObjectId.Name = "tpObjectId";
        tpObjectId.Size = new Size(466, 265);
        tpObjectId.Text = "ObjectId";
        bGenerateId.Appearance.Font = new Font("Tahoma", 10f);
        bGenerateId.Appearance.Options.UseFont = true;
        bGenerateId.Image = ImageResources3.Add();
        bGenerateId.ImageIndex = 4;
        bGenerateId.Location = new Point(365, 12);
        bGenerateId.Name = "bGenerateId";
        bGenerateId.Size = new Size(25, 25);
        bGenerateId.TabIndex = 7;
        bGenerateId.ToolTip = "Generate new ID";
        bGenerateId.Click += bGenerateId_Click;
        labelControl3.Appearance.Font = new Font("Tahoma", 10f);
        labelControl3.Location = new Point(12, 16);
        labelControl3.Margin = new Padding(4);
        labelControl3.Name = "labelControl3";
        labelControl3.Size = new Size(32, 16);
        labelControl3.TabIndex = 6;
        labelControl3.Text = "Value";
        edObjectId.Location = new Point(70, 13);
        edObjectId.Margin = new Padding(0);
        edObjectId.Name = "edObjectId";
        edObjectId.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edObjectId.Properties.Appearance.Options.UseFont = true;
        edObjectId.Properties.MaxLength = 24;
        edObjectId.Size = new Size(292, 25);
        edObjectId.TabIndex = 2;
        tpDocument.Controls.Add(bValidateDocumentJson);
        tpDocument.Controls.Add(labelControl12);
        tpDocument.Controls.Add(edDocumentJson);
        tpDocument.Margin = new Padding(4);
        tpDocument.Name = "tpDocument";
        tpDocument.Size = new Size(466, 265);
        tpDocument.Text = "Document";
        bValidateDocumentJson.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        bValidateDocumentJson.Appearance.Font = new Font("Tahoma", 10f);
        bValidateDocumentJson.Appearance.Options.UseFont = true;
        bValidateDocumentJson.Location = new Point(333, 232);
        bValidateDocumentJson.Name = "bValidateDocumentJson";
        bValidateDocumentJson.Size = new Size(120, 25);
        bValidateDocumentJson.TabIndex = 11;
        bValidateDocumentJson.Text = "&Validate JSON";
        bValidateDocumentJson.Click += bValidateDocumentJson_Click;
        labelControl12.Appearance.Font = new Font("Tahoma", 10f);
        labelControl12.Location = new Point(12, 16);
        labelControl12.Margin = new Padding(4);
        labelControl12.Name = "labelControl12";
        labelControl12.Size = new Size(30, 16);
        labelControl12.TabIndex = 10;
        labelControl12.Text = "JSON";
        edDocumentJson.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edDocumentJson.SetAutocompleteEnabled(true);
        edDocumentJson.Font = new Font("Microsoft Sans Serif", 10f);
        edDocumentJson.SetAutoRefresh(false);
        edDocumentJson.Location = new Point(70, 12);
        edDocumentJson.Margin = new Padding(4);
        edDocumentJson.Name = "edDocumentJson";
        edDocumentJson.SetReadOnly(false);
        edDocumentJson.SetEditorText("");
        edDocumentJson.Size = new Size(383, 213);
        edDocumentJson.TabIndex = 1;
        tpString.Controls.Add(labelControl5);
        tpString.Controls.Add(edString);
        tpString.Margin = new Padding(4);
        tpString.Name = "tpString";
        tpString.Size = new Size(466, 265);
        tpString.Text = "String";
        labelControl5.Appearance.Font = new Font("Tahoma", 10f);
        labelControl5.Location = new Point(12, 16);
        labelControl5.Margin = new Padding(4);
        labelControl5.Name = "labelControl5";
        labelControl5.Size = new Size(32, 16);
        labelControl5.TabIndex = 9;
        labelControl5.Text = "Value";
        edString.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edString.Location = new Point(70, 12);
        edString.Margin = new Padding(4);
        edString.Name = "edString";
        edString.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edString.Properties.Appearance.Options.UseFont = true;
        edString.Size = new Size(383, 242);
        edString.TabIndex = 8;
        tpInt32.Controls.Add(laValue);
        tpInt32.Controls.Add(edInt32);
        tpInt32.Margin = new Padding(4);
        tpInt32.Name = "tpInt32";
        tpInt32.Size = new Size(466, 265);
        tpInt32.Text = "Int32";
        laValue.Appearance.Font = new Font("Tahoma", 10f);
        laValue.Location = new Point(12, 16);
        laValue.Margin = new Padding(4);
        laValue.Name = "laValue";
        laValue.Size = new Size(32, 16);
        laValue.TabIndex = 5;
        laValue.Text = "Value";
        edInt32.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        edInt32.Location = new Point(70, 12);
        edInt32.Margin = new Padding(4);
        edInt32.Name = "edInt32";
        edInt32.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edInt32.Properties.Appearance.Options.UseFont = true;
        edInt32.Properties.Buttons.AddRange(new[] { new EditorButton() });
        edInt32.Properties.IsFloatValue = false;
        edInt32.Properties.Mask.EditMask = "N00";
        edInt32.Size = new Size(200, 25);
        edInt32.TabIndex = 0;
        tpInt64.Controls.Add(labelControl1);
        tpInt64.Controls.Add(edInt64);
        tpInt64.Margin = new Padding(4);
        tpInt64.Name = "tpInt64";
        tpInt64.Size = new Size(466, 265);
        tpInt64.Text = "Int64";
        labelControl1.Appearance.Font = new Font("Tahoma", 10f);
        labelControl1.Location = new Point(12, 16);
        labelControl1.Margin = new Padding(4);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new Size(32, 16);
        labelControl1.TabIndex = 5;
        labelControl1.Text = "Value";
        edInt64.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        edInt64.Location = new Point(70, 12);
        edInt64.Margin = new Padding(4);
        edInt64.Name = "edInt64";
        edInt64.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edInt64.Properties.Appearance.Options.UseFont = true;
        edInt64.Properties.Buttons.AddRange(new[] { new EditorButton() });
        edInt64.Properties.IsFloatValue = false;
        edInt64.Properties.Mask.EditMask = "N00";
        edInt64.Size = new Size(200, 25);
        edInt64.TabIndex = 1;
        tpDouble.Controls.Add(labelControl6);
        tpDouble.Controls.Add(edDouble);
        tpDouble.Margin = new Padding(4);
        tpDouble.Name = "tpDouble";
        tpDouble.Size = new Size(466, 265);
        tpDouble.Text = "Double";
        labelControl6.Appearance.Font = new Font("Tahoma", 10f);
        labelControl6.Location = new Point(12, 16);
        labelControl6.Margin = new Padding(4);
        labelControl6.Name = "labelControl6";
        labelControl6.Size = new Size(32, 16);
        labelControl6.TabIndex = 6;
        labelControl6.Text = "Value";
        edDouble.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        edDouble.Location = new Point(70, 12);
        edDouble.Margin = new Padding(4);
        edDouble.Name = "edDouble";
        edDouble.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edDouble.Properties.Appearance.Options.UseFont = true;
        edDouble.Properties.Buttons.AddRange(new[] { new EditorButton() });
        edDouble.Size = new Size(200, 25);
        edDouble.TabIndex = 2;
        tpBoolean.Controls.Add(edBoolFalse);
        tpBoolean.Controls.Add(edBoolTrue);
        tpBoolean.Margin = new Padding(4);
        tpBoolean.Name = "tpBoolean";
        tpBoolean.Size = new Size(466, 265);
        tpBoolean.Text = "Boolean";
        edBoolFalse.Location = new Point(120, 16);
        edBoolFalse.Margin = new Padding(4);
        edBoolFalse.Name = "edBoolFalse";
        edBoolFalse.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edBoolFalse.Properties.Appearance.Options.UseFont = true;
        edBoolFalse.Properties.Caption = "False";
        edBoolFalse.Properties.CheckStyle = CheckStyles.Radio;
        edBoolFalse.Properties.RadioGroupIndex = 11;
        edBoolFalse.Size = new Size(100, 21);
        edBoolFalse.TabIndex = 1;
        edBoolFalse.TabStop = false;
        edBoolTrue.EditValue = true;
        edBoolTrue.Location = new Point(12, 16);
        edBoolTrue.Margin = new Padding(4);
        edBoolTrue.Name = "edBoolTrue";
        edBoolTrue.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edBoolTrue.Properties.Appearance.Options.UseFont = true;
        edBoolTrue.Properties.Caption = "True";
        edBoolTrue.Properties.CheckStyle = CheckStyles.Radio;
        edBoolTrue.Properties.RadioGroupIndex = 11;
        edBoolTrue.Size = new Size(100, 21);
        edBoolTrue.TabIndex = 0;
        tpDateTime.Controls.Add(laDateTimeHint);
        tpDateTime.Controls.Add(edDateTime);
        tpDateTime.Controls.Add(labelControl8);
        tpDateTime.Controls.Add(edDateTimeLong);
        tpDateTime.Margin = new Padding(4);
        tpDateTime.Name = "tpDateTime";
        tpDateTime.Size = new Size(466, 265);
        tpDateTime.Text = "DateTime";
        laDateTimeHint.Appearance.Font = new Font("Tahoma", 10f);
        laDateTimeHint.Location = new Point(12, 66);
        laDateTimeHint.Margin = new Padding(4);
        laDateTimeHint.Name = "laDateTimeHint";
        laDateTimeHint.Size = new Size(265, 128);
        laDateTimeHint.TabIndex = 11;
        laDateTimeHint.Text = "Date format: \r\n    YYYY-MM-DDTHH:mm:ss.mmm<+/-Offset>\r\nExamples:\r\n    2015-12-03T04:20:23Z\r\n    2015-12-03T04:20:23.065-06:00\r\n    2005-10-30T10:20:23+06:00\r\n\r\n \r\n";
        edDateTime.Location = new Point(82, 13);
        edDateTime.Margin = new Padding(4);
        edDateTime.Name = "edDateTime";
        edDateTime.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edDateTime.Properties.Appearance.Options.UseFont = true;
        edDateTime.Properties.Mask.EditMask = @"(\d\d\d\d)-(\d?\d)-(\d?\d)T(\d?\d):(\d?\d):(\d?\d)(\.\d\d?\d?)?(Z|(\+|-)(\d?\d):(\d?\d))?";
        edDateTime.Properties.Mask.MaskType = MaskType.RegEx;
        edDateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
        edDateTime.Size = new Size(275, 25);
        edDateTime.TabIndex = 10;
        labelControl8.Appearance.Font = new Font("Tahoma", 10f);
        labelControl8.Location = new Point(12, 16);
        labelControl8.Margin = new Padding(4);
        labelControl8.Name = "labelControl8";
        labelControl8.Size = new Size(32, 16);
        labelControl8.TabIndex = 6;
        labelControl8.Text = "Value";
        edDateTimeLong.Location = new Point(82, 13);
        edDateTimeLong.Margin = new Padding(4);
        edDateTimeLong.Name = "edDateTimeLong";
        edDateTimeLong.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edDateTimeLong.Properties.Appearance.Options.UseFont = true;
        edDateTimeLong.Size = new Size(275, 25);
        edDateTimeLong.TabIndex = 3;
        tpTimestamp.Controls.Add(labelControl2);
        tpTimestamp.Controls.Add(edTimestamp);
        tpTimestamp.Margin = new Padding(4);
        tpTimestamp.Name = "tpTimestamp";
        tpTimestamp.Size = new Size(466, 265);
        tpTimestamp.Text = "Timestamp";
        labelControl2.Appearance.Font = new Font("Tahoma", 10f);
        labelControl2.Location = new Point(12, 16);
        labelControl2.Margin = new Padding(4);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new Size(32, 16);
        labelControl2.TabIndex = 6;
        labelControl2.Text = "Value";
        edTimestamp.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        edTimestamp.Location = new Point(70, 12);
        edTimestamp.Margin = new Padding(4);
        edTimestamp.Name = "edTimestamp";
        edTimestamp.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edTimestamp.Properties.Appearance.Options.UseFont = true;
        edTimestamp.Properties.Buttons.AddRange(new[] { new EditorButton() });
        edTimestamp.Properties.IsFloatValue = false;
        edTimestamp.Properties.Mask.EditMask = "N00";
        edTimestamp.Size = new Size(200, 25);
        edTimestamp.TabIndex = 2;
        tpArray.Controls.Add(edValidateArrayJson);
        tpArray.Controls.Add(edArrayValues);
        tpArray.Controls.Add(labelControl16);
        tpArray.Margin = new Padding(4);
        tpArray.Name = "tpArray";
        tpArray.Size = new Size(466, 265);
        tpArray.Text = "Array";
        edValidateArrayJson.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        edValidateArrayJson.Appearance.Font = new Font("Tahoma", 10f);
        edValidateArrayJson.Appearance.Options.UseFont = true;
        edValidateArrayJson.Location = new Point(333, 232);
        edValidateArrayJson.Name = "edValidateArrayJson";
        edValidateArrayJson.Size = new Size(120, 25);
        edValidateArrayJson.TabIndex = 13;
        edValidateArrayJson.Text = "&Validate JSON";
        edValidateArrayJson.Click += edValidateArrayJson_Click;
        edArrayValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edArrayValues.SetAutocompleteEnabled(true);
        edArrayValues.Font = new Font("Microsoft Sans Serif", 10f);
        edArrayValues.SetAutoRefresh(false);
        edArrayValues.Location = new Point(70, 12);
        edArrayValues.Margin = new Padding(4);
        edArrayValues.Name = "edArrayValues";
        edArrayValues.SetReadOnly(false);
        edArrayValues.SetEditorText("");
        edArrayValues.Size = new Size(383, 213);
        edArrayValues.TabIndex = 12;
        labelControl16.Appearance.Font = new Font("Tahoma", 10f);
        labelControl16.Location = new Point(13, 16);
        labelControl16.Margin = new Padding(4);
        labelControl16.Name = "labelControl16";
        labelControl16.Size = new Size(38, 16);
        labelControl16.TabIndex = 11;
        labelControl16.Text = "Values";
        tpBinary.Controls.Add(bBinaryGenerateUUID);
        tpBinary.Controls.Add(bBinarySaveToFile);
        tpBinary.Controls.Add(bBinaryLoadFile);
        tpBinary.Controls.Add(edBinaryBase64View);
        tpBinary.Controls.Add(edBinaryView);
        tpBinary.Controls.Add(edBinaryType);
        tpBinary.Controls.Add(laBinaryType);
        tpBinary.Controls.Add(labelControl7);
        tpBinary.Controls.Add(edBinary);
        tpBinary.Controls.Add(edBinaryBase64);
        tpBinary.Margin = new Padding(4);
        tpBinary.Name = "tpBinary";
        tpBinary.Size = new Size(466, 265);
        tpBinary.Text = "Binary";
        bBinaryGenerateUUID.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        bBinaryGenerateUUID.Appearance.Font = new Font("Tahoma", 10f);
        bBinaryGenerateUUID.Appearance.Options.UseFont = true;
        bBinaryGenerateUUID.Location = new Point(378, 106);
        bBinaryGenerateUUID.Name = "bBinaryGenerateUUID";
        bBinaryGenerateUUID.Size = new Size(80, 25);
        bBinaryGenerateUUID.TabIndex = 14;
        bBinaryGenerateUUID.Text = "New UUID";
        bBinaryGenerateUUID.Click += bBinaryGenerateUUID_Click;
        bBinarySaveToFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        bBinarySaveToFile.Appearance.Font = new Font("Tahoma", 10f);
        bBinarySaveToFile.Appearance.Options.UseFont = true;
        bBinarySaveToFile.Location = new Point(378, 75);
        bBinarySaveToFile.Name = "bBinarySaveToFile";
        bBinarySaveToFile.Size = new Size(80, 25);
        bBinarySaveToFile.TabIndex = 13;
        bBinarySaveToFile.Text = "Save File";
        bBinarySaveToFile.Click += bBinarySaveToFile_Click;
        bBinaryLoadFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        bBinaryLoadFile.Appearance.Font = new Font("Tahoma", 10f);
        bBinaryLoadFile.Appearance.Options.UseFont = true;
        bBinaryLoadFile.Location = new Point(378, 44);
        bBinaryLoadFile.Name = "bBinaryLoadFile";
        bBinaryLoadFile.Size = new Size(80, 25);
        bBinaryLoadFile.TabIndex = 8;
        bBinaryLoadFile.Text = "Load File";
        bBinaryLoadFile.Click += bBinaryLoadFile_Click;
        edBinaryBase64View.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        edBinaryBase64View.Location = new Point(229, 239);
        edBinaryBase64View.Name = "edBinaryBase64View";
        edBinaryBase64View.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edBinaryBase64View.Properties.Appearance.Options.UseFont = true;
        edBinaryBase64View.Properties.Caption = "Base64 view";
        edBinaryBase64View.Properties.CheckStyle = CheckStyles.Radio;
        edBinaryBase64View.Size = new Size(116, 21);
        edBinaryBase64View.TabIndex = 6;
        edBinaryBase64View.TabStop = false;
        edBinaryBase64View.EditValueChanging += edBinaryView_EditValueChanging;
        edBinaryView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        edBinaryView.EditValue = true;
        edBinaryView.Location = new Point(68, 239);
        edBinaryView.Name = "edBinaryView";
        edBinaryView.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edBinaryView.Properties.Appearance.Options.UseFont = true;
        edBinaryView.Properties.Caption = "Binary view";
        edBinaryView.Properties.CheckStyle = CheckStyles.Radio;
        edBinaryView.Size = new Size(116, 21);
        edBinaryView.TabIndex = 4;
        edBinaryView.EditValueChanging += edBinaryView_EditValueChanging;
        edBinaryType.Location = new Point(70, 12);
        edBinaryType.Name = "edBinaryType";
        edBinaryType.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edBinaryType.Properties.Appearance.Options.UseFont = true;
        edBinaryType.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10f);
        edBinaryType.Properties.AppearanceDropDown.Options.UseFont = true;
        edBinaryType.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
        edBinaryType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        edBinaryType.Size = new Size(211, 25);
        edBinaryType.TabIndex = 1;
        laBinaryType.Appearance.Font = new Font("Tahoma", 10f);
        laBinaryType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        laBinaryType.Location = new Point(12, 14);
        laBinaryType.Name = "laBinaryType";
        laBinaryType.Size = new Size(40, 20);
        laBinaryType.TabIndex = 0;
        laBinaryType.Text = "Type";
        labelControl7.Appearance.Font = new Font("Tahoma", 10f);
        labelControl7.Location = new Point(12, 44);
        labelControl7.Margin = new Padding(4);
        labelControl7.Name = "labelControl7";
        labelControl7.Size = new Size(26, 16);
        labelControl7.TabIndex = 2;
        labelControl7.Text = "Data";
        edBinary.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edBinary.Font = new Font("Courier New", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
        edBinary.LineInfoForeColor = Color.Empty;
        edBinary.Location = new Point(70, 44);
        edBinary.Margin = new Padding(4);
        edBinary.Name = "edBinary";
        edBinary.ShadowSelectionColor = Color.FromArgb(100, 60, 188, 255);
        edBinary.Size = new Size(301, 188);
        edBinary.TabIndex = 3;
        edBinaryBase64.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edBinaryBase64.Location = new Point(70, 44);
        edBinaryBase64.Margin = new Padding(4);
        edBinaryBase64.Name = "edBinaryBase64";
        edBinaryBase64.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edBinaryBase64.Properties.Appearance.Options.UseFont = true;
        edBinaryBase64.Size = new Size(301, 188);
        edBinaryBase64.TabIndex = 10;
        edBinaryBase64.Visible = false;
        tpNull.Controls.Add(labelControl15);
        tpNull.Margin = new Padding(4);
        tpNull.Name = "tpNull";
        tpNull.Size = new Size(466, 265);
        tpNull.Text = "Null";
        labelControl15.Appearance.Font = new Font("Tahoma", 10f);
        labelControl15.Location = new Point(16, 12);
        labelControl15.Margin = new Padding(4);
        labelControl15.Name = "labelControl15";
        labelControl15.Size = new Size(216, 16);
        labelControl15.TabIndex = 8;
        labelControl15.Text = "Value isn't required for this data type.";
        tpJavaScript.Controls.Add(labelControl9);
        tpJavaScript.Controls.Add(edJavaScript);
        tpJavaScript.Margin = new Padding(4);
        tpJavaScript.Name = "tpJavaScript";
        tpJavaScript.Size = new Size(466, 265);
        tpJavaScript.Text = "JavaScript";
        labelControl9.Appearance.Font = new Font("Tahoma", 10f);
        labelControl9.Location = new Point(12, 16);
        labelControl9.Margin = new Padding(4);
        labelControl9.Name = "labelControl9";
        labelControl9.Size = new Size(29, 16);
        labelControl9.TabIndex = 10;
        labelControl9.Text = "Code";
        edJavaScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edJavaScript.Font = new Font("Microsoft Sans Serif", 10f);
        edJavaScript.Location = new Point(70, 12);
        edJavaScript.Margin = new Padding(4);
        edJavaScript.Name = "edJavaScript";
        edJavaScript.SetReadOnly(false);
        edJavaScript.SetEditorText("");
        edJavaScript.Size = new Size(383, 242);
        edJavaScript.TabIndex = 11;
        tpJavaScriptWithScope.Controls.Add(tcJavaScriptWithScope);
        tpJavaScriptWithScope.Margin = new Padding(4);
        tpJavaScriptWithScope.Name = "tpJavaScriptWithScope";
        tpJavaScriptWithScope.Size = new Size(466, 265);
        tpJavaScriptWithScope.Text = "JavaScript with scope";
        tcJavaScriptWithScope.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tcJavaScriptWithScope.Appearance.Font = new Font("Tahoma", 10f);
        tcJavaScriptWithScope.Appearance.Options.UseFont = true;
        tcJavaScriptWithScope.AppearancePage.Header.Font = new Font("Tahoma", 10f);
        tcJavaScriptWithScope.AppearancePage.Header.Options.UseFont = true;
        tcJavaScriptWithScope.BorderStyle = BorderStyles.NoBorder;
        tcJavaScriptWithScope.BorderStylePage = BorderStyles.NoBorder;
        tcJavaScriptWithScope.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
        tcJavaScriptWithScope.HeaderOrientation = TabOrientation.Vertical;
        tcJavaScriptWithScope.Location = new Point(12, 12);
        tcJavaScriptWithScope.Name = "tcJavaScriptWithScope";
        tcJavaScriptWithScope.SelectedTabPage = tpJavaScriptScope;
        tcJavaScriptWithScope.Size = new Size(442, 242);
        tcJavaScriptWithScope.TabIndex = 13;
        tcJavaScriptWithScope.TabPages.AddRange(new[] { tpJavaScriptCode, tpJavaScriptScope });
        tpJavaScriptScope.Controls.Add(edJavaScriptWithScopeScope);
        tpJavaScriptScope.Name = "tpJavaScriptScope";
        tpJavaScriptScope.Size = new Size(417, 242);
        tpJavaScriptScope.Text = "Scope";
        edJavaScriptWithScopeScope.Dock = DockStyle.Fill;
        edJavaScriptWithScopeScope.Font = new Font("Microsoft Sans Serif", 10f);
        edJavaScriptWithScopeScope.Location = new Point(0, 0);
        edJavaScriptWithScopeScope.Margin = new Padding(4);
        edJavaScriptWithScopeScope.Name = "edJavaScriptWithScopeScope";
        edJavaScriptWithScopeScope.SetReadOnly(false);
        edJavaScriptWithScopeScope.SetEditorText("");
        edJavaScriptWithScopeScope.Size = new Size(417, 242);
        edJavaScriptWithScopeScope.TabIndex = 1;
        tpJavaScriptCode.Controls.Add(edJavaScriptWithScopeCode);
        tpJavaScriptCode.Name = "tpJavaScriptCode";
        tpJavaScriptCode.Size = new Size(417, 242);
        tpJavaScriptCode.Text = "Code";
        edJavaScriptWithScopeCode.Dock = DockStyle.Fill;
        edJavaScriptWithScopeCode.Font = new Font("Microsoft Sans Serif", 10f);
        edJavaScriptWithScopeCode.Location = new Point(0, 0);
        edJavaScriptWithScopeCode.Margin = new Padding(4);
        edJavaScriptWithScopeCode.Name = "edJavaScriptWithScopeCode";
        edJavaScriptWithScopeCode.SetReadOnly(false);
        edJavaScriptWithScopeCode.SetEditorText("");
        edJavaScriptWithScopeCode.Size = new Size(417, 242);
        edJavaScriptWithScopeCode.TabIndex = 0;
        tpSymbol.Controls.Add(labelControl4);
        tpSymbol.Controls.Add(edSymbol);
        tpSymbol.Margin = new Padding(4);
        tpSymbol.Name = "tpSymbol";
        tpSymbol.Size = new Size(466, 265);
        tpSymbol.Text = "Symbol";
        labelControl4.Appearance.Font = new Font("Tahoma", 10f);
        labelControl4.Location = new Point(12, 16);
        labelControl4.Margin = new Padding(4);
        labelControl4.Name = "labelControl4";
        labelControl4.Size = new Size(32, 16);
        labelControl4.TabIndex = 10;
        labelControl4.Text = "Value";
        edSymbol.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edSymbol.Location = new Point(70, 12);
        edSymbol.Margin = new Padding(4);
        edSymbol.Name = "edSymbol";
        edSymbol.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edSymbol.Properties.Appearance.Options.UseFont = true;
        edSymbol.Size = new Size(383, 242);
        edSymbol.TabIndex = 9;
        tpRegularExpression.Controls.Add(labelControl11);
        tpRegularExpression.Controls.Add(edRegularExpression);
        tpRegularExpression.Margin = new Padding(4);
        tpRegularExpression.Name = "tpRegularExpression";
        tpRegularExpression.Size = new Size(466, 265);
        tpRegularExpression.Text = "Regular expression";
        labelControl11.Appearance.Font = new Font("Tahoma", 10f);
        labelControl11.Location = new Point(12, 16);
        labelControl11.Margin = new Padding(4);
        labelControl11.Name = "labelControl11";
        labelControl11.Size = new Size(32, 16);
        labelControl11.TabIndex = 11;
        labelControl11.Text = "Value";
        edRegularExpression.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edRegularExpression.Location = new Point(70, 12);
        edRegularExpression.Margin = new Padding(4);
        edRegularExpression.Name = "edRegularExpression";
        edRegularExpression.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edRegularExpression.Properties.Appearance.Options.UseFont = true;
        edRegularExpression.Size = new Size(383, 242);
        edRegularExpression.TabIndex = 10;
        tpMinKey.Controls.Add(labelControl14);
        tpMinKey.Margin = new Padding(4);
        tpMinKey.Name = "tpMinKey";
        tpMinKey.Size = new Size(466, 265);
        tpMinKey.Text = "MinKey";
        labelControl14.Appearance.Font = new Font("Tahoma", 10f);
        labelControl14.Location = new Point(16, 12);
        labelControl14.Margin = new Padding(4);
        labelControl14.Name = "labelControl14";
        labelControl14.Size = new Size(216, 16);
        labelControl14.TabIndex = 8;
        labelControl14.Text = "Value isn't required for this data type.";
        tpMaxKey.Controls.Add(labelControl13);
        tpMaxKey.Margin = new Padding(4);
        tpMaxKey.Name = "tpMaxKey";
        tpMaxKey.Size = new Size(466, 265);
        tpMaxKey.Text = "MaxKey";
        labelControl13.Appearance.Font = new Font("Tahoma", 10f);
        labelControl13.Location = new Point(16, 12);
        labelControl13.Margin = new Padding(4);
        labelControl13.Name = "labelControl13";
        labelControl13.Size = new Size(216, 16);
        labelControl13.TabIndex = 7;
        labelControl13.Text = "Value isn't required for this data type.";
        tpUndefined.Controls.Add(labelControl10);
        tpUndefined.Name = "tpUndefined";
        tpUndefined.Size = new Size(466, 265);
        tpUndefined.Text = "Undefined";
        labelControl10.Appearance.Font = new Font("Tahoma", 10f);
        labelControl10.Location = new Point(16, 12);
        labelControl10.Margin = new Padding(4);
        labelControl10.Name = "labelControl10";
        labelControl10.Size = new Size(216, 16);
        labelControl10.TabIndex = 8;
        labelControl10.Text = "Value isn't required for this data type.";
        tpDecimal128.Controls.Add(edDecimal128);
        tpDecimal128.Controls.Add(laDecimal128);
        tpDecimal128.Name = "tpDecimal128";
        tpDecimal128.Size = new Size(466, 265);
        tpDecimal128.Text = "Decimal 128";
        edDecimal128.Location = new Point(70, 13);
        edDecimal128.Margin = new Padding(4);
        edDecimal128.Name = "edDecimal128";
        edDecimal128.Properties.Appearance.Font = new Font("Tahoma", 10f);
        edDecimal128.Properties.Appearance.Options.UseFont = true;
        edDecimal128.Properties.Appearance.Options.UseTextOptions = true;
        edDecimal128.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        edDecimal128.Size = new Size(200, 25);
        edDecimal128.TabIndex = 12;
        laDecimal128.Appearance.Font = new Font("Tahoma", 10f);
        laDecimal128.Location = new Point(12, 16);
        laDecimal128.Margin = new Padding(4);
        laDecimal128.Name = "laDecimal128";
        laDecimal128.Size = new Size(32, 16);
        laDecimal128.TabIndex = 11;
        laDecimal128.Text = "Value";
        openFileDialog.DefaultExt = "*.*";
        openFileDialog.Filter = "All Files (*.*)|*.*";
        saveFileDialog.DefaultExt = "*.*";
        saveFileDialog.Filter = "All Files (*.*)|*.*";
        AutoScaleDimensions = new SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tcValue);
        Font = new Font("Microsoft Sans Serif", 10f);
        Margin = new Padding(4);
        Name = "ElementEditorControl";
        Size = new Size(474, 342);
        ((System.ComponentModel.ISupportInitialize)tcValue).EndInit();
        tcValue.ResumeLayout(false);
        tpObjectId.ResumeLayout(false);
        tpObjectId.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edObjectId.Properties).EndInit();
        tpDocument.ResumeLayout(false);
        tpDocument.PerformLayout();
        tpString.ResumeLayout(false);
        tpString.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edString.Properties).EndInit();
        tpInt32.ResumeLayout(false);
        tpInt32.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edInt32.Properties).EndInit();
        tpInt64.ResumeLayout(false);
        tpInt64.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edInt64.Properties).EndInit();
        tpDouble.ResumeLayout(false);
        tpDouble.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edDouble.Properties).EndInit();
        tpBoolean.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)edBoolFalse.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edBoolTrue.Properties).EndInit();
        tpDateTime.ResumeLayout(false);
        tpDateTime.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edDateTime.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edDateTimeLong.Properties).EndInit();
        tpTimestamp.ResumeLayout(false);
        tpTimestamp.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edTimestamp.Properties).EndInit();
        tpArray.ResumeLayout(false);
        tpArray.PerformLayout();
        tpBinary.ResumeLayout(false);
        tpBinary.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edBinaryBase64View.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edBinaryView.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edBinaryType.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edBinaryBase64.Properties).EndInit();
        tpNull.ResumeLayout(false);
        tpNull.PerformLayout();
        tpJavaScript.ResumeLayout(false);
        tpJavaScript.PerformLayout();
        tpJavaScriptWithScope.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)tcJavaScriptWithScope).EndInit();
        tcJavaScriptWithScope.ResumeLayout(false);
        tpJavaScriptScope.ResumeLayout(false);
        tpJavaScriptCode.ResumeLayout(false);
        tpSymbol.ResumeLayout(false);
        tpSymbol.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edSymbol.Properties).EndInit();
        tpRegularExpression.ResumeLayout(false);
        tpRegularExpression.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edRegularExpression.Properties).EndInit();
        tpMinKey.ResumeLayout(false);
        tpMinKey.PerformLayout();
        tpMaxKey.ResumeLayout(false);
        tpMaxKey.PerformLayout();
        tpUndefined.ResumeLayout(false);
        tpUndefined.PerformLayout();
        tpDecimal128.ResumeLayout(false);
        tpDecimal128.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)edDecimal128.Properties).EndInit();
        ResumeLayout(false);
    }
}
