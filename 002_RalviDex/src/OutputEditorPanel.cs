/*
 * Wraps a FastColoredTextBox as a console-style output pane that starts read-only. Text is
 * appended plain or in one of two colored styles, and ApplyTheme recolors those styles in place. A
 * DevExpress popup menu serves as the editor's context menu. Before each popup the menu enables
 * its items from the current selection, read-only state, clipboard and undo history. Callers can
 * add their own items to the top of that menu.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FastColoredTextBoxNS;

internal sealed class OutputEditorPanel : PlaceholderPanel, IRefreshable4
{
    /// <summary>
    /// Style for AppendPrimaryText. ApplyTheme swaps its brush, so this object stays the one
    /// registered with the editor.
    /// </summary>
    private readonly TextStyle _infoStyle;

    private readonly TextStyle _errorStyle;

    #region Designer
    private System.ComponentModel.IContainer components;

    private FastColoredTextBox tbConsole;

    private BarManager barManager1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private PopupMenu popup_Menu;
    private BarButtonItem bi_Cut;
    private BarButtonItem bi_Copy;
    private BarButtonItem bi_Paste;
    private BarButtonItem bi_Redo;
    private BarButtonItem bi_Undo;
    private BarButtonItem bi_SelectAll;
    private BarButtonItem bi_Cut1;
    private BarButtonItem bi_Copy1;
    private BarButtonItem bi_Paste1;
    private BarButtonItem bi_Undo1;
    private BarButtonItem bi_Redo1;
    private BarButtonItem bi_SelectAll1;
    private BarButtonItem bi_Redo2;
    private System.Windows.Forms.ImageList imageList;
    #endregion

    public OutputEditorPanel()
    {
        InitializeComponent();

        // Binds popup_Menu to right-clicks on the editor; without this the menu and its
        // BeforePopup handler never come into play.
        barManager1.SetPopupContextMenu(tbConsole, popup_Menu);

        _infoStyle = new TextStyle(new SolidBrush(ThemedForm.GetInfoColor()), null, FontStyle.Regular);

        _errorStyle = new TextStyle(new SolidBrush(ThemedForm.GetEmphasisColor()), null, FontStyle.Regular);

        // Both styles are registered before any styled text is appended, so AppendPrimaryText and
        // AppendSecondaryText can use them.
        tbConsole.AddStyle(_infoStyle);
        tbConsole.AddStyle(_errorStyle);

        // Output starts read-only; SetReadOnly changes this, and the popup then offers Cut, Paste,
        // Undo and Redo.
        tbConsole.ReadOnly = true;

        ThemedForm.PrepareControl(tbConsole);
    }

    public void AppendText(string text)
    {
        tbConsole.AppendText(text);
    }

    public void AppendPrimaryText(string text)
    {
        tbConsole.AppendText(text, _infoStyle);
    }

    public void AppendSecondaryText(string text)
    {
        tbConsole.AppendText(text, _errorStyle);
    }

    public void ClearText()
    {
        tbConsole.Clear();
    }

    public void FocusEditor()
    {
        // The panel is focused first and then the inner editor, so the caret lands in the text
        // box.
        Focus();

        tbConsole.Focus();
    }

    public void ScrollToTop()
    {
        // ScrollLeft resets the horizontal offset, so the view shows column 0 of the first line.
        tbConsole.ScrollLeft();
        tbConsole.Navigate(0);
    }

    public void ScrollToEnd()
    {
        tbConsole.ScrollLeft();
        // Line indices are zero-based: with 12 lines this navigates to index 11, the last line.
        tbConsole.Navigate(tbConsole.Lines.Count - 1);
    }

    public void AddContextMenuItem(BarItem item, bool isGroupped)
    {
        // Each new item is inserted at index 0, so items appear in reverse order of the calls.
        // isGroupped makes the item begin a new group.
        popup_Menu.ItemLinks.Insert(0, item).BeginGroup = isGroupped;
    }

    public bool IsReadOnly()
    {
        return tbConsole.ReadOnly;
    }

    public void SetReadOnly(bool value)
    {
        tbConsole.ReadOnly = value;
    }

    [DefaultValue(false)]
    public bool WordWrapEnabled { get => tbConsole.WordWrap; set => tbConsole.WordWrap = value; }

    public FastColoredTextBox GetEditor()
    {
        return tbConsole;
    }

    private void popup_Menu_BeforePopup(object sender, CancelEventArgs e)
    {
        // Copy needs only a selection; every editing command below also requires the editor to be
        // writable.
        bi_Copy.Enabled = tbConsole.SelectedText != string.Empty;
        bi_Cut.Enabled = !IsReadOnly() && tbConsole.SelectedText != string.Empty;
        // Paste is offered only when the clipboard holds text, because the editor pastes text.
        bi_Paste.Enabled = !IsReadOnly() && Clipboard.ContainsText();
        bi_Undo.Enabled = !IsReadOnly() && tbConsole.UndoEnabled;
        bi_Redo.Enabled = !IsReadOnly() && tbConsole.RedoEnabled;
    }

    private void bi_Cut_ItemClick(object sender, ItemClickEventArgs e)
    {
        tbConsole.Cut();
    }

    private void bi_SelectAll_ItemClick(object sender, ItemClickEventArgs e)
    {
        tbConsole.SelectAll();
    }

    private void bi_Redo_ItemClick(object sender, ItemClickEventArgs e)
    {
        tbConsole.Redo();
    }

    /// <summary>
    /// Replaces the brushes on the existing style objects instead of registering new styles, so the
    /// styles added in the constructor stay in use.
    /// </summary>
    public void ApplyTheme()
    {
        tbConsole.BackColor = ThemedForm.GetCodeBackColor();

        _infoStyle.ForeBrush = new SolidBrush(ThemedForm.GetInfoColor());

        _errorStyle.ForeBrush = new SolidBrush(ThemedForm.GetEmphasisColor());
    }

    #region Designer
    /// <summary> 
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
        // components owns the bar manager, image list and popup menu created in
        // InitializeComponent.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Copy, Paste and Undo are wired here as inline delegates; the popup starts new groups at Cut
    /// and at Undo.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputEditorPanel));
        this.tbConsole = new FastColoredTextBoxNS.FastColoredTextBox();
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.bi_Cut = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Copy = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Paste = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Undo = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Redo = new DevExpress.XtraBars.BarButtonItem();
        this.bi_SelectAll = new DevExpress.XtraBars.BarButtonItem();
        this.popup_Menu = new DevExpress.XtraBars.PopupMenu(this.components);
        this.bi_Cut1 = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Copy1 = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Paste1 = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Undo1 = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Redo1 = new DevExpress.XtraBars.BarButtonItem();
        this.bi_SelectAll1 = new DevExpress.XtraBars.BarButtonItem();
        this.bi_Redo2 = new DevExpress.XtraBars.BarButtonItem();
        ((System.ComponentModel.ISupportInitialize)(this.tbConsole)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.popup_Menu)).BeginInit();
        this.SuspendLayout();
        // 
        // tbConsole
        // 
        this.tbConsole.AutoCompleteBracketsList = new char[] {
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
        this.tbConsole.AutoIndentCharsPatterns = "\n^\\s*(case|default)\\s*(?<range>.*):\\s*(?<range>.*)(;|\\{)\\s*(\\r?|$)\n^\\s*}\\s*((?<" +
"range>\\w*))?:\\{\n   \n^\\s*(case|default)\\s*[^:]*(?<range>:)\\s*(?<range>.*)\\r?$\n^\\s" +
"*}*((?<range>\\w*))?:\\s*(?<range>\\{)\\s*\\r?$\n    \n";
        this.tbConsole.AutoScrollMinSize = new System.Drawing.Size(2, 15);
        this.tbConsole.BackBrush = null;
        this.tbConsole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbConsole.CharHeight = 15;
        this.tbConsole.CharWidth = 8;
        this.tbConsole.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.tbConsole.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
        this.tbConsole.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbConsole.Font = new System.Drawing.Font("Consolas", 10F);
        this.tbConsole.IsReplaceMode = false;
        this.tbConsole.Location = new System.Drawing.Point(0, 0);
        this.tbConsole.Margin = new System.Windows.Forms.Padding(4);
        this.tbConsole.Name = "tbConsole";
        this.tbConsole.Paddings = new System.Windows.Forms.Padding(0);
        this.tbConsole.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
        this.tbConsole.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("tbConsole.ServiceColors")));
        this.tbConsole.ShowLineNumbers = false;
        this.tbConsole.Size = new System.Drawing.Size(444, 360);
        this.tbConsole.TabIndex = 0;
        this.tbConsole.Zoom = 100;
        // 
        // barManager1
        // 
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Images = this.imageList;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.bi_Cut,
        this.bi_Copy,
        this.bi_Paste,
        this.bi_Undo,
        this.bi_Redo,
        this.bi_SelectAll});
        this.barManager1.MaxItemId = 6;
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
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "cut.png");
        this.imageList.Images.SetKeyName(1, "copy.png");
        this.imageList.Images.SetKeyName(2, "paste.png");
        this.imageList.Images.SetKeyName(3, "redo.png");
        this.imageList.Images.SetKeyName(4, "undo.png");
        // 
        // bi_Cut
        // 
        this.bi_Cut.Caption = "Cut";
        this.bi_Cut.Id = 0;
        this.bi_Cut.ImageIndex = 0;
        this.bi_Cut.Name = "bi_Cut";
        this.bi_Cut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bi_Cut_ItemClick);
        // 
        // bi_Copy
        // 
        this.bi_Copy.Caption = "Copy";
        this.bi_Copy.Id = 1;
        this.bi_Copy.ImageIndex = 1;
        this.bi_Copy.Name = "bi_Copy";
        this.bi_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object sender, ItemClickEventArgs e) { tbConsole.Copy(); });
        // 
        // bi_Paste
        // 
        this.bi_Paste.Caption = "Paste";
        this.bi_Paste.Id = 2;
        this.bi_Paste.ImageIndex = 2;
        this.bi_Paste.Name = "bi_Paste";
        this.bi_Paste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object sender, ItemClickEventArgs e) { tbConsole.Paste(); });
        // 
        // bi_Undo
        // 
        this.bi_Undo.Caption = "Undo";
        this.bi_Undo.Id = 3;
        this.bi_Undo.ImageIndex = 4;
        this.bi_Undo.Name = "bi_Undo";
        this.bi_Undo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object sender, ItemClickEventArgs e) { tbConsole.Undo(); });
        // 
        // bi_Redo
        // 
        this.bi_Redo.Caption = "Redo";
        this.bi_Redo.Id = 4;
        this.bi_Redo.ImageIndex = 3;
        this.bi_Redo.Name = "bi_Redo";
        this.bi_Redo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bi_Redo_ItemClick);
        // 
        // bi_SelectAll
        // 
        this.bi_SelectAll.Caption = "Select All";
        this.bi_SelectAll.Id = 5;
        this.bi_SelectAll.Name = "bi_SelectAll";
        this.bi_SelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bi_SelectAll_ItemClick);
        // 
        // popup_Menu
        // 
        this.popup_Menu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bi_Cut, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bi_Copy),
        new DevExpress.XtraBars.LinkPersistInfo(this.bi_Paste),
        new DevExpress.XtraBars.LinkPersistInfo(this.bi_SelectAll),
        new DevExpress.XtraBars.LinkPersistInfo(this.bi_Undo, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bi_Redo)});
        this.popup_Menu.Manager = this.barManager1;
        this.popup_Menu.Name = "popup_Menu";
        this.popup_Menu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popup_Menu_BeforePopup);
        // 
        // bi_Cut1
        // 
        this.bi_Cut1.Caption = "Cut";
        this.bi_Cut1.Id = 0;
        this.bi_Cut1.Name = "bi_Cut1";
        // 
        // bi_Copy1
        // 
        this.bi_Copy1.Caption = "Copy";
        this.bi_Copy1.Id = 1;
        this.bi_Copy1.Name = "bi_Copy1";
        // 
        // bi_Paste1
        // 
        this.bi_Paste1.Caption = "Copy";
        this.bi_Paste1.Id = 1;
        this.bi_Paste1.Name = "bi_Paste1";
        // 
        // bi_Undo1
        // 
        this.bi_Undo1.Caption = "Copy";
        this.bi_Undo1.Id = 1;
        this.bi_Undo1.Name = "bi_Undo1";
        // 
        // bi_Redo1
        // 
        this.bi_Redo1.Caption = "Copy";
        this.bi_Redo1.Id = 1;
        this.bi_Redo1.Name = "bi_Redo1";
        // 
        // bi_SelectAll1
        // 
        this.bi_SelectAll1.Caption = "Select All";
        this.bi_SelectAll1.Id = 5;
        this.bi_SelectAll1.Name = "bi_SelectAll1";
        // 
        // bi_Redo2
        // 
        this.bi_Redo2.Caption = "Redo";
        this.bi_Redo2.Id = 4;
        this.bi_Redo2.Name = StringLookup.GetString(-1399707601);
        // 
        // OutputEditorPanel
        // 
        this.Controls.Add(this.tbConsole);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "OutputEditorPanel";
        this.Size = new System.Drawing.Size(444, 360);
        ((System.ComponentModel.ISupportInitialize)(this.tbConsole)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.popup_Menu)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
