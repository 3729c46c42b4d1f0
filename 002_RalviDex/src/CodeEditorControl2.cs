/*
 * Shows text in a FastColoredTextBox with a DevExpress context menu, regex syntax colouring,
 * clickable underlined identifiers and an optional left-margin marker. Text comes in by replacing
 * or appending it, or by binding the box to a file through OpenFile. Two flags decide when
 * colouring runs. While the control is initializing or bound to a file, only the visible range is
 * recoloured after scrolling settles. Otherwise each edited range is recoloured. ApplyTheme2 must
 * create the styles before the constructor registers them. Identifier patterns turn matches into
 * links whose clicks go to the registered listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.XtraBars;
using FastColoredTextBoxNS;

internal sealed class CodeEditorControl2 : PlaceholderPanel, IRefreshable4
{
    #region Members

    private ColorScheme theme;
    /// <summary>
    /// Starts true in the constructor. While true, TextChanged skips colouring and
    /// VisibleRangeChangedDelayed does it. Read and written through IsInitializing and
    /// SetInitializing.
    /// </summary>
    private bool identifierSelectionSuspendFlag;
    /// <summary>
    /// When true, TextChanged, VisibleRangeChangedDelayed and ApplyTheme all skip colouring.
    /// Exposed as IsBusy and SetBusy.
    /// </summary>
    private bool highlight;
    /// <summary>
    /// The last range passed to HighlightRange, so ClearHighlight can remove its style. It is null
    /// until the first call.
    /// </summary>
    private FastColoredTextBoxNS.Range tokenHighlightRange;
    private KeyPressHandler keyDownHandler;
    private ProgressCallback selectionChangedHandler;

    /// <summary>
    /// Called in the order they were added. A handler added twice runs twice per click.
    /// </summary>
    readonly List<ValueHandler> linkClickedHandlers = new List<ValueHandler>();
    /// <summary>
    /// Each pattern underlines its matches with BlueUnderlines. A non-empty list also turns on the
    /// hand cursor and click dispatch.
    /// </summary>
    readonly List<System.Text.RegularExpressions.Regex> identifierList;

    /// <summary>
    /// Null until ApplyTheme2 creates these styles.
    /// </summary>
    private TextStyle SyntaxColours;
    private TextStyle BlueUnderlines;
    private TextStyle BraceColours;
    private TextStyle BoldStrings;
    private TextStyle ValueTypes;
    private TextStyle ReplaceTypes;

    private SelectionStyle SelectCollections;

    /// <summary>
    /// Character positions of the margin marker's start and end. The value -1 in HighlightParen1
    /// turns the marker off.
    /// </summary>
    private int HighlightParen1 = -1;
    private int HighlightParen2 = -1;
    private System.Drawing.Brush parenBrush;

    /// <summary>
    /// The match is lazy, so in "a" + "b" each quoted part matches on its own, not the whole span.
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex NormalStrings = new System.Text.RegularExpressions.Regex("\"(.*?)\"", RegexOptions.Compiled);
    /// <summary>
    /// Word boundaries on both sides: in "x1" nothing matches, while "1.5" yields 1 and 5.
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex NumericalValues = new System.Text.RegularExpressions.Regex("\\b(\\d+)\\b", RegexOptions.Compiled);
    private readonly System.Text.RegularExpressions.Regex SpecialKeywords = new System.Text.RegularExpressions.Regex(@"\b(abstract |continue|for|new|switch|assert|default|goto|package|synchronized|boolean|do|if|private|this|break|double|implements|protected|throw |byte|else|import|public|throws|case|enum|instanceof|return|transient|catch|extends|int|short|try|char|final|interface|static|void|class|finally|long|strictfp|volatile|const|float|native|super|while)\b", RegexOptions.Compiled);
    /// <summary>
    /// Only a trailing boundary is required, so "refind" matches "find", but "findOne" does not.
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex CollectionQueries = new System.Text.RegularExpressions.Regex(@"(find|update|count|aggregate|insert|createIndex|deleteMany|drop|updateMany|dropIndex|runCommand |save|deleteOne|updateOne|watch|distinct)\b", RegexOptions.Multiline | RegexOptions.Compiled);

    /// <summary>
    /// Empty means no file is bound. HasFile and the Save As handler both test it.
    /// </summary>
    private string currentPath = string.Empty;
    private IContainer components;
    private FastColoredTextBox fctbBox;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem CopyHotkey;
    private BarButtonItem SelectAllHotkey;
    private BarButtonItem FindHotkey;
    private BarButtonItem GoToHotkey;
    private BarButtonItem HotkeyItem151;
    private BarButtonItem SaveFileAsItem;
    private BarButtonItem DeleteHotkey;
    private BarButtonItem HotkeyItem16;
    private BarButtonItem HotkeyItem17;
    private ImageList imageList1;
    private BarButtonItem HotkeyItem18;
    private BarButtonItem HotkeyItem19;
    protected BarManager barManager1;
    protected PopupMenu contextMenu;
    private BarButtonItem HotkeyItem20;
    private SaveFileDialog saveFileDialog1;
    #endregion

    #region Initialization

    /// <summary>
    /// Creates a new instance of the <see cref="CodeEditorControl2"/> class.
    /// </summary>
    public CodeEditorControl2()
    {
        identifierSelectionSuspendFlag = true;
        identifierList = new List<System.Text.RegularExpressions.Regex>();

        InitializeComponent();
        // Shows contextMenu when the text box is right-clicked.
        barManager1.SetPopupContextMenu(fctbBox, contextMenu);

        // Must run before the AddStyle calls below, because the styles are null until ApplyTheme2
        // creates them.
        ApplyTheme2();

        #region Syntax Highlighting Styles
        // Registering the styles gives each one a bit in the box's style mask, which IsHyperlinked
        // relies on through GetStyleIndexMask.
        fctbBox.AddStyle(SelectCollections);
        fctbBox.AddStyle(SyntaxColours);
        fctbBox.AddStyle(BlueUnderlines);
        fctbBox.AddStyle(BoldStrings);
        fctbBox.AddStyle(ValueTypes);
        fctbBox.AddStyle(BraceColours);
        fctbBox.AddStyle(ReplaceTypes);
        #endregion
        fctbBox.ImeMode = ThemedForm.IsFeatureEnabled() ? ImeMode.On : ImeMode.Off;
        fctbBox.LeftPadding = 16;
    }
    #endregion

    #region Methods

    public void AppendPlainText(string line)
    {
        // Unbinds any open file first, so appended text lives only in memory.
        CloseFile();
        fctbBox.AppendText(line);
    }

    public void AppendStyledText(string cmd)
    {
        CloseFile();
        fctbBox.AppendText(cmd, SyntaxColours);
    }

    public void SetText(string text)
    {
        CloseFile();
        // Removes the token highlight before the text it points into is replaced.
        ClearHighlight();
        fctbBox.Text = text;
    }

    public void NavigateToLine(int item)
    {
        // Resets the horizontal scroll so the start of the target line is visible after Navigate.
        fctbBox.ScrollLeft();
        fctbBox.Navigate(item);
    }

    public void NavigateToFirstLine()
    {
        fctbBox.ScrollLeft();
        fctbBox.Navigate(0);
    }

    public void NavigateToLastLine()
    {
        fctbBox.ScrollLeft();
        fctbBox.Navigate(fctbBox.Lines.Count - 1);
    }

    public void AddPopupItem(BarItem item, bool beginGroup)
    {
        // Inserting at index 0 puts each new item at the top, so later calls appear above earlier
        // ones.
        contextMenu.LinksPersistInfo.Insert(0, new LinkPersistInfo(item, beginGroup));
    }

    public BarItem CreateStatusBar()
    {
        // Builds a bottom-docked bar and makes it the manager's StatusBar. It holds a 260-pixel
        // text item, then a Spring item that takes the remaining width. Only the text item is
        // returned for callers to update.
        Bar statusBar = new Bar(barManager1)
        {
            DockStyle = BarDockStyle.Bottom
        };

        barManager1.StatusBar = statusBar;

        BarStaticItem statusText = new BarStaticItem
        {
            Width = 260,
            AutoSize = BarStaticItemSize.None
        };

        statusBar.AddItem(statusText);

        statusBar.AddItem(new BarStaticItem
        {
            AutoSize = BarStaticItemSize.Spring
        });

        return statusText;
    }

    public void FocusEditor()
    {
        // Focuses the panel first and then the inner box, so the keyboard ends up in the editor.
        if (base.CanFocus)
            base.Focus();

        if (fctbBox.CanFocus)
            fctbBox.Focus();
    }

    public void OpenFile(string path)
    {
        CloseFile();
        // The path is set before binding, so highlight events raised during loading already see
        // HasFile as true.
        currentPath = path;

        fctbBox.OpenBindingFile(path, Encoding.UTF8);
        // Clearing undo and IsChanged makes the freshly loaded content the unmodified baseline.
        fctbBox.ClearUndo();
        fctbBox.IsChanged = false;
    }

    public void CloseFile()
    {
        if (HasFile())
        {
            currentPath = string.Empty;
            fctbBox.CloseBindingFile();
        }
    }

    public void AddHighlightPattern(string pattern)
    {
        // Takes effect on the next HighlightSyntax pass. An invalid pattern throws from the Regex
        // constructor, and nothing is added.
        identifierList.Add(new System.Text.RegularExpressions.Regex(pattern, RegexOptions.Compiled));
    }

    public void HighlightRange(int start, int end)
    {
        ClearHighlight();
        // start and end are character positions. The range is styled with the selection-coloured
        // SelectCollections.
        tokenHighlightRange = fctbBox.GetRange(start, end);
        tokenHighlightRange.SetStyle(SelectCollections);
    }

    public void SetMarkedRange(int brace1, int brace2)
    {
        // Stored for fctbBox_PaintLine, and Invalidate forces the repaint. Passing -1 as brace1
        // hides the marker.
        HighlightParen1 = brace1;
        HighlightParen2 = brace2;

        fctbBox.Invalidate();
    }

    public void BeginBatchUpdate()
    {
        // Pair each call with EndBatchUpdate.
        fctbBox.BeginUpdate();
    }

    public void EndBatchUpdate()
    {
        fctbBox.EndUpdate();
    }

    public void ScrollToLeft()
    {
        fctbBox.ScrollLeft();
    }

    public void SelectRange(int start, int length)
    {
        fctbBox.SelectionStart = start;
        fctbBox.SelectionLength = length;
        fctbBox.ClearSelected();
    }

    public void ReplaceRange(int start, int length, string replace)
    {
        fctbBox.SelectionStart = start;
        fctbBox.SelectionLength = length;
        // Example: ReplaceRange(4, 3, "x") selects characters 4 to 6 and puts "x" in their place.
        fctbBox.SelectedText = replace;
    }

    /// <summary>
    /// Removes the highlight style from the highlighted range.
    /// </summary>
    public void ClearHighlight()
    {
        if (tokenHighlightRange != null)
            tokenHighlightRange.ClearStyle(SelectCollections);
    }

    /// <summary>
    /// Updates the processes within the class according
    /// to a newly selected color theme.
    /// </summary>
    public void ApplyTheme2()
    {
        ColorScheme updatedTheme;
        // Any platform kind other than Dark gets the light scheme.
        if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
            updatedTheme = new LightColorScheme();
        else
            updatedTheme = new DarkColorScheme();

        SetTheme(updatedTheme);

        Color selectionColor = ThemedForm.GetPlatformKind() == PlatformKind.Dark ? Color.FromArgb(255, 109, 109, 109) : Color.FromArgb(255, 176, 213, 252);

        // The first call creates the styles. Later calls only swap brushes on the same objects, so
        // the instances already registered with fctbBox stay valid. BlueUnderlines keeps its fixed
        // blue.
        if (SyntaxColours == null)
        {
            SyntaxColours = new TextStyle(new SolidBrush(ThemedForm.GetEmphasisColor()), null, FontStyle.Regular);
            BlueUnderlines = new TextStyle(Brushes.Blue, null, FontStyle.Underline);
            BoldStrings = new TextStyle(new SolidBrush(GetTheme().GetBaseColor()), null, FontStyle.Regular);
            ReplaceTypes = new TextStyle(new SolidBrush(GetTheme().GetTextColor()), null, FontStyle.Regular);
            ValueTypes = new TextStyle(new SolidBrush(GetTheme().GetDisabledColor()), null, FontStyle.Regular);
            BraceColours = new TextStyle(new SolidBrush(GetTheme().GetErrorColor()), null, FontStyle.Regular);
            SelectCollections = new SelectionStyle(new SolidBrush(selectionColor), null);
        }
        else
        {
            SyntaxColours.ForeBrush = new SolidBrush(ThemedForm.GetEmphasisColor());
            BoldStrings.ForeBrush = new SolidBrush(GetTheme().GetBaseColor());
            ReplaceTypes.ForeBrush = new SolidBrush(GetTheme().GetTextColor());
            ValueTypes.ForeBrush = new SolidBrush(GetTheme().GetDisabledColor());
            BraceColours.ForeBrush = new SolidBrush(GetTheme().GetErrorColor());
            SelectCollections.BackgroundBrush = new SolidBrush(selectionColor);
        }

        parenBrush = new SolidBrush(selectionColor);
    }
    internal ColorScheme GetTheme()
    {
        return theme;
    }
    private void SetTheme(ColorScheme updatedTheme)
    {
        theme = updatedTheme;
    }

    #endregion

    #region Events

    void barManager1_BeforePopup(object sender, CancelEventArgs e)
    {
        // Copy is enabled only when some text is selected.
        CopyHotkey.Enabled = fctbBox.SelectedText != string.Empty;
    }

    void barManager1_PopupMenu_SelectAll(object sender, ItemClickEventArgs e)
    {
        fctbBox.SelectAll();
    }

    void barManager1_PopupMenu_Find(object sender, ItemClickEventArgs e)
    {
        fctbBox.ShowFindDialog();
    }

    void barManager1_PopupMenu_GoTo(object sender, ItemClickEventArgs e)
    {
        fctbBox.ShowGoToDialog();
    }

    private bool IsHyperlinked(Place place)
    {
        StyleIndex style_mask = fctbBox.GetStyleIndexMask(new Style[] { BlueUnderlines });
        // The bounds check handles clicks past the end of a line, where there is no character to
        // read. Then the character's style bits are tested against BlueUnderlines.
        return (place.iChar < fctbBox.GetLineLength(place.iLine) && (fctbBox[place].style & style_mask) != 0);
    }

    private void fctbBox_MouseMove(object sender, MouseEventArgs e)
    {
        if (identifierList.Count != 0)
        {
            Place place = fctbBox.PointToPlace(e.Location);
            fctbBox.Cursor = IsHyperlinked(place) ? Cursors.Hand : Cursors.IBeam;
        }
    }

    void fctbBox_MouseDown(object sender, MouseEventArgs e)
    {
        if (identifierList.Count != 0)
        {
            Place place = fctbBox.PointToPlace(e.Location);
            if (!IsHyperlinked(place))
                return;

            // GetFragment grows the clicked position over neighbouring BlueUnderlines characters,
            // without crossing line breaks. This yields the whole underlined word, which is passed
            // to every listener.
            string identifier = fctbBox.GetRange(place, place).GetFragment(BlueUnderlines, false).Text;
            foreach (ValueHandler handler in linkClickedHandlers)
            {
                handler(this, identifier);
            }
        }
    }

    /// <summary>
    /// Occurs when the fctbBox has changed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="FastColoredTextBoxNS.TextChangedEventArgs"/> instance containing the event data.</param>
    private void fctbBox_TextChanged(object sender, FastColoredTextBoxNS.TextChangedEventArgs e)
    {
        // Per-edit colouring runs only when the control is not initializing, not busy and not
        // bound to a file.
        if (!identifierSelectionSuspendFlag && !highlight && !HasFile())
            HighlightSyntax(e.ChangedRange);
    }

    private void fctbBox_VisibleRangeChangedDelayed(object sender, EventArgs e)
    {
        if (highlight)
            return;

        // While initializing or bound to a file, only the visible range is coloured, once
        // scrolling settles.
        if (identifierSelectionSuspendFlag || HasFile())
            HighlightSyntax(fctbBox.VisibleRange);
    }

    private void HighlightSyntax(FastColoredTextBoxNS.Range range)
    {
        // SyntaxColours and SelectCollections are not cleared, so appended styled text and the
        // token highlight survive recolouring.
        range.ClearStyle(BlueUnderlines, BoldStrings, ValueTypes, BraceColours, ReplaceTypes);

        foreach (System.Text.RegularExpressions.Regex r in identifierList)
            range.SetStyle(BlueUnderlines, r);

        range.SetStyle(ReplaceTypes, SpecialKeywords);
        range.SetStyle(ValueTypes, NormalStrings);
        range.SetStyle(BraceColours, NumericalValues);
        range.SetStyle(BoldStrings, CollectionQueries);
    }

    private void fctbBox_SaveAs_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Cancelling the dialog writes nothing. OverwritePrompt is off, so an existing target is
        // truncated by FileMode.Create without asking.
        if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

        try {
            using FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
            // When a file is bound, its bytes on disk are copied in 4096-byte chunks instead of
            // the editor text. FileShare.ReadWrite lets the read open even if another handle has
            // the file open for writing.
            if (currentPath != string.Empty) {
                using FileStream read = new FileStream(currentPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] buffer = new byte[4096];
                int read_byte;
                // Read returns 0 only at end of stream, which ends the copy.
                while ((read_byte = read.Read(buffer, 0, 4096)) != 0)
                    fs.Write(buffer, 0, read_byte);
            }
            else {
                using StreamWriter write = new StreamWriter(fs, Encoding.UTF8);
                // Without a bound file, the current editor text is written as UTF-8.
                write.Write(fctbBox.Text);
            }
        }
        catch (Exception ex) {
            // Any failure in opening, reading or writing is shown in a dialog instead of
            // propagating.
            using var msg = new MessageDialog(Form.ActiveForm);
            msg.ShowError("FCTB Error saving downloaded file: " + ex.Message);
        }
    }

    private void fctbBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Forwards to every combined handler. Nothing happens when none are registered.
        keyDownHandler?.Invoke(sender, e);
    }

    public void ApplyTheme()
    {
        ApplyTheme2();
        // Recolours the whole text with the refreshed brushes unless the control is busy.
        if (!highlight)
            HighlightSyntax(fctbBox.Range);
    }

    /// <summary>
    /// Handles the PaintLine event of the fctbBox control, draws a marker in the
    /// left margin of the lines inside the marked range.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="FastColoredTextBoxNS.PaintLineEventArgs"/> instance containing the event data.</param>
    private void fctbBox_PaintLine(object sender, PaintLineEventArgs e)
    {
        if (HighlightParen1 == -1)
            return;

        Place place1 = fctbBox.PositionToPlace(HighlightParen1);
        Place place2 = fctbBox.PositionToPlace(HighlightParen2);

        bool isInRange = e.LineIndex >= place1.iLine && e.LineIndex <= place2.iLine;
        if (isInRange)
            e.Graphics.FillRectangle(parenBrush, new Rectangle(0, e.LineRect.Top, 5, e.LineRect.Height));
    }
    #endregion

    #region Properties

    public BarManager GetBarManager()
    {
        return barManager1;
    }

    public override Font Font
    {
        get
        {
            return base.Font;
        }
        set
        {
            // Both are set, so the editor follows font changes made on the panel.
            fctbBox.Font = value;
            base.Font = value;
        }
    }

    public int GetSelectionStart()
    {
        return fctbBox.SelectionStart;
    }

    public void SetSelectionStart(int item)
    {
        fctbBox.SelectionStart = item;
        // Scrolls the caret into view after moving it.
        fctbBox.DoSelectionVisible();
    }

    /// <summary>
    /// Gets if the query editor has an open connection to a file. For example, when
    /// the query editor contains content projected from a .json file.
    /// </summary>
    public bool HasFile()
    {
        return currentPath != string.Empty;
    }

    public bool IsInitializing()
    {
        return identifierSelectionSuspendFlag;
    }

    public void SetInitializing(bool value)
    {
        identifierSelectionSuspendFlag = value;
    }

    public bool IsBusy()
    {
        return highlight;
    }

    public void SetBusy(bool value)
    {
        highlight = value;
    }

    #endregion

    #region Events

    public void AddWordClickListener(ValueHandler handler)
    {
        linkClickedHandlers.Add(handler);
    }

    public void RemoveWordClickListener(ValueHandler handler)
    {
        // Removes one registration, so a handler added twice stays registered once.
        linkClickedHandlers.Remove(handler);
    }

    public void AddKeyDownHandler(KeyPressHandler handler)
    {
        // Handlers are combined into one multicast delegate, which fctbBox_KeyDown invokes.
        keyDownHandler += handler;
    }

    public void RemoveKeyDownHandler(KeyPressHandler handler)
    {
        keyDownHandler -= handler;
    }

    public void AddSelectionChangedHandler(ProgressCallback handler)
    {
        // Invoked from the SelectionChanged lambda in InitializeComponent with the new
        // SelectionStart.
        selectionChangedHandler += handler;
    }

    public void RemoveSelectionChangedHandler(ProgressCallback handler)
    {
        selectionChangedHandler -= handler;
    }
    #endregion

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
        // components owns barManager1, imageList1 and contextMenu, so disposing it releases them.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the read-only text box and wires its events to the handlers above. It registers five
    /// items with barManager1 and links them into the context menu. Find starts a new group in that
    /// menu.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeEditorControl2));
        this.fctbBox = new global::FastColoredTextBoxNS.FastColoredTextBox();
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.CopyHotkey = new DevExpress.XtraBars.BarButtonItem();
        this.SelectAllHotkey = new DevExpress.XtraBars.BarButtonItem();
        this.FindHotkey = new DevExpress.XtraBars.BarButtonItem();
        this.GoToHotkey = new DevExpress.XtraBars.BarButtonItem();
        this.SaveFileAsItem = new DevExpress.XtraBars.BarButtonItem();
        this.contextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
        this.HotkeyItem16 = new DevExpress.XtraBars.BarButtonItem();
        this.HotkeyItem17 = new DevExpress.XtraBars.BarButtonItem();
        this.HotkeyItem18 = new DevExpress.XtraBars.BarButtonItem();
        this.HotkeyItem19 = new DevExpress.XtraBars.BarButtonItem();
        this.HotkeyItem151 = new DevExpress.XtraBars.BarButtonItem();
        this.DeleteHotkey = new DevExpress.XtraBars.BarButtonItem();
        this.HotkeyItem20 = new DevExpress.XtraBars.BarButtonItem();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        ((System.ComponentModel.ISupportInitialize)(this.fctbBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).BeginInit();
        this.SuspendLayout();
        // 
        // fctbBox
        // 
        this.fctbBox.AutoCompleteBracketsList = new char[] {
    '(',
    ')',
    '{',
    '}',
    '[',
    ']',
    '\"',
    '\"',
    '\'',
    '\''};
        this.fctbBox.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;]+);";
        this.fctbBox.AutoScrollMinSize = new System.Drawing.Size(29, 19);
        this.fctbBox.BackBrush = null;
        this.fctbBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.fctbBox.CharHeight = 19;
        this.fctbBox.CharWidth = 9;
        this.fctbBox.CurrentLineColor = System.Drawing.Color.Silver;
        this.fctbBox.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.fctbBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
        this.fctbBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fctbBox.Font = new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.fctbBox.Hotkeys = resources.GetString("fctbBox.Hotkeys");
        this.fctbBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.fctbBox.IsReplaceMode = false;
        this.fctbBox.Location = new System.Drawing.Point(0, 0);
        this.fctbBox.Margin = new System.Windows.Forms.Padding(4);
        this.fctbBox.Name = "fctbBox";
        this.fctbBox.Paddings = new System.Windows.Forms.Padding(0);
        this.fctbBox.ReadOnly = true;
        this.fctbBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((byte)(0)), ((byte)(0)), ((byte)(255)));
        this.fctbBox.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("fctbBox.ServiceColors")));
        this.fctbBox.Size = new System.Drawing.Size(444, 360);
        this.fctbBox.TabIndex = 0;
        this.fctbBox.Zoom = 100;
        this.fctbBox.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.fctbBox_TextChanged);
        this.fctbBox.SelectionChanged += (object sender, EventArgs e) => { selectionChangedHandler?.Invoke(sender, fctbBox.SelectionStart); };
        this.fctbBox.VisibleRangeChangedDelayed += new System.EventHandler(this.fctbBox_VisibleRangeChangedDelayed);
        this.fctbBox.PaintLine += new System.EventHandler<FastColoredTextBoxNS.PaintLineEventArgs>(this.fctbBox_PaintLine);
        this.fctbBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fctbBox_KeyDown);
        this.fctbBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fctbBox_MouseDown);
        this.fctbBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fctbBox_MouseMove);
        // 
        // barManager1
        // 
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Images = this.imageList1;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.CopyHotkey,
        this.SelectAllHotkey,
        this.FindHotkey,
        this.GoToHotkey,
        this.SaveFileAsItem});
        this.barManager1.MaxItemId = 18;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Manager = this.barManager1;
        this.barDockControlTop.Size = new System.Drawing.Size(444, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 360);
        this.barDockControlBottom.Manager = this.barManager1;
        this.barDockControlBottom.Size = new System.Drawing.Size(444, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Manager = this.barManager1;
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 360);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(444, 0);
        this.barDockControlRight.Manager = this.barManager1;
        this.barDockControlRight.Size = new System.Drawing.Size(0, 360);
        // 
        // imageList1
        // 
        this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "ronpy-copy.png");
        this.imageList1.Images.SetKeyName(1, "vceng-file-save.png");
        // 
        // CopyHotkey
        // 
        this.CopyHotkey.Caption = "&Copy";
        this.CopyHotkey.Id = 1;
        this.CopyHotkey.ImageOptions.ImageIndex = 0;
        this.CopyHotkey.Name = "CopyHotkey";
        this.CopyHotkey.ShortcutKeyDisplayString = "Ctrl + C";
        this.CopyHotkey.ItemClick += (object sender, ItemClickEventArgs e) => fctbBox.Copy();
        // 
        // SelectAllHotkey
        // 
        this.SelectAllHotkey.Caption = "Select &All";
        this.SelectAllHotkey.Id = 5;
        this.SelectAllHotkey.Name = "SelectAllHotkey";
        this.SelectAllHotkey.ShortcutKeyDisplayString = "Ctrl + F5";
        this.SelectAllHotkey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager1_PopupMenu_SelectAll);
        // 
        // FindHotkey
        // 
        this.FindHotkey.Caption = "F&ind...";
        this.FindHotkey.Id = 13;
        this.FindHotkey.Name = "FindHotkey";
        this.FindHotkey.ShortcutKeyDisplayString = "Ctrl + F";
        this.FindHotkey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager1_PopupMenu_Find);
        // 
        // GoToHotkey
        // 
        this.GoToHotkey.Caption = "&Go to...";
        this.GoToHotkey.Id = 14;
        this.GoToHotkey.Name = "GoToHotkey";
        this.GoToHotkey.ShortcutKeyDisplayString = "Ctrl + G";
        this.GoToHotkey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager1_PopupMenu_GoTo);
        // 
        // SaveFileAsItem
        // 
        this.SaveFileAsItem.Caption = "Save As File...";
        this.SaveFileAsItem.Id = 17;
        this.SaveFileAsItem.ImageOptions.ImageIndex = 1;
        this.SaveFileAsItem.Name = "SaveFileAsItem";
        this.SaveFileAsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fctbBox_SaveAs_ItemClick);
        // 
        // contextMenu
        // 
        this.contextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.CopyHotkey),
        new DevExpress.XtraBars.LinkPersistInfo(this.SelectAllHotkey),
        new DevExpress.XtraBars.LinkPersistInfo(this.SaveFileAsItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.FindHotkey, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.GoToHotkey)});
        this.contextMenu.Manager = this.barManager1;
        this.contextMenu.Name = "pmEditor";
        this.contextMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.barManager1_BeforePopup);
        // 
        // HotkeyItem16
        // 
        this.HotkeyItem16.Caption = "Cu&t";
        this.HotkeyItem16.Id = 0;
        this.HotkeyItem16.Name = "HotkeyItem16";
        // 
        // HotkeyItem17
        // 
        this.HotkeyItem17.Caption = "&Copy";
        this.HotkeyItem17.Id = 1;
        this.HotkeyItem17.Name = "HotkeyItem17";
        // 
        // HotkeyItem18
        // 
        this.HotkeyItem18.Caption = "&Copy";
        this.HotkeyItem18.Id = 1;
        this.HotkeyItem18.Name = "HotkeyItem18";
        // 
        // HotkeyItem19
        // 
        this.HotkeyItem19.Caption = "&Copy";
        this.HotkeyItem19.Id = 1;
        this.HotkeyItem19.Name = "HotkeyItem19";
        // 
        // HotkeyItem151
        // 
        this.HotkeyItem151.Caption = "&Copy";
        this.HotkeyItem151.Id = 1;
        this.HotkeyItem151.Name = "HotkeyItem151";
        // 
        // DeleteHotkey
        // 
        this.DeleteHotkey.Caption = "Select &All";
        this.DeleteHotkey.Id = 5;
        this.DeleteHotkey.Name = "DeleteHotkey";
        // 
        // HotkeyItem20
        // 
        this.HotkeyItem20.Caption = "Sele&ct All";
        this.HotkeyItem20.Id = 4;
        this.HotkeyItem20.Name = "HotkeyItem20";
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.DefaultExt = "txt";
        this.saveFileDialog1.FileName = "Sample";
        this.saveFileDialog1.Filter = "Text file (*.txt)|*.txt|Json file (*.json)|*.json|All files (*.*)|*.*";
        this.saveFileDialog1.OverwritePrompt = false;
        // 
        // CodeEditorControl2
        // 
        this.Controls.Add(this.fctbBox);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "QueryEditor";
        this.Size = new System.Drawing.Size(444, 360);
        ((System.ComponentModel.ISupportInitialize)(this.fctbBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
