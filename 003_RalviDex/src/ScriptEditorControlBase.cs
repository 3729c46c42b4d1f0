/*
 * A WinForms user control that wraps a FastColoredTextBox editor in a DevExpress context menu
 * offering clipboard, undo/redo, search and text-transform commands. The constructor builds the
 * designer layout, creates the handler lists, hooks the editor's text change, attaches the popup
 * menu and registers a red text style for AppendColoredText. Callers register delegates: each text
 * change calls every EditorActionHandler with this control, and each selection change passes the
 * selected text to every EditorTextHandler. Before the menu opens, item states are recomputed from
 * the selection, the clipboard and the read-only flag, and then subclasses get the OnPopupOpening
 * hook. A drop inserts the text of MessageSourceHolder's pending source.
 */
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

public class ScriptEditorControlBase : UserControl
{
    /// <summary>
    /// Handlers run in registration order on every editor text change; List.Add keeps duplicates,
    /// so a handler added twice runs twice, and Remove drops only one occurrence.
    /// </summary>
    private readonly List<EditorActionHandler> editorActionHandlers;
    private readonly List<EditorTextHandler> textChangedHandlers;
    /// <summary>
    /// Built once and registered with the editor in the constructor, because the editor can only
    /// apply a style it has had added.
    /// </summary>
    private readonly TextStyle coloredTextStyle;
    private IContainer components;
    private FastColoredTextBox textBox;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem bbCut;
    private BarButtonItem bbCopy;
    private BarButtonItem bbPaste;
    private BarButtonItem bbUndo;
    private BarButtonItem bbRedo;
    private BarButtonItem bbSelectAll;
    private BarButtonItem bbiCut;
    private BarButtonItem bCopy;
    private BarButtonItem bbiCopy;
    private BarButtonItem buttonCopy;
    private BarButtonItem barButtonItemCopy;
    private BarButtonItem barButtonItem6;
    private BarButtonItem barButtonItem5;
    private ImageList menuImageList;
    private BarSubItem bsiAdvanced;
    private BarButtonItem bbMakeUppercase;
    private BarButtonItem bbMakeLowercase;
    private BarButtonItem bbCommentSelection;
    private BarButtonItem bbIncreaseLineIndent;
    private BarButtonItem bbDecreaseLineIndent;
    private BarButtonItem bbFind;
    private BarButtonItem bbGoTo;
    private BarButtonItem bbReplace;
    /// <summary>
    /// Protected so subclasses can add items to the same manager that owns the popup menu and the
    /// status bar.
    /// </summary>
    protected BarManager menuBarManager;
    protected PopupMenu pmScript;

    // Constructors
    public ScriptEditorControlBase()
    {
        // Must run first: textBox, menuBarManager and pmScript are created inside it, and the
        // following lines dereference them.
        InitializeComponent();
        editorActionHandlers = new List<EditorActionHandler>();
        textChangedHandlers = new List<EditorTextHandler>();
        textBox.TextChanged += new EventHandler<TextChangedEventArgs>(TextBox_TextChanged);

        menuBarManager.SetPopupContextMenu(textBox, pmScript);

        coloredTextStyle = new TextStyle(new SolidBrush(Color.Red), null, FontStyle.Regular);
        // Registration has to happen before any AppendColoredText call uses the style.
        textBox.AddStyle(coloredTextStyle);
    }

    // Methods
    public void AppendText(string text)
    {
        textBox.AppendText(text);
    }

    public void AppendColoredText(string text)
    {
        textBox.AppendText(text, coloredTextStyle);
    }

    public void ClearAndGoToStart()
    {
        textBox.ScrollLeft();
        textBox.Navigate(0);
    }

    public void ClearAndGoToEnd()
    {
        textBox.ScrollLeft();
        // Last index of the Lines collection: with 3 entries this passes 2, and with none it
        // passes -1.
        textBox.Navigate(textBox.Lines.Count - 1);
    }

    /// <summary>
    /// Each call inserts at index 0, so the newest item sits at the top: adding A and then B shows
    /// B above A. A true beginGroup starts a new group at that item.
    /// </summary>
    public void AddPopupItem(BarItem item, bool beginGroup)
    {
        this.pmScript.LinksPersistInfo.Insert(0, new LinkPersistInfo(item, beginGroup));
    }

    /// <summary>
    /// Each call builds a new bottom-docked bar and makes it the manager's status bar. The first
    /// item is fixed at 260 wide, and the spring item fills the remaining width. Only the fixed
    /// item is returned for the caller to fill.
    /// </summary>
    public BarItem CreateStatusBarItem()
    {
        Bar bar = new Bar(this.menuBarManager);
        this.menuBarManager.StatusBar = bar;

        bar.DockStyle = BarDockStyle.Bottom;

        BarStaticItem item = new BarStaticItem();
        item.Width = 260;
        item.AutoSize = BarStaticItemSize.None;
        bar.AddItem(item);

        BarStaticItem item2 = new BarStaticItem();
        item2.AutoSize = BarStaticItemSize.Spring;
        bar.AddItem(item2);

        return item;
    }

    /// <summary>
    /// Focuses the control and then the inner editor. Each step is skipped when CanFocus is false,
    /// for example while the control is hidden or disabled.
    /// </summary>
    public void FocusEditor()
    {
        if (CanFocus)
        {
            Focus();
        }

        if (textBox.CanFocus)
        {
            textBox.Focus();
        }
    }

    /// <summary>
    /// Runs at the end of pmScript_BeforePopup, after the default Enabled states are set, so an
    /// override has the last word on them.
    /// </summary>
    protected virtual void OnPopupOpening()
    {
    }

    public string GetEditorText()
    {
        return textBox.Text;
    }

    public void SetEditorText(string text)
    {
        // Equal text is left in place rather than passed through the editor's Text setter again.
        if (textBox.Text != text)
        {
            textBox.Text = text;
        }
    }

    /// <summary>
    /// Returns the live editor instance, not a copy, so callers can change anything this class
    /// configures.
    /// </summary>
    public FastColoredTextBox GetEditor()
    {
        return this.textBox;
    }

    public BarManager GetBarManager()
    {
        return this.menuBarManager;
    }

    public bool IsReadOnly()
    {
        return textBox.ReadOnly;
    }

    public void SetReadOnly(bool readOnly)
    {
        textBox.ReadOnly = readOnly;
    }

    public override Font Font
    {
        get
        {
            return base.Font;
        }
        set
        {
            // InitializeComponent sets the control's font through the base property, so the editor
            // keeps its own font; later assignments run through this override and reach the editor.
            textBox.Font = value;
            base.Font = value;
        }
    }

    public void AddEditorActionHandler(EditorActionHandler handler)
    {
        editorActionHandlers.Add(handler);
    }

    public void RemoveEditorActionHandler(EditorActionHandler handler)
    {
        editorActionHandlers.Remove(handler);
    }

    public void AddTextChangedHandler(EditorTextHandler handler)
    {
        textChangedHandlers.Add(handler);
    }

    public void RemoveTextChangedHandler(EditorTextHandler handler)
    {
        textChangedHandlers.Remove(handler);
    }

    /// <summary>
    /// Each registered action handler receives this control, not the event arguments. It can read
    /// the new text through GetEditorText.
    /// </summary>
    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (editorActionHandlers != null)
        {
            editorActionHandlers.ForEach(delegate (EditorActionHandler handler) {
                handler(this);
            }
        );
        }
    }

    /// <summary>
    /// Passes the editor's current selected text at the moment of the change to each registered
    /// text handler.
    /// </summary>
    private void TextBox_SelectionChanged(object sender, EventArgs e)
    {
        if (textChangedHandlers != null)
        {
            textChangedHandlers.ForEach(delegate (EditorTextHandler handler) {
                handler(this, textBox.SelectedText);
            }
        );
        }
    }
    
    /// <summary>
    /// Item states are recomputed on every opening. Copy needs a non-empty selected text, and
    /// editing items also need a writable editor. Find, Go To and Select All are never disabled
    /// here.
    /// </summary>
    private void pmScript_BeforePopup(object sender, CancelEventArgs e)
    {
        bool flag = textBox.SelectedText != string.Empty;
        bbCopy.Enabled = flag;
        bbCut.Enabled = !IsReadOnly() && flag;
        // Only text on the clipboard counts, so a clipboard that holds just an image leaves Paste
        // disabled.
        bbPaste.Enabled = !IsReadOnly() && Clipboard.ContainsText();
        bbUndo.Enabled = !IsReadOnly() && textBox.UndoEnabled;
        bbRedo.Enabled = !IsReadOnly() && textBox.RedoEnabled;
        bbReplace.Enabled = !IsReadOnly();
        bbMakeUppercase.Enabled = !IsReadOnly() && flag;
        bbMakeLowercase.Enabled = !IsReadOnly() && flag;
        bbCommentSelection.Enabled = !IsReadOnly();
        bbIncreaseLineIndent.Enabled = !IsReadOnly();
        bbDecreaseLineIndent.Enabled = !IsReadOnly();

        OnPopupOpening();
    }

    private void bbCut_ItemClick(object sender, ItemClickEventArgs e)
    {
        textBox.Cut();
    }

    private void bbCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
        textBox.Copy();
    }

    private void bbPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
        textBox.Paste();
    }

    private void bbSelectAll_ItemClick(object sender, ItemClickEventArgs e)
    {
        textBox.SelectAll();
    }

    private void bbUndo_ItemClick(object sender, ItemClickEventArgs e)
    {
        textBox.Undo();
    }

    private void bbRedo_ItemClick(object sender, ItemClickEventArgs e)
    {
        textBox.Redo();
    }

    private void textBox_DragOver(object sender, DragEventArgs e)
    {
        // Copy is allowed only while MessageSourceHolder has a pending source. Otherwise None
        // refuses the drop.
        e.Effect = MessageSourceHolder.HasSource ? DragDropEffects.Copy : DragDropEffects.None;
    }

    private void textBox_DragDrop(object sender, DragEventArgs e)
    {
        // The source is checked again because a drop can arrive without one pending.
        if (!MessageSourceHolder.HasSource)
            return;

        e.Effect = DragDropEffects.Copy;
        Point p = new Point(e.X, e.Y);
        // Drag coordinates are in screen space, so they are converted to client space before the
        // editor maps them to a character index.
        p = PointToClient(p);
        int place = this.textBox.PointToPosition(p);
        textBox.SelectionStart = place;

        // With source text "abc", a drop at position 0 inserts "abc " and a drop anywhere else
        // inserts " abc ". The padding keeps the dropped word apart from its neighbours.
        string txt = MessageSourceHolder.Source.Text + " ";
        if (place != 0)
            txt = " " + txt;
        textBox.InsertText(txt);
        // Clearing the source means the same source cannot be dropped twice. Later drags are
        // refused until a new source is set.
        MessageSourceHolder.ClearSource();
    }

    private void bbMakeUppercase_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Repeats the menu's enabling rule, so the action does nothing on an empty selected
        // result or a read-only editor.
        if (textBox.SelectedText == string.Empty || IsReadOnly())
            return;

        textBox.UpperCase();
    }

    private void bbMakeLowercase_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The same selection and read-only guard as the uppercase handler.
        if (textBox.SelectedText == string.Empty || IsReadOnly())
            return;

        textBox.LowerCase();
    }

    private void bbCommentSelection_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Every editing action repeats the read-only check, so it is a no-op even when it is
        // reached with the menu state out of date.
        if (IsReadOnly())
            return;

        textBox.CommentSelected();
    }

    private void bbDecreaseLineIndent_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (IsReadOnly())
            return;

        textBox.DecreaseIndent();
    }

    private void bbIncreaseLineIndent_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (IsReadOnly())
            return;

        textBox.IncreaseIndent();
    }

    private void bbFind_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Find and Go To have no read-only guard and stay available in a read-only editor.
        textBox.ShowFindDialog();
    }

    private void bbReplace_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (IsReadOnly())
            return;

        textBox.ShowReplaceDialog();
    }

    private void bbGoTo_ItemClick(object sender, ItemClickEventArgs e)
    {
        textBox.ShowGoToDialog();
    }

    protected override void Dispose(bool disposing)
    {
        // The container owns the bar manager, the image list and the popup menu, so disposing it
        // releases all three together.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    
    /// <summary>
    /// The BeginInit/EndInit and Suspend/ResumeLayout pairs defer property processing until every
    /// setting is applied. MaxItemId 17 stays above the highest Id in use, which is 15.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptEditorControlBase));
        this.textBox = new FastColoredTextBox();
        this.menuBarManager = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.menuImageList = new System.Windows.Forms.ImageList(this.components);
        this.bbCut = new DevExpress.XtraBars.BarButtonItem();
        this.bbCopy = new DevExpress.XtraBars.BarButtonItem();
        this.bbPaste = new DevExpress.XtraBars.BarButtonItem();
        this.bbUndo = new DevExpress.XtraBars.BarButtonItem();
        this.bbRedo = new DevExpress.XtraBars.BarButtonItem();
        this.bbSelectAll = new DevExpress.XtraBars.BarButtonItem();
        this.bsiAdvanced = new DevExpress.XtraBars.BarSubItem();
        this.bbMakeUppercase = new DevExpress.XtraBars.BarButtonItem();
        this.bbMakeLowercase = new DevExpress.XtraBars.BarButtonItem();
        this.bbCommentSelection = new DevExpress.XtraBars.BarButtonItem();
        this.bbIncreaseLineIndent = new DevExpress.XtraBars.BarButtonItem();
        this.bbDecreaseLineIndent = new DevExpress.XtraBars.BarButtonItem();
        this.bbFind = new DevExpress.XtraBars.BarButtonItem();
        this.bbGoTo = new DevExpress.XtraBars.BarButtonItem();
        this.bbReplace = new DevExpress.XtraBars.BarButtonItem();
        this.pmScript = new DevExpress.XtraBars.PopupMenu(this.components);
        this.bbiCut = new DevExpress.XtraBars.BarButtonItem();
        this.bCopy = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
        this.buttonCopy = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
        ((System.ComponentModel.ISupportInitialize)(this.textBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.menuBarManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmScript)).BeginInit();
        this.SuspendLayout();
        // 
        // textBox
        // 
        this.textBox.AutoCompleteBracketsList = new char[] {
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
        this.textBox.AutoScrollMinSize = new System.Drawing.Size(27, 15);
        this.textBox.BackBrush = null;
        this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.textBox.CharHeight = 15;
        this.textBox.CharWidth = 8;
        this.textBox.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.textBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
        this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.textBox.Font = new System.Drawing.Font("Consolas", 10F);
        this.textBox.Hotkeys = resources.GetString("textBox.Hotkeys");
        this.textBox.ImeMode = System.Windows.Forms.ImeMode.On;
        this.textBox.IsReplaceMode = false;
        this.textBox.Location = new System.Drawing.Point(0, 0);
        this.textBox.Margin = new System.Windows.Forms.Padding(4);
        this.textBox.Name = "textBox";
        this.textBox.Paddings = new System.Windows.Forms.Padding(0);
        this.textBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
        this.textBox.Size = new System.Drawing.Size(444, 360);
        this.textBox.TabIndex = 0;
        this.textBox.Zoom = 100;
        this.textBox.SelectionChanged += new System.EventHandler(this.TextBox_SelectionChanged);
        this.textBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
        this.textBox.DragOver += new System.Windows.Forms.DragEventHandler(this.textBox_DragOver);
        // 
        // menuBarManager
        // 
        this.menuBarManager.DockControls.Add(this.barDockControlTop);
        this.menuBarManager.DockControls.Add(this.barDockControlBottom);
        this.menuBarManager.DockControls.Add(this.barDockControlLeft);
        this.menuBarManager.DockControls.Add(this.barDockControlRight);
        this.menuBarManager.Form = this;
        this.menuBarManager.Images = this.menuImageList;
        this.menuBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.bbCut,
        this.bbCopy,
        this.bbPaste,
        this.bbUndo,
        this.bbRedo,
        this.bbSelectAll,
        this.bsiAdvanced,
        this.bbMakeUppercase,
        this.bbMakeLowercase,
        this.bbCommentSelection,
        this.bbIncreaseLineIndent,
        this.bbDecreaseLineIndent,
        this.bbFind,
        this.bbGoTo,
        this.bbReplace});
        this.menuBarManager.MaxItemId = 17;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(444, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 360);
        this.barDockControlBottom.Size = new System.Drawing.Size(444, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 360);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(444, 0);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 360);
        // 
        // menuImageList
        // 
        this.menuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMenu.ImageStream")));
        this.menuImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.menuImageList.Images.SetKeyName(0, "cut.png");
        this.menuImageList.Images.SetKeyName(1, "copy.png");
        this.menuImageList.Images.SetKeyName(2, "page_paste.png");
        this.menuImageList.Images.SetKeyName(3, "arrow_redo.png");
        this.menuImageList.Images.SetKeyName(4, "arrow_undo.png");
        // 
        // bbCut
        // 
        this.bbCut.Caption = "Cut";
        this.bbCut.Id = 0;
        this.bbCut.ImageIndex = 0;
        this.bbCut.Name = "bbCut";
        this.bbCut.ShortcutKeyDisplayString = "Ctrl+X";
        this.bbCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCut_ItemClick);
        // 
        // bbCopy
        // 
        this.bbCopy.Caption = "Copy";
        this.bbCopy.Id = 1;
        this.bbCopy.ImageIndex = 1;
        this.bbCopy.Name = "bbCopy";
        this.bbCopy.ShortcutKeyDisplayString = "Ctrl+C";
        this.bbCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCopy_ItemClick);
        // 
        // bbPaste
        // 
        this.bbPaste.Caption = "Paste";
        this.bbPaste.Id = 2;
        this.bbPaste.ImageIndex = 2;
        this.bbPaste.Name = "bbPaste";
        this.bbPaste.ShortcutKeyDisplayString = "Ctrl+V";
        this.bbPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPaste_ItemClick);
        // 
        // bbUndo
        // 
        this.bbUndo.Caption = "Undo";
        this.bbUndo.Id = 3;
        this.bbUndo.ImageIndex = 4;
        this.bbUndo.Name = "bbUndo";
        this.bbUndo.ShortcutKeyDisplayString = "Ctrl+Z";
        this.bbUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUndo_ItemClick);
        // 
        // bbRedo
        // 
        this.bbRedo.Caption = "Redo";
        this.bbRedo.Id = 4;
        this.bbRedo.ImageIndex = 3;
        this.bbRedo.Name = "bbRedo";
        this.bbRedo.ShortcutKeyDisplayString = "Ctrl+Y";
        this.bbRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbRedo_ItemClick);
        // 
        // bbSelectAll
        // 
        this.bbSelectAll.Caption = "Select All";
        this.bbSelectAll.Id = 5;
        this.bbSelectAll.Name = "bbSelectAll";
        this.bbSelectAll.ShortcutKeyDisplayString = "Ctrl+A";
        this.bbSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbSelectAll_ItemClick);
        // 
        // bsiAdvanced
        // 
        this.bsiAdvanced.Caption = "Advanced";
        this.bsiAdvanced.Id = 6;
        this.bsiAdvanced.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bbMakeUppercase),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbMakeLowercase),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbCommentSelection),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbIncreaseLineIndent),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbDecreaseLineIndent)});
        this.bsiAdvanced.Name = "bsiAdvanced";
        // 
        // bbMakeUppercase
        // 
        this.bbMakeUppercase.Caption = "Make Uppercase";
        this.bbMakeUppercase.Id = 7;
        this.bbMakeUppercase.Name = "bbMakeUppercase";
        this.bbMakeUppercase.ShortcutKeyDisplayString = "Ctrl+Shift+U";
        this.bbMakeUppercase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMakeUppercase_ItemClick);
        // 
        // bbMakeLowercase
        // 
        this.bbMakeLowercase.Caption = "Make Lowercase";
        this.bbMakeLowercase.Id = 8;
        this.bbMakeLowercase.Name = "bbMakeLowercase";
        this.bbMakeLowercase.ShortcutKeyDisplayString = "Ctrl+Shift+L";
        this.bbMakeLowercase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMakeLowercase_ItemClick);
        // 
        // bbCommentSelection
        // 
        this.bbCommentSelection.Caption = "Comment\\Uncomment Selection";
        this.bbCommentSelection.Id = 9;
        this.bbCommentSelection.Name = "bbCommentSelection";
        this.bbCommentSelection.ShortcutKeyDisplayString = "Ctrl+Shift+C";
        this.bbCommentSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCommentSelection_ItemClick);
        // 
        // bbIncreaseLineIndent
        // 
        this.bbIncreaseLineIndent.Caption = "Increase Line Indent";
        this.bbIncreaseLineIndent.Id = 11;
        this.bbIncreaseLineIndent.Name = "bbIncreaseLineIndent";
        this.bbIncreaseLineIndent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbIncreaseLineIndent_ItemClick);
        // 
        // bbDecreaseLineIndent
        // 
        this.bbDecreaseLineIndent.Caption = "Decrease Line Indent";
        this.bbDecreaseLineIndent.Id = 12;
        this.bbDecreaseLineIndent.Name = "bbDecreaseLineIndent";
        this.bbDecreaseLineIndent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbDecreaseLineIndent_ItemClick);
        // 
        // bbFind
        // 
        this.bbFind.Caption = "Find...";
        this.bbFind.Id = 13;
        this.bbFind.Name = "bbFind";
        this.bbFind.ShortcutKeyDisplayString = "Ctrl+F";
        this.bbFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbFind_ItemClick);
        // 
        // bbGoTo
        // 
        this.bbGoTo.Caption = "Go To...";
        this.bbGoTo.Id = 14;
        this.bbGoTo.Name = "bbGoTo";
        this.bbGoTo.ShortcutKeyDisplayString = "Ctrl+G";
        this.bbGoTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbGoTo_ItemClick);
        // 
        // bbReplace
        // 
        this.bbReplace.Caption = "Find and Replace...";
        this.bbReplace.Id = 15;
        this.bbReplace.Name = "bbReplace";
        this.bbReplace.ShortcutKeyDisplayString = "Ctrl+H";
        this.bbReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbReplace_ItemClick);
        // 
        // pmScript
        // 
        this.pmScript.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bbCut, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbCopy),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbPaste),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbSelectAll),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbUndo, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbRedo),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbFind, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbReplace),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbGoTo),
        new DevExpress.XtraBars.LinkPersistInfo(this.bsiAdvanced, true)});
        this.pmScript.Manager = this.menuBarManager;
        this.pmScript.Name = "pmScript";
        this.pmScript.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmScript_BeforePopup);
        // 
        // bbiCut
        // 
        this.bbiCut.Caption = "Cut";
        this.bbiCut.Id = 0;
        this.bbiCut.Name = "bbiCut";
        // 
        // bCopy
        // 
        this.bCopy.Caption = "Copy";
        this.bCopy.Id = 1;
        this.bCopy.Name = "bCopy";
        // 
        // bbiCopy
        // 
        this.bbiCopy.Caption = "Copy";
        this.bbiCopy.Id = 1;
        this.bbiCopy.Name = "bbiCopy";
        // 
        // buttonCopy
        // 
        this.buttonCopy.Caption = "Copy";
        this.buttonCopy.Id = 1;
        this.buttonCopy.Name = "buttonCopy";
        // 
        // barButtonItemCopy
        // 
        this.barButtonItemCopy.Caption = "Copy";
        this.barButtonItemCopy.Id = 1;
        this.barButtonItemCopy.Name = "barButtonItemCopy";
        // 
        // barButtonItem6
        // 
        this.barButtonItem6.Caption = "Select All";
        this.barButtonItem6.Id = 5;
        this.barButtonItem6.Name = "barButtonItem6";
        // 
        // barButtonItem5
        // 
        this.barButtonItem5.Caption = "Redo";
        this.barButtonItem5.Id = 4;
        this.barButtonItem5.Name = "barButtonItem5";
        // 
        // ScriptEditorControlBase
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.textBox);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        base.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "ScriptEditorControlBase";
        this.Size = new System.Drawing.Size(444, 360);
        ((System.ComponentModel.ISupportInitialize)(this.textBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.menuBarManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmScript)).EndInit();
        this.ResumeLayout(false);

    }
}
