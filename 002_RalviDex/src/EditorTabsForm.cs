/*
 * Hosts a row of code-editor tabs above a split panel, with a toolbar and a status bar, and passes
 * editor activity on to a host through delegate callbacks. The host drives it with the public Set*
 * methods and integer tab indexes. Each page's Tag holds a TabEntry that ties that index to its
 * editor and page. A shared updateDepth counter holds back text-change and page-change callbacks
 * while the control changes tabs itself, so only user actions reach the host. SetTitle2 and Start
 * bracket a run; calls made from other threads during a run are posted back to the UI thread with
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using FastColoredTextBoxNS;

// ReSharper disable LocalizableElement
internal partial class EditorTabsForm : ManagedUserControl, IFormView, IWidget
{
    /// <summary>
    /// Adapters that the DialogContext builds around toolbar and menu items. The private setters
    /// are called only from the constructor, and each adapter is read back through its public
    /// getter.
    /// </summary>
    private IColumnView ninthField;
    private IColumnView tenthField;
    private IColumnView eleventhField;
    private IColumnView twelfthField;
    private IColumnView firstField;
    private IColumnView secondField;
    private IColumnView thirdField;
    private IColumnView fourthField;
    /// <summary>
    /// Readonly because the constructor assigns it directly instead of through a setter.
    /// </summary>
    private readonly IColumnView fifthField;
    private IColumnView sixthField;
    private IColumnView seventhField;
    private IColumnView eighthField;
    private IColumnView thirteenthField;
    /// <summary>
    /// Bindings to the options panel's editors, each created once in the constructor.
    /// </summary>
    private readonly TextBinding firstTextBinding;
    private readonly CheckBinding firstCheckBinding;
    private readonly TextBinding secondTextBinding;
    private readonly CheckBinding secondCheckBinding;
    private readonly ButtonSet noteControl;
    private DataHandler loadHandler;
    private CountHandler countHandler;
    private PageTotalHandler updateHandler;
    private ProgressHandler3 submitHandler;
    private RangeChangedHandler rangeHandler;
    private IntCallback resetHandler;
    /// <summary>
    /// Nesting counter that is above zero while the control itself edits text or tabs.
    /// OnEditorChanged and OnSelectedPageChanged report nothing then. Every increment sits in a
    /// try/finally, so an exception cannot leave the count raised.
    /// </summary>
    private int updateDepth;
    /// <summary>
    /// Throttle point for OnStatusRefresh; ReportStatus refreshes only when more than one second
    /// has passed since this time.
    /// </summary>
    private DateTime lastStatusTime;
    private DateTime startTime;
    /// <summary>
    /// Position stored by SetLimit and applied by OnLoad. Zero means nothing was stored, and OnLoad
    /// then uses a proportional default.
    /// </summary>
    private int splitterPosition;
    /// <summary>
    /// Stays null until SetOffset is called; CurrentFont falls back to the control's own Font.
    /// </summary>
    private Font editorFont;
    /// <summary>
    /// Set by SetTitle2 and cleared by Start; the timer tick updates the elapsed-time caption only
    /// while it is true.
    /// </summary>
    private volatile bool running;
    /// <summary>
    /// Editor that was active when the run began. SetItem and RestoreEditorPosition target it even
    /// after the user switches tabs.
    /// </summary>
    private CodeEditor runningEditor;
    /// <summary>
    /// The single options panel. SetDepth moves it onto each new tab that has no editor.
    /// </summary>
    private readonly FileOptionsPanel optionsPanel;

    public EditorTabsForm()
    {
        // Builds only the designed controls. The adapters, bindings and optionsPanel stay null on
        // this path.
        InitializeComponent();
    }

    public EditorTabsForm(DialogContext context)
    {
        InitializeComponent();

        // Drops the designer's placeholder page. GetTabs expects every page's Tag to be a
        // TabEntry, and the placeholder has none.
        tabControl.TabPages.Clear();
        statusText.Caption = string.Empty;

        // Ties each toolbar item to the adapter field that ProcessCmdKey and
        // OnCustomHeaderButtonClick act on.
        SetFirstField(context.CreateBarItemAdapter(runItem));
        SetSecondField(context.CreateBarItemAdapter(stepItem));
        SetThirdField(context.CreateBarItemAdapter(debugItem));
        SetFourthField(context.CreateBarItemAdapter(stopItem));
        fifthField = context.CreateBarItemAdapter(printItem);
        SetSeventhField(context.CreateBarItemAdapter(replaceItem));
        SetEighthField(context.CreateBarItemAdapter(gotoItem));
        SetSixthField(context.CreateBarItemAdapter(findItem));
        SetNinthField(context.CreateBarItemAdapter(openItem));
        SetTenthField(context.CreateBarItemAdapter(saveItem));
        SetThirteenthField(context.CreateBarItemAdapter(helpItem));
        SetEleventhField(context.CreateBarItemAdapter(closeItem));
        SetTwelfthField(context.CreateBarItemAdapter(newItem));

        // Must exist before the bindings below, which wrap its child controls.
        optionsPanel = new FileOptionsPanel();
        firstTextBinding = context.CreateTextAdapter(optionsPanel.FirstTextEdit(), null);
        firstCheckBinding = context.CreateCheckAdapter(optionsPanel.FirstCheckEdit(), null);
        secondTextBinding = context.CreateTextAdapter(optionsPanel.SecondTextEdit(), optionsPanel.SecondLabel());
        secondCheckBinding = context.CreateCheckAdapter(optionsPanel.SecondCheckEdit(), null);
        noteControl = context.CreateControlWrapper(optionsPanel.NoteLabel());

        // Puts closeItem into the history submenu as a placeholder. SetCell removes it when the
        // first real entry arrives.
        menuItem.AddItem(closeItem);

        splitterPosition = 0;
    }

    /// <summary>
    /// Moves focus into the active tab's editor. The null-conditional covers an options tab, where
    /// GetActiveEditor returns null.
    /// </summary>
    public override void SetShortcutsEnabled(bool focusChanged)
    {
        if (focusChanged)
        {
            GetActiveEditor()?.FocusEditor();
        }
    }

    /// <summary>
    /// Starts run state. It resets both timestamps, starts the elapsed-time timer, records the
    /// active editor as runningEditor and clears line markers on every editor tab.
    /// </summary>
    public virtual void SetTitle2(string caption)
    {
        running = true;
        statusText.Caption = @"....";
        lastStatusTime = DateTime.Now;
        startTime = DateTime.Now;
        progressTimer.Enabled = true;

        runningEditor = GetActiveEditor();
        foreach (var tab in GetTabs())
        {
            if (tab.HasEditor())
            {
                tab.Editor().ClearLineMarkers();
            }
        }
    }

    /// <summary>
    /// Ends run state. The timer stops, so the status caption keeps the last elapsed value it
    /// showed.
    /// </summary>
    public virtual void Start()
    {
        running = false;
        progressTimer.Enabled = false;
    }

    public void SetHint(string status)
    {
        // When called off the UI thread, it posts itself to the UI thread with the same argument
        // and returns; the posted call then runs the lines below.
        if (InvokeRequired)
        {
            BeginInvoke(new TextSetHandler(SetHint), status);
            return;
        }

        ReportStatus(status, false);
    }

    public void SetMessage(string traceText)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new StatusTextHandler(SetMessage), traceText);
            return;
        }

        // The true flag marks this as an error message for OnStatusReported.
        ReportStatus(traceText, true);
    }

    public void SetItem(string s, int line)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new StatusPositionHandler(SetItem), s, line);
            return;
        }

        // Places the marker only if the editor that started the run is still in an open tab;
        // otherwise the call does nothing.
        if (GetTabs().Any(IsRunningEditorTab))
        {
            runningEditor.SetLineMarker(s, line);
            runningEditor.NavigateToLine(line);
            if (runningEditor.CanFocus)
            {
                runningEditor.Focus();
            }
        }
    }

    /// <summary>
    /// The public entry always adds the "Running" prefix. The timer tick calls the private overload
    /// with false, so its caption has no prefix.
    /// </summary>
    public void SetInterval(TimeSpan ts)
    {
        SetInterval(ts, true);
    }

    private void SetInterval(TimeSpan ts, bool startStatus)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new ElapsedHandler(SetInterval), ts, startStatus);
            return;
        }

        // For example, 12.34 seconds gives "12.3 seconds", or "Running 12.3 seconds" when
        // startStatus is true.
        var text = $@"{ts.TotalSeconds:0.0} seconds";
        statusText.Caption = startStatus ? $@"Running {text}" : text;
    }

    /// <summary>
    /// Adds an editor tab for host index tabIndex. The caption is the shortened header, the tooltip
    /// the full header, and image 14 marks tabs that come from history. Raising updateDepth keeps
    /// the loaded text and any page switch caused by adding the page from reaching the host.
    /// </summary>
    public void SetColumn(int tabIndex, string code, string header, bool fromHistory)
    {
        updateDepth++;
        try
        {
            var editor = CreateEditor();
            ThemedForm.ApplyTheme(editor, true);

            var tab = new XtraTabPage();
            ThemedForm.ApplyTheme(tab, true);

            tab.Text = SummarizeCommand(header);
            tab.Tooltip = header;
            tab.ImageIndex = fromHistory ? 14 : -1;
            tab.Tag = new TabEntry(tabIndex, editor, tab);

            editor.Parent = tab;
            editor.Dock = DockStyle.Fill;
            editor.Font = CurrentFont();

            // The text is loaded before the hooks are attached, so loading it is never reported as
            // an edit.
            editor.SetText(code);
            editor.AddTextChangeHook(OnEditorChanged);
            editor.AddSelectionChangeHook(OnEditorSelectionChanged);
            tabControl.TabPages.Add(tab);
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Closes the tab with this index. It detaches both editor hooks and passes the editor to
    /// ConfigureEditor before the page is removed.
    /// </summary>
    public void SetHeight(int index)
    {
        updateDepth++;
        try
        {
            var t = FindTab(index);
            if (t.HasEditor())
            {
                t.Editor().RemoveTextChangeHook(OnEditorChanged);
                t.Editor().RemoveSelectionChangeHook(OnEditorSelectionChanged);
                ConfigureEditor(t.Editor());
            }

            tabControl.TabPages.Remove(t.TabPage());
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Updates the caption, tooltip and history image of an existing tab without touching its
    /// editor.
    /// </summary>
    public void SetRow(int index, string code, bool fromHistory)
    {
        var page = FindTab(index);
        page.TabPage().Text = SummarizeCommand(code);
        page.TabPage().Tooltip = code;
        page.TabPage().ImageIndex = fromHistory ? 14 : -1;
    }

    /// <summary>
    /// Adds the options page for this index. If a tab with the index already exists it returns
    /// early, so repeated calls add no duplicate.
    /// </summary>
    public void SetDepth(int index)
    {
        if (FindTab(index) != null)
        {
            return;
        }

        updateDepth++;
        try
        {
            var tab = new XtraTabPage
            {
                Text = @"Searching...",
                Tooltip = @"Searching...",
                ImageIndex = -1,
                BackColor = SystemColors.Control
            };
            // A null editor marks this as the options page, so HasEditor is false and editor-only
            // steps skip it.
            tab.Tag = new TabEntry(index, null, tab);

            tabControl.TabPages.Add(tab);
            // The one shared panel is moved onto this page, so it appears only on the newest
            // options page.
            optionsPanel.Parent = tab;
            optionsPanel.Dock = DockStyle.Fill;

            ThemedForm.ApplyTheme(optionsPanel, true);
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Adds a history entry to the submenu, first removing the closeItem placeholder if it is the
    /// only link. The Tag carries the index that OnHistoryMenuItemClick and SetIndex use.
    /// </summary>
    public void SetCell(int index, string code, string header)
    {
        if (menuItem.ItemLinks.Count == 1 && menuItem.ItemLinks[0].Item == closeItem)
        {
            menuItem.ItemLinks.RemoveAt(0);
        }

        var menuString = SummarizeCommand(code);
        var item = new BarButtonItem(barManager, menuString, 14)
        {
            Hint = code + @" -> " + header,
            Tag = index
        };
        item.ItemClick += OnHistoryMenuItemClick;
        menuItem.ItemLinks.Add(item);
    }

    /// <summary>
    /// Removes only the first submenu link whose item Tag equals index, then stops.
    /// </summary>
    public void SetIndex(int index)
    {
        for (int i = 0; i < menuItem.ItemLinks.Count; i++)
        {
            if ((int)menuItem.ItemLinks[i].Item.Tag == index)
            {
                menuItem.ItemLinks.RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Builds a new font and applies it to every open editor; tabs created later get it through
    /// CurrentFont.
    /// </summary>
    public virtual void SetOffset(string fontName, int fontSize)
    {
        editorFont = new Font(fontName, fontSize);

        foreach (var tab in GetTabs())
        {
            if (tab.HasEditor())
            {
                tab.Editor().Font = editorFont;
            }
        }
    }

    /// <summary>
    /// Reads the live splitter position. SetLimit only stores a value that OnLoad applies, so
    /// calling it after load does not move the splitter.
    /// </summary>
    public int GetCount()
    {
        return splitContainer.SplitterPosition;
    }

    public void SetLimit(int position)
    {
        splitterPosition = position;
    }

    /// <summary>
    /// Replaces the active editor's text without sending it to loadHandler.
    /// </summary>
    public void SetStatus(string code)
    {
        updateDepth++;
        try
        {
            GetActiveEditor().SetText(code);
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Selects the tab under updateDepth, so countHandler is not called. For an editor tab it then
    /// focuses the editor and reports the selection and caret as the selection hook would.
    /// </summary>
    public void SetWidth(int index)
    {
        updateDepth++;
        try
        {
            var tab = FindTab(index);
            tabControl.SelectedTabPage = tab.TabPage();

            if (!tab.HasEditor())
            {
                return;
            }

            tab.Editor().FocusEditor();

            var tb = tab.Editor().GetTextBox();
            NotifySelection(tb);
            rangeHandler?.Invoke(tb.PlaceToPosition(tb.Selection.Start), tb.Selection.Start.iLine, tb.Selection.Start.iChar);
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Subclass hook, called on the UI thread for every message before the one-second throttle
    /// applies.
    /// </summary>
    protected virtual void OnStatusReported(string text, bool isError)
    {
    }

    /// <summary>
    /// SetColumn uses the result directly, so subclasses that add editor tabs must override this.
    /// </summary>
    protected virtual CodeEditor CreateEditor()
    {
        return null;
    }

    /// <summary>
    /// Subclass hook, called by SetHeight after the hooks are detached and before the page is
    /// removed.
    /// </summary>
    protected virtual void ConfigureEditor(CodeEditor editor)
    {
    }

    /// <summary>
    /// Handles F5, F6, F9, Ctrl+S and Ctrl+O before child controls see them. Each calls Clear on
    /// its adapter only when the adapter is enabled, and returns true even when it is disabled, so
    /// the key never reaches the editor. Other keys go to the base class.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        switch (keyData)
        {
            case Keys.F5:
                if (GetFirstField().IsEnabled())
                {
                    GetFirstField().Clear();
                }
                return true;
            case Keys.F6:
                if (GetThirdField().IsEnabled())
                {
                    GetThirdField().Clear();
                }
                return true;
            case Keys.F9:
                if (GetSecondField().IsEnabled())
                {
                    GetSecondField().Clear();
                }
                return true;
            case Keys.Control | Keys.S:
                if (GetSeventhField().IsEnabled())
                {
                    GetSeventhField().Clear();
                }
                return true;
            case Keys.Control | Keys.O:
                if (GetSixthField().IsEnabled())
                {
                    GetSixthField().Clear();
                }
                return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Sends the editor's full text to loadHandler, but only for edits made while updateDepth is
    /// zero.
    /// </summary>
    private void OnEditorChanged(CodeEditor editor)
    {
        if (updateDepth == 0)
        {
            loadHandler?.Invoke(editor.GetText());
        }
    }

    /// <summary>
    /// Returns the first tab whose TabEntry has this index, or null if there is none.
    /// </summary>
    private TabEntry FindTab(int index)
    {
        return GetTabs().FirstOrDefault(tab => tab.TabIndex() == index);
    }

    /// <summary>
    /// Lazy projection, so it is evaluated again on each enumeration and reflects pages added or
    /// removed since.
    /// </summary>
    private IEnumerable<TabEntry> GetTabs()
    {
        return ((IEnumerable<XtraTabPage>)tabControl.TabPages).Select(page => (TabEntry)page.Tag);
    }

    /// <summary>
    /// Every message reaches OnStatusReported, but OnStatusRefresh runs only when more than one
    /// second has passed. Messages every 0.2 s after SetTitle2 trigger refreshes at about 1.2 s,
    /// 2.4 s and so on.
    /// </summary>
    private void ReportStatus(string s, bool isError)
    {
        OnStatusReported(s, isError);

        var now = DateTime.Now;
        if (now.Subtract(lastStatusTime).TotalSeconds > 1)
        {
            OnStatusRefresh();
            lastStatusTime = now;
        }
    }

    protected virtual void OnStatusRefresh()
    {
    }

    /// <summary>
    /// Ignores selection changes from editors in background tabs.
    /// </summary>
    private void OnEditorSelectionChanged(CodeEditor caller, string s)
    {
        if (caller != GetActiveEditor())
        {
            return;
        }

        NotifySelection(caller.GetTextBox());
        rangeHandler?.Invoke(caller.GetTextBox().PlaceToPosition(caller.GetTextBox().Selection.Start),
            caller.GetTextBox().Selection.Start.iLine, caller.GetTextBox().Selection.Start.iChar);
    }

    private void NotifySelection(FastColoredTextBox fastRichTextBox)
    {
        var selStart = fastRichTextBox.Selection.Start <= fastRichTextBox.Selection.End
            ? fastRichTextBox.Selection.Start : fastRichTextBox.Selection.End;

        submitHandler?.Invoke(fastRichTextBox.SelectedText, fastRichTextBox.PlaceToPosition(selStart),
            selStart.iLine, selStart.iChar);
    }

    /// <summary>
    /// Shortens text for tab captions and menu items. It swaps one looked-up string for another,
    /// turns each CR and LF into a space, and cuts anything over 40 characters to 37 plus "...". A
    /// closing quote is added back, so a 50-character quoted string becomes 41 characters.
    /// </summary>
    private static string SummarizeCommand(string input)
    {
        const int lim = 40;
        var result = input
            .Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399676288))
            .Replace('\r', ' ')
            .Replace('\n', ' ');
        if (result.Length <= lim)
        {
            return result;
        }

        var isEndQuote = result.EndsWith("\"");
        result = result.Substring(0, lim - 3) + @"...";
        if (isEndQuote)
        {
            result += "\"";
        }

        return result;
    }

    /// <summary>
    /// Passes the history item's stored index to resetHandler.
    /// </summary>
    private void OnHistoryMenuItemClick(object sender, ItemClickEventArgs e)
    {
        var tabIndex = (int)e.Item.Tag;
        resetHandler.Invoke(tabIndex);
    }

    public IColumnView GetNinthField()
    {
        return ninthField;
    }

    private void SetNinthField(IColumnView value)
    {
        ninthField = value;
    }

    public IColumnView GetTenthField()
    {
        return tenthField;
    }

    private void SetTenthField(IColumnView value)
    {
        tenthField = value;
    }

    public IColumnView GetEleventhField()
    {
        return eleventhField;
    }

    private void SetEleventhField(IColumnView value)
    {
        eleventhField = value;
    }

    public IColumnView GetTwelfthField()
    {
        return twelfthField;
    }

    private void SetTwelfthField(IColumnView value)
    {
        twelfthField = value;
    }

    public IColumnView GetFirstField()
    {
        return firstField;
    }

    private void SetFirstField(IColumnView value)
    {
        firstField = value;
    }

    public IColumnView GetSecondField()
    {
        return secondField;
    }

    private void SetSecondField(IColumnView value)
    {
        secondField = value;
    }

    public IColumnView GetThirdField()
    {
        return thirdField;
    }

    private void SetThirdField(IColumnView value)
    {
        thirdField = value;
    }

    public IColumnView GetFourthField()
    {
        return fourthField;
    }

    private void SetFourthField(IColumnView value)
    {
        fourthField = value;
    }

    public IColumnView GetFifthField()
    {
        return fifthField;
    }

    public IColumnView GetSixthField()
    {
        return sixthField;
    }

    private void SetSixthField(IColumnView value)
    {
        sixthField = value;
    }

    public IColumnView GetSeventhField()
    {
        return seventhField;
    }

    private void SetSeventhField(IColumnView value)
    {
        seventhField = value;
    }

    public IColumnView GetEighthField()
    {
        return eighthField;
    }

    private void SetEighthField(IColumnView value)
    {
        eighthField = value;
    }

    public IColumnView GetThirteenthField()
    {
        return thirteenthField;
    }

    private void SetThirteenthField(IColumnView value)
    {
        thirteenthField = value;
    }

    /// <summary>
    /// Exposes the bindings that the constructor created on the options panel.
    /// </summary>
    public TextBinding GetFirstLabel()
    {
        return firstTextBinding;
    }

    public CheckBinding GetFirstButton()
    {
        return firstCheckBinding;
    }

    public TextBinding GetSecondLabel()
    {
        return secondTextBinding;
    }

    public CheckBinding GetSecondButton()
    {
        return secondCheckBinding;
    }

    /// <summary>
    /// Returns the wrapper around the options panel's note label.
    /// </summary>
    public ButtonSet GetTimer()
    {
        return noteControl;
    }

    /// <summary>
    /// Font given to new editors in SetColumn.
    /// </summary>
    protected Font CurrentFont()
    {
        return editorFont ?? Font;
    }

    public void AddLoadHandler(DataHandler handler)
    {
        ChangeHandler(ref loadHandler, handler, true);
    }

    public void RemoveLoadHandler(DataHandler handler)
    {
        ChangeHandler(ref loadHandler, handler, false);
    }

    public void AddCountHandler(CountHandler handler)
    {
        ChangeHandler(ref countHandler, handler, true);
    }

    public void RemoveCountHandler(CountHandler handler)
    {
        ChangeHandler(ref countHandler, handler, false);
    }

    public void AddUpdateHandler(PageTotalHandler handler)
    {
        ChangeHandler(ref updateHandler, handler, true);
    }

    public void RemoveUpdateHandler(PageTotalHandler handler)
    {
        ChangeHandler(ref updateHandler, handler, false);
    }

    public void AddSubmitHandler(ProgressHandler3 handler)
    {
        ChangeHandler(ref submitHandler, handler, true);
    }

    public void RemoveSubmitHandler(ProgressHandler3 handler)
    {
        ChangeHandler(ref submitHandler, handler, false);
    }

    public void AddRangeHandler(RangeChangedHandler handler)
    {
        ChangeHandler(ref rangeHandler, handler, true);
    }

    public void RemoveRangeHandler(RangeChangedHandler handler)
    {
        ChangeHandler(ref rangeHandler, handler, false);
    }

    public void AddResetHandler(IntCallback handler)
    {
        ChangeHandler(ref resetHandler, handler, true);
    }

    public void RemoveResetHandler(IntCallback handler)
    {
        ChangeHandler(ref resetHandler, handler, false);
    }

    /// <summary>
    /// Lock-free update of a delegate field. It builds the combined or reduced delegate from a
    /// snapshot, and CompareExchange stores it only if the field still holds that snapshot;
    /// otherwise it retries with the newer value. Removing the last handler leaves null.
    /// </summary>
    private static void ChangeHandler<T>(ref T field, T handler, bool add) where T : Delegate
    {
        T current = field;
        T previous;
        do
        {
            previous = current;
            var changed = (T)(add ? Delegate.Combine(previous, handler) : Delegate.Remove(previous, handler));
            current = Interlocked.CompareExchange(ref field, changed, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Returns null when the selected page is the options page.
    /// </summary>
    private CodeEditor GetActiveEditor()
    {
        var entry = (TabEntry)tabControl.SelectedTabPage.Tag;
        if (!entry.HasEditor())
        {
            return null;
        }

        return entry.Editor();
    }

    /// <summary>
    /// Brings the run's editor back into view by selecting its tab, scrolling to the line and
    /// focusing it when possible. It does nothing if no run editor is set or its tab is gone.
    /// </summary>
    protected void RestoreEditorPosition(int line, int column)
    {
        if (runningEditor == null)
        {
            return;
        }

        // Editor() is null on options tabs, so those never match here.
        var entry = GetTabs().FirstOrDefault(tab => tab.Editor() == runningEditor);
        if (entry != null && entry.HasEditor())
        {
            tabControl.SelectedTabPage = entry.TabPage();
            entry.Editor().NavigateToLine(line);
            if (entry.Editor().CanFocus)
            {
                entry.Editor().Focus();
            }
        }
    }

    /// <summary>
    /// Reports the newly selected tab's index to countHandler, only for switches the control did
    /// not make itself.
    /// </summary>
    private void OnSelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
        if (updateDepth == 0 && countHandler != null)
        {
            var tabIndex = ((TabEntry)tabControl.SelectedTabPage.Tag).TabIndex();
            countHandler.Invoke(tabIndex);
        }
    }

    /// <summary>
    /// The page is not removed here; the host is told which tab to close and removes it.
    /// </summary>
    private void OnCloseButtonClick(object sender, EventArgs e)
    {
        var page = (XtraTabPage)((ClosePageButtonEventArgs)e).Page;
        updateHandler?.Invoke(((TabEntry)page.Tag).TabIndex());
    }

    /// <summary>
    /// The "+" header button acts through the ninth adapter, but only when that adapter is enabled.
    /// </summary>
    private void OnCustomHeaderButtonClick(object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
    {
        if (GetNinthField().IsEnabled())
        {
            GetNinthField().Clear();
        }
    }

    /// <summary>
    /// Applies the stored position, or else 35% of the height; a height of 377 gives 131 after
    /// truncation.
    /// </summary>
    private void OnLoad(object sender, EventArgs e)
    {
        if (splitterPosition > 0)
        {
            splitContainer.SplitterPosition = splitterPosition;
            return;
        }

        splitContainer.SplitterPosition = (int)(splitContainer.Height * 0.35);
    }

    /// <summary>
    /// Hands this control's bar manager to the base class.
    /// </summary>
    protected override BarManager[] GetBarManagers()
    {
        return new[] { barManager };
    }

    /// <summary>
    /// Predicate for SetItem, true only for the editor tab that started the run.
    /// </summary>
    private bool IsRunningEditorTab(TabEntry entry)
    {
        return entry.HasEditor() && entry.Editor() == runningEditor;
    }

    /// <summary>
    /// Immutable record kept in each page's Tag. It links the host's index, the editor (null on the
    /// options page) and the page.
    /// </summary>
    public sealed class TabEntry
    {
        private readonly int tabIndex;
        private readonly CodeEditor editor;
        private readonly XtraTabPage tabPage;

        internal TabEntry(int tabIndex, CodeEditor editor, XtraTabPage tabPage)
        {
            this.tabPage = tabPage;
            this.tabIndex = tabIndex;
            this.editor = editor;
        }

        public int TabIndex()
        {
            return tabIndex;
        }

        public bool HasEditor()
        {
            return Editor() != null;
        }

        public CodeEditor Editor()
        {
            return editor;
        }

        public XtraTabPage TabPage()
        {
            return tabPage;
        }
    }

    /// <summary>
    /// Delegate types for the BeginInvoke hops. ElapsedHandler matches the two-argument
    /// SetInterval, so the startStatus flag survives the hop.
    /// </summary>
    private delegate void StatusTextHandler(string text);

    private delegate void TextSetHandler(string text);

    private delegate void ElapsedHandler(TimeSpan elapsed, bool startStatus);

    private delegate void StatusPositionHandler(string text, int line);

    #region EditorTabsForm.Designer.cs

    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxRepositoryItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepositoryItem;
    private DevExpress.XtraTab.XtraTabPage placeholderPage;
    /// <summary>
    /// Panel1 holds the tab control. Panel2 is the fixed panel, so resizing the control changes
    /// Panel1's height.
    /// </summary>
    protected DevExpress.XtraEditors.SplitContainerControl splitContainer;
    protected DevExpress.XtraEditors.PanelControl mainPanel;
    public DevExpress.XtraBars.Bar statusBar;
    public DevExpress.XtraBars.BarManager barManager;
    public DevExpress.Utils.ImageCollection imageList;
    public DevExpress.XtraBars.Bar toolBar;
    public DevExpress.XtraBars.BarStaticItem statusText;
    protected DevExpress.XtraBars.BarStaticItem lineStatus;
    public DevExpress.XtraBars.BarButtonItem findItem;
    public DevExpress.XtraBars.BarButtonItem replaceItem;
    public DevExpress.XtraBars.BarButtonItem runItem;
    public DevExpress.XtraBars.BarButtonItem stopItem;
    public DevExpress.XtraBars.BarButtonItem stepItem;
    public DevExpress.XtraBars.BarButtonItem debugItem;
    public DevExpress.XtraBars.BarButtonItem openItem;
    public DevExpress.XtraBars.BarButtonItem saveItem;
    public DevExpress.XtraBars.BarButtonItem helpItem;
    public DevExpress.XtraBars.BarSubItem menuItem;
    public DevExpress.XtraBars.BarButtonItem closeItem;
    public DevExpress.XtraBars.BarButtonItem newItem;
    /// <summary>
    /// Reachable from subclasses and the same assembly, so they can see the tab pages.
    /// </summary>
    protected internal DevExpress.XtraTab.XtraTabControl tabControl;
    /// <summary>
    /// Ticks every 500 ms and rewrites the elapsed-time caption while running is true.
    /// </summary>
    private System.Windows.Forms.Timer progressTimer;
    private DevExpress.XtraBars.BarStaticItem messageStatus;
    protected DevExpress.XtraBars.BarButtonItem printItem;
    public DevExpress.XtraBars.BarSubItem searchMenu;
    public DevExpress.XtraBars.BarButtonItem gotoItem;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the container, which owns the image collection, the bar manager and the timer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Also wires the page-changed, close-button, header-button and Load handlers, and a
    /// SizeChanged handler that keeps each split panel at its 100-pixel minimum height.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorTabsForm));
        this.mainPanel = new DevExpress.XtraEditors.PanelControl();
        this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.imageList = new DevExpress.Utils.ImageCollection(this.components);
        this.placeholderPage = new DevExpress.XtraTab.XtraTabPage();
        this.barManager = new DevExpress.XtraBars.BarManager(this.components);
        this.toolBar = new DevExpress.XtraBars.Bar();
        this.runItem = new DevExpress.XtraBars.BarButtonItem();
        this.debugItem = new DevExpress.XtraBars.BarButtonItem();
        this.stepItem = new DevExpress.XtraBars.BarButtonItem();
        this.stopItem = new DevExpress.XtraBars.BarButtonItem();
        this.statusBar = new DevExpress.XtraBars.Bar();
        this.statusText = new DevExpress.XtraBars.BarStaticItem();
        this.messageStatus = new DevExpress.XtraBars.BarStaticItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.findItem = new DevExpress.XtraBars.BarButtonItem();
        this.replaceItem = new DevExpress.XtraBars.BarButtonItem();
        this.openItem = new DevExpress.XtraBars.BarButtonItem();
        this.saveItem = new DevExpress.XtraBars.BarButtonItem();
        this.lineStatus = new DevExpress.XtraBars.BarStaticItem();
        this.helpItem = new DevExpress.XtraBars.BarButtonItem();
        this.closeItem = new DevExpress.XtraBars.BarButtonItem();
        this.newItem = new DevExpress.XtraBars.BarButtonItem();
        this.menuItem = new DevExpress.XtraBars.BarSubItem();
        this.printItem = new DevExpress.XtraBars.BarButtonItem();
        this.searchMenu = new DevExpress.XtraBars.BarSubItem();
        this.gotoItem = new DevExpress.XtraBars.BarButtonItem();
        this.checkEditRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.comboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.progressTimer = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.imageList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditRepositoryItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxRepositoryItem)).BeginInit();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.splitContainer);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 31);
        this.mainPanel.Name = "panelMain";
        this.mainPanel.Size = new System.Drawing.Size(694, 377);
        this.mainPanel.TabIndex = 0;
        // 
        // splitContainer
        // 
        this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        this.splitContainer.Horizontal = false;
        this.splitContainer.Location = new System.Drawing.Point(0, 0);
        this.splitContainer.Name = "splitContainerControlLog";
        // 
        // splitContainer.Panel1
        // 
        this.splitContainer.Panel1.Controls.Add(this.tabControl);
        this.splitContainer.Panel1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer.Panel1.MinSize = 100;
        this.splitContainer.Panel1.Name = "";
        this.splitContainer.Panel1.Size = new System.Drawing.Size(694, 172);
        this.splitContainer.Panel1.TabIndex = 0;
        this.splitContainer.Panel1.Text = "splitContainerControlLog_Panel1";
        // 
        // splitContainer.Panel2
        // 
        this.splitContainer.Panel2.Location = new System.Drawing.Point(0, 177);
        this.splitContainer.Panel2.MinSize = 100;
        this.splitContainer.Panel2.Name = "";
        this.splitContainer.Panel2.Size = new System.Drawing.Size(694, 200);
        this.splitContainer.Panel2.TabIndex = 1;
        this.splitContainer.Panel2.Text = "splitContainerControlLog_Panel2";
        this.splitContainer.Size = new System.Drawing.Size(694, 377);
        this.splitContainer.SplitterPosition = 200;
        this.splitContainer.TabIndex = 0;
        this.splitContainer.Text = "splitContainerControlLog";
        // 
        // tabControl
        // 
        this.tabControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
        this.tabControl.Appearance.Options.UseFont = true;
        this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 10F);
        this.tabControl.AppearancePage.Header.Options.UseFont = true;
        this.tabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 10F);
        this.tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
        this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tabControl.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;
        this.tabControl.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
        new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, serializableAppearanceObject1, "", null, null, true)});
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        this.tabControl.Images = this.imageList;
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = "xtraTabControlResult";
        this.tabControl.PaintStyleName = "Office2010";
        this.tabControl.SelectedTabPage = this.placeholderPage;
        this.tabControl.Size = new System.Drawing.Size(694, 172);
        this.tabControl.TabIndex = 2;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.placeholderPage});
        this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnSelectedPageChanged);
        this.tabControl.CloseButtonClick += this.OnCloseButtonClick;
        this.tabControl.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.OnCustomHeaderButtonClick);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionMain.ImageStream")));
        // 
        // placeholderPage
        // 
        this.placeholderPage.Enabled = true;
        this.placeholderPage.Name = "xtraTabPagePlaceholder";
        this.placeholderPage.Size = new System.Drawing.Size(686, 141);
        this.placeholderPage.Text = "Placeholder";
        // 
        // barManager
        // 
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.toolBar,
        this.statusBar});
        this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
        new DevExpress.XtraBars.BarManagerCategory("Misc", new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc"))});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.imageList;
        this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.findItem,
        this.replaceItem,
        this.runItem,
        this.statusText,
        this.stopItem,
        this.openItem,
        this.saveItem,
        this.lineStatus,
        this.stepItem,
        this.debugItem,
        this.helpItem,
        this.closeItem,
        this.newItem,
        this.menuItem,
        this.messageStatus,
        this.printItem,
        this.searchMenu,
        this.gotoItem});
        this.barManager.MaxItemId = 27;
        this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.checkEditRepositoryItem,
        this.comboBoxRepositoryItem});
        this.barManager.StatusBar = this.statusBar;
        // 
        // toolBar
        // 
        this.toolBar.BarName = "tool";
        this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this.toolBar.DockCol = 0;
        this.toolBar.DockRow = 0;
        this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.toolBar.FloatLocation = new System.Drawing.Point(49, 167);
        this.toolBar.FloatSize = new System.Drawing.Size(46, 24);
        this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.runItem, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.debugItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.stepItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.stopItem)});
        this.toolBar.OptionsBar.AllowQuickCustomization = false;
        this.toolBar.OptionsBar.DisableClose = true;
        this.toolBar.OptionsBar.DisableCustomization = true;
        this.toolBar.OptionsBar.DrawDragBorder = false;
        this.toolBar.OptionsBar.UseWholeRow = true;
        this.toolBar.Text = "tool";
        // 
        // runItem
        // 
        this.runItem.Caption = "Favorite(&S)";
        this.runItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.runItem.Hint = "Register the command at present to a favorite";
        this.runItem.Id = 7;
        this.runItem.ImageIndex = 5;
        this.runItem.Name = "barButtonItemTool";
        this.runItem.ShortcutKeyDisplayString = "Control+S";
        // 
        // debugItem
        // 
        this.debugItem.Caption = "NthPageChars(&N)";
        this.debugItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.debugItem.Hint = "Show the results returned per page";
        this.debugItem.Id = 16;
        this.debugItem.ImageIndex = 11;
        this.debugItem.Name = "barButtonItemToolFontSize";
        this.debugItem.ShortcutKeyDisplayString = "F8";
        // 
        // stepItem
        // 
        this.stepItem.Caption = "Search(&F)";
        this.stepItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.stepItem.Hint = "Display the search form, and search the editor";
        this.stepItem.Id = 15;
        this.stepItem.ImageIndex = 10;
        this.stepItem.Name = "barButtonItemToolShowSearchForm";
        this.stepItem.ShortcutKeyDisplayString = "Ctrl+F";
        // 
        // stopItem
        // 
        this.stopItem.Caption = "Bugfix(&B)";
        this.stopItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.stopItem.Hint = "To work the script,also Interrupt the debugging";
        this.stopItem.Id = 9;
        this.stopItem.ImageIndex = 6;
        this.stopItem.Name = "barButtonItemToolDebugResume";
        // 
        // statusBar
        // 
        this.statusBar.BarName = "status";
        this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        this.statusBar.DockCol = 0;
        this.statusBar.DockRow = 0;
        this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        this.statusBar.FloatLocation = new System.Drawing.Point(70, 651);
        this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.statusText),
        new DevExpress.XtraBars.LinkPersistInfo(this.messageStatus)});
        this.statusBar.OptionsBar.AllowQuickCustomization = false;
        this.statusBar.OptionsBar.DisableClose = true;
        this.statusBar.OptionsBar.DisableCustomization = true;
        this.statusBar.OptionsBar.DrawDragBorder = false;
        this.statusBar.OptionsBar.UseWholeRow = true;
        this.statusBar.Text = "status";
        // 
        // statusText
        // 
        this.statusText.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
        this.statusText.Caption = "Status";
        this.statusText.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.statusText.Id = 8;
        this.statusText.Name = "barStaticItemStatus";
        this.statusText.TextAlignment = System.Drawing.StringAlignment.Near;
        this.statusText.Width = 150;
        // 
        // messageStatus
        // 
        this.messageStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
        this.messageStatus.Id = 23;
        this.messageStatus.Name = "barStaticItemMessage";
        this.messageStatus.TextAlignment = System.Drawing.StringAlignment.Near;
        this.messageStatus.Width = 32;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(694, 31);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 408);
        this.barDockControlBottom.Size = new System.Drawing.Size(694, 25);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 377);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(694, 31);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 377);
        // 
        // findItem
        // 
        this.findItem.Caption = "Connect(&C)";
        this.findItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.findItem.Id = 2;
        this.findItem.ImageIndex = 3;
        this.findItem.Name = "barButtonItemConnectionDatabase";
        this.findItem.ShortcutKeyDisplayString = "F1";
        // 
        // replaceItem
        // 
        this.replaceItem.Caption = "Exit(&X)";
        this.replaceItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.replaceItem.Id = 4;
        this.replaceItem.ImageIndex = 4;
        this.replaceItem.Name = "barButtonItemFileExit";
        this.replaceItem.ShortcutKeyDisplayString = "F2";
        // 
        // openItem
        // 
        this.openItem.Caption = "Step(&T)";
        this.openItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.openItem.Id = 10;
        this.openItem.ImageIndex = 7;
        this.openItem.Name = "barButtonItemToolDebugStep";
        // 
        // saveItem
        // 
        this.saveItem.Caption = "Nextstep(&I)";
        this.saveItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.saveItem.Id = 11;
        this.saveItem.ImageIndex = 8;
        this.saveItem.Name = "barButtonItemToolDebugStepInto";
        // 
        // lineStatus
        // 
        this.lineStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
        this.lineStatus.Id = 14;
        this.lineStatus.Name = "barStaticItemCaret";
        this.lineStatus.TextAlignment = System.Drawing.StringAlignment.Near;
        this.lineStatus.Width = 32;
        // 
        // helpItem
        // 
        this.helpItem.Caption = "Monitor(&W)";
        this.helpItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.helpItem.Id = 17;
        this.helpItem.ImageIndex = 12;
        this.helpItem.Name = "barButtonItemToolDebugMonitor";
        // 
        // closeItem
        // 
        this.closeItem.Caption = "No history[&0]";
        this.closeItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.closeItem.Id = 18;
        this.closeItem.ImageIndex = 15;
        this.closeItem.Name = "barButtonItemConnectionHistoryRecent";
        // 
        // newItem
        // 
        this.newItem.Caption = "History";
        this.newItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.newItem.Id = 19;
        this.newItem.ImageIndex = 16;
        this.newItem.Name = "barButtonItemConnectionHistory";
        // 
        // menuItem
        // 
        this.menuItem.Caption = "Old command lists";
        this.menuItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.menuItem.Id = 22;
        this.menuItem.ImageIndex = 14;
        this.menuItem.Name = "barSubItemOldCommand";
        // 
        // printItem
        // 
        this.printItem.Caption = "Run(&R)";
        this.printItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.printItem.Id = 24;
        this.printItem.ImageIndex = 17;
        this.printItem.Name = "barButtonItemRun";
        // 
        // searchMenu
        // 
        this.searchMenu.Caption = "Connection format";
        this.searchMenu.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.searchMenu.Id = 25;
        this.searchMenu.ImageIndex = 4;
        this.searchMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.replaceItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.gotoItem)});
        this.searchMenu.Name = "barSubItemMenu";
        this.searchMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
        // 
        // gotoItem
        // 
        this.gotoItem.Caption = "History(&H)";
        this.gotoItem.CategoryGuid = new System.Guid("fd3c20a1-dbbc-44c3-933c-6259f9386ecc");
        this.gotoItem.Id = 26;
        this.gotoItem.Name = "barButtonItemConnectionHistoryDropDown";
        // 
        // checkEditRepositoryItem
        // 
        this.checkEditRepositoryItem.AutoHeight = false;
        this.checkEditRepositoryItem.Name = "repositoryItemCheckEditDebugger";
        // 
        // comboBoxRepositoryItem
        // 
        this.comboBoxRepositoryItem.AutoHeight = false;
        this.comboBoxRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxRepositoryItem.ImmediatePopup = true;
        this.comboBoxRepositoryItem.Name = "repositoryItemButtonEditTextSelect";
        this.comboBoxRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // progressTimer
        // 
        this.progressTimer.Interval = 500;
        this.progressTimer.Tick += new System.EventHandler(delegate(object sender, EventArgs arg)
        {
            if (running)
            {
                SetInterval(DateTime.Now - startTime, false);
            }
        });
        // 
        // EditorTabsForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Segoe UI", 10F);
        this.Name = "xtraFormMain";
        this.Size = new System.Drawing.Size(694, 433);
        this.Load += new System.EventHandler(this.OnLoad);
        this.SizeChanged += new System.EventHandler(delegate (object sender, EventArgs e)
        {
            if (this.splitContainer.Panel1.Height < splitContainer.Panel1.MinSize)
            {
                this.splitContainer.Panel1.Height = splitContainer.Panel1.MinSize;
            }
            else if (this.splitContainer.Panel2.Height < splitContainer.Panel2.MinSize)
            {
                this.splitContainer.Panel2.Height = splitContainer.Panel2.MinSize;
            }
        });

        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.imageList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditRepositoryItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxRepositoryItem)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
