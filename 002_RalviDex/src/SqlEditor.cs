/*
 * A SQL code editor control that adds themed syntax highlighting and a word-list autocomplete menu
 * to its text box. A space or comma restarts a timer, and when the timer fires the menu shows
 * snippets, which delays the popup. Keywords feed both the autocomplete provider and the
 * highlighter, and disposal unhooks the text box and clears the menu.
 */
using System;
using System.Windows.Forms;
using FastColoredTextBoxNS;

internal sealed class SqlEditor : CodeEditor, IRefreshable4
{
    private ThemedSyntaxHighlighter highlighter;
    private WordListAutocompleteProvider autocompleteProvider;
    private AutocompleteMenu autocompleteMenu;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.Timer autocompleteTimer;

    public SqlEditor()
    {
        // Must run first, because it creates the image list and timer used below.
        MyInitializeComponent();
        highlighter = new ThemedSyntaxHighlighter(GetTextBox());
        GetTextBox().SyntaxHighlighter = highlighter;
        GetTextBox().KeyPressed += OnKeyPressed;
        autocompleteMenu = new AutocompleteMenu(GetTextBox());
        autocompleteMenu.Font = new System.Drawing.Font(GetTextBox().Font.FontFamily, GetTextBox().Font.Size);
        autocompleteMenu.ImageList = imageList;
        autocompleteMenu.MinFragmentLength = 1;
        autocompleteMenu.AllowTabKey = true;
        autocompleteMenu.SearchPattern = StringLookup.GetString(-1399737477);
        autocompleteProvider = new WordListAutocompleteProvider(GetTextBox(), autocompleteMenu);
        autocompleteMenu.Items.SetAutocompleteItemProvider(autocompleteProvider);
        // Replaces the 200 ms set during initialization with the menu's own appear delay.
        autocompleteTimer.Interval = autocompleteMenu.AppearInterval;
        GetTextBox().ImeMode = ThemedForm.IsFeatureEnabled() ? ImeMode.On : ImeMode.Off;
    }

    protected override void OnControlDisposed(object sender, EventArgs e)
    {
        if(!IsDisposed)
        {
            if(GetTextBox() != null)
            {
                // Unhooking stops key presses from reaching a menu that is about to be cleared.
                GetTextBox().KeyPressed -= OnKeyPressed;
                GetTextBox().SyntaxHighlighter = null;
            }
            if(autocompleteMenu != null)
            {
                autocompleteMenu.Items.SetAutocompleteItemProvider(null);
                autocompleteMenu.ToolTip = null;
                autocompleteMenu.Items.Dispose();
            }
            highlighter = null;
            autocompleteProvider = null;
            autocompleteMenu = null;
        }
        base.OnControlDisposed(sender, e);
    }

    public override void OnEditorReset() => highlighter.HighlightDefault(GetTextBox().VisibleRange);

    public void SetKeywords(System.Collections.Generic.ICollection<string> words)
    {
        autocompleteProvider.SetWords(words);
        highlighter.SetUserWords(words);
    }

    public void ApplyTheme()
    {
        highlighter.ApplyTheme();
        autocompleteMenu.BackColor = ThemedForm.GetEditorBackColor();
        autocompleteMenu.SelectedColor = ThemedForm.GetMenuSelectedColor();
        // Re-highlights the visible range so the new theme colours show at once.
        OnEditorReset();
    }

    private void OnKeyPressed(object sender, KeyPressEventArgs e)
    {
        if(e.KeyChar == ' ' || e.KeyChar == ',')
        {
            // Toggling off and on restarts the countdown, so each space or comma delays the popup
            // by a full interval.
            autocompleteTimer.Enabled = false;
            autocompleteTimer.Enabled = true;
        }
    }

    private void OnAutocompleteTimerTick(object sender, EventArgs e)
    {
        autocompleteMenu.ShowSnippets();
        // Disabling the timer after showing makes it one-shot until the next trigger key.
        autocompleteTimer.Enabled = false;
    }

    protected override void Dispose(bool disposing)
    {
        // The container owns the image list and timer, so disposing it releases both.
        if(disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void MyInitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlEditor));
        imageList = new System.Windows.Forms.ImageList(components);
        autocompleteTimer = new System.Windows.Forms.Timer(components);
        ((System.ComponentModel.ISupportInitialize)popupMenu).BeginInit();
        SuspendLayout();

        // ImageList
        imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringLookup.GetString(-1399704150))));
        imageList.TransparentColor = System.Drawing.Color.Transparent;
        imageList.Images.SetKeyName(0, StringLookup.GetString(-1399659831));
        imageList.Images.SetKeyName(1, StringLookup.GetString(-1399659957));
        imageList.Images.SetKeyName(2, StringLookup.GetString(-1399660030));
        imageList.Images.SetKeyName(3, StringLookup.GetString(-1399660003));
        imageList.Images.SetKeyName(4, StringLookup.GetString(-1399659934));

        // timer1
        autocompleteTimer.Interval = 200;
        autocompleteTimer.Tick += OnAutocompleteTimerTick;

        // SqlEditor
        Name = StringLookup.GetString(-1399738229);
        ((System.ComponentModel.ISupportInitialize)popupMenu).EndInit();
        ResumeLayout(false);
    }
}
