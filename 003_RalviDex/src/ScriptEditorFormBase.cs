using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

internal class ScriptEditorFormBase : BaseChildForm, IWidget, IRecordSet
{
  /// <summary>
  /// Immutable record stored in each tab page's Tag. FindTab, GetTabInfos and GetActiveEditor cast
  /// every page's Tag to this type, so every page added to tcScripts must carry one.
  /// </summary>
  public class ScriptTabInfo
  {
    private readonly int tabId;

    private readonly ScriptEditorControlBase editor;

    private readonly XtraTabPage tabPage;

    internal ScriptTabInfo(int tabId, ScriptEditorControlBase editor, XtraTabPage tabPage)
    {
      this.tabPage = tabPage;
      this.tabId = tabId;
      this.editor = editor;
    }

    public int TabId
    {
      get
      {
        return this.tabId;
      }
    }

    /// <summary>
    /// False only for the page created by SetMinConnections, which passes a null editor. Callers
    /// check this before they touch Editor.
    /// </summary>
    public bool HasEditor
    {
      get
      {
        return this.Editor != null;
      }
    }

    public ScriptEditorControlBase Editor
    {
      get
      {
        return this.editor;
      }
    }

    public XtraTabPage TabPage
    {
      get
      {
        return this.tabPage;
      }
    }
  }

  private IColumnView addScriptButton;

  private IColumnView removeScriptButton;

  private IColumnView addFavoriteButton;

  private IColumnView removeFavoriteButton;

  private IColumnView executeButton;

  private IColumnView executeSelectedButton;

  private IColumnView executeUnderCursorButton;

  private IColumnView abortButton;

  /// <summary>
  /// Readonly and assigned directly in the constructor, so unlike the other bound buttons it has no
  /// private setter.
  /// </summary>
  private readonly IColumnView executeFromFileButton;

  private IColumnView openFileButton;

  private IColumnView saveFileButton;

  private IColumnView optionsButton;

  private readonly ITextBinding scriptFileEdit;

  private readonly ICheckBinding logToFileCheck;

  private readonly ITextBinding logFileEdit;

  private readonly ICheckBinding abortOnErrorCheck;

  private ScriptTextChangedHandler textChangedHandler;

  private SelectedIndexChangedHandler tabSwitchedHandler;

  private ScriptClosedHandler tabClosedHandler;

  private SelectedTextChangedHandler statusTextHandler;

  private SelectedLineChangedHandler cursorLineHandler;

  private FavoriteOpenedHandler favoriteSelectedHandler;

  /// <summary>
  /// A counter rather than a flag. Each increment is paired with a decrement in a finally block, so
  /// overlapping suppressed sections keep it above zero until the last one ends. Outgoing
  /// tab-switch and text notifications fire only when it is 0.
  /// </summary>
  private int suppressEventsCount;

  /// <summary>
  /// Marks the last OnRefreshRequested call for the one-second throttle in WriteOutput. Rename
  /// resets it so that the first second of a run is throttled too.
  /// </summary>
  private DateTime lastRefreshTime;

  private DateTime executionStartTime;

  /// <summary>
  /// Value from SetLength, applied only in the Load handler. A value of 0 keeps the designer's
  /// splitter position of 150.
  /// </summary>
  private int savedSplitterPosition;

  /// <summary>
  /// Null until Assign is called. GetEditorFont then falls back to the form's own Font.
  /// </summary>
  private Font editorFont;

  /// <summary>
  /// Volatile because Rename and Reset write it and the timer tick reads it.
  /// </summary>
  private volatile bool isExecuting;

  private readonly ScriptFromFileControl scriptFromFileControl;

  /// <summary>
  /// Matches the image collection slot keyed "favorite.png" (index 14). It marks favorite tabs and
  /// favorite menu items.
  /// </summary>
  private const int FavoriteImageIndex = 14;

  private IContainer designerComponents;

  private DevExpress.XtraBars.BarDockControl barDockControlTop;

  private DevExpress.XtraBars.BarDockControl barDockControlBottom;

  private DevExpress.XtraBars.BarDockControl barDockControlLeft;

  private DevExpress.XtraBars.BarDockControl barDockControlRight;

  private RepositoryItemComboBox repositoryItemComboBox1;

  private RepositoryItemCheckEdit repositoryItemCheckEdit1;

  private XtraTabPage tpScript;

  protected SplitContainerControl sccMain;

  protected PanelControl paMain;

  public DevExpress.XtraBars.Bar statusBar;

  public BarManager barManager;

  public ImageCollection imageCollection;

  public DevExpress.XtraBars.Bar toolBar;

  public BarStaticItem bsiExecTime;

  protected BarStaticItem bsiEmpty;

  public BarButtonItem bbOpenFile;

  public BarButtonItem bbSaveFile;

  public BarButtonItem bbExecute;

  public BarButtonItem bbiAbort;

  public BarButtonItem bbExecuteSelected;

  public BarButtonItem bbExecuteUnderCursor;

  public BarButtonItem bbAddScript;

  public BarButtonItem bbRemoveScript;

  public BarButtonItem bbOptions;

  public BarSubItem bbFavorites;

  public BarButtonItem bbAddFavorite;

  public BarButtonItem bbRemoveFavorite;

  protected internal XtraTabControl tcScripts;

  private System.Windows.Forms.Timer executionTimer;

  private BarStaticItem bsiEmptyItem;

  protected BarButtonItem bbExecuteFromFile;


  public ScriptEditorFormBase()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Wraps each bar item through the binder so callers work with IColumnView objects, and binds the
  /// four inputs of the shared ScriptFromFileControl. It clears the designer's placeholder tab,
  /// which has no ScriptTabInfo tag. It also puts bbAddFavorite into the favorites submenu as a
  /// placeholder, and Replace removes that placeholder on the first real favorite.
  /// </summary>
  public ScriptEditorFormBase(IControlBinder controlFactory)
  {
    InitializeComponent();
    bsiExecTime.Caption = string.Empty;
    SetExecuteButton(controlFactory.BindBarItem(bbExecute));
    SetExecuteSelectedButton(controlFactory.BindBarItem(bbExecuteSelected));
    SetExecuteUnderCursorButton(controlFactory.BindBarItem(bbExecuteUnderCursor));
    SetAbortButton(controlFactory.BindBarItem(bbiAbort));
    executeFromFileButton = controlFactory.BindBarItem(bbExecuteFromFile);
    SetSaveFileButton(controlFactory.BindBarItem(bbSaveFile));
    SetOpenFileButton(controlFactory.BindBarItem(bbOpenFile));
    SetAddScriptButton(controlFactory.BindBarItem(bbAddScript));
    SetRemoveScriptButton(controlFactory.BindBarItem(bbRemoveScript));
    SetOptionsButton(controlFactory.BindBarItem(bbOptions));
    SetAddFavoriteButton(controlFactory.BindBarItem(bbAddFavorite));
    SetRemoveFavoriteButton(controlFactory.BindBarItem(bbRemoveFavorite));
    scriptFromFileControl = new ScriptFromFileControl();
    scriptFileEdit = controlFactory.BindTextEdit(scriptFromFileControl.ScriptFileText(), null);
    logToFileCheck = controlFactory.BindCheck(scriptFromFileControl.LogToFileCheck(), null);
    logFileEdit = controlFactory.BindTextEdit(scriptFromFileControl.LogFileText(), scriptFromFileControl.LogFileLabel());
    abortOnErrorCheck = controlFactory.BindCheck(scriptFromFileControl.AbortOnErrorCheck(), null);
    tcScripts.TabPages.Clear();
    bbFavorites.AddItem(bbAddFavorite);
    savedSplitterPosition = 0;
  }

  /// <summary>
  /// Acts only when shortcuts are enabled: it moves focus into the active tab's editor. Disabling
  /// does nothing here, and on the execute-from-file tab there is no editor to focus.
  /// </summary>
  public override void SetShortcutsEnabled(bool enabled)
  {
    if (enabled)
    {
      ScriptEditorControlBase activeEditor = GetActiveEditor();
      if (activeEditor != null)
      {
        activeEditor.FocusEditor();
      }
    }
  }

  /// <summary>
  /// Starts the execution display. It resets both timestamps so that elapsed time and refresh
  /// throttling count from now, then starts the 500 ms timer that updates bsiExecTime.
  /// </summary>
  public virtual void Rename(string text)
  {
    isExecuting = true;
    bsiExecTime.Caption = "Executing...";
    lastRefreshTime = DateTime.Now;
    executionStartTime = DateTime.Now;
    executionTimer.Enabled = true;
  }

  /// <summary>
  /// Stops the ticking only. The caption keeps its last value until Wait writes the final time.
  /// </summary>
  public virtual void Reset()
  {
    isExecuting = false;
    executionTimer.Enabled = false;
  }

  /// <summary>
  /// Callable from any thread. Off the UI thread it re-posts itself with BeginInvoke and returns at
  /// once, before the text is written. Import writes without a line break and Export writes with
  /// one.
  /// </summary>
  public void Import(string text)
  {
    if (InvokeRequired)
    {
      BeginInvoke(new ScriptEditorFormBase.AppendOutputHandler(Import), text);
      return;
    }
    WriteOutput(text, false);
  }

  public void Export(string text)
  {
    if (InvokeRequired)
    {
      BeginInvoke(new ScriptEditorFormBase.AppendOutputLineHandler(Export), text);
      return;
    }
    WriteOutput(text, true);
  }

  /// <summary>
  /// Shows the final duration with the "Execution time:" prefix, while timer ticks show the bare
  /// number.
  /// </summary>
  public void Wait(TimeSpan elapsed)
  {
    ShowExecutionTime(elapsed, true);
  }

  private void ShowExecutionTime(TimeSpan elapsed, bool withPrefix)
  {
    if (InvokeRequired)
    {
      BeginInvoke(new ScriptEditorFormBase.ShowExecutionTimeHandler(ShowExecutionTime), elapsed, withPrefix);
      return;
    }
    // "N1" gives one decimal with culture-specific separators. For example, 12.06 s becomes
    // "12.1s", which with the prefix reads "Execution time: 12.1s".
    string text = string.Format("{0:N1}s", elapsed.TotalSeconds);
    bsiExecTime.Caption = withPrefix ? string.Format("Execution time: {0}", text) : text;
  }

  /// <summary>
  /// Runs suppressed so that any SelectedPageChanged raised when the page is added does not reach
  /// tabSwitchedHandler. The editor comes from CreateScriptEditor, so a derived form must override
  /// that method for this call to work.
  /// </summary>
  public void AddEntry(int tabId, string scriptText, string caption, bool isFavorite)
  {
    suppressEventsCount++;
    try
    {
      ScriptEditorControlBase editor = CreateScriptEditor();
      DevExpress.XtraTab.XtraTabPage xtraTabPage = new DevExpress.XtraTab.XtraTabPage();
      // The header is cut to 15 characters, and the full caption stays visible in the tooltip.
      xtraTabPage.Text = ShortenCaption(caption, true);
      xtraTabPage.Tooltip = caption;
      xtraTabPage.ImageIndex = isFavorite ? FavoriteImageIndex : -1;
      // Tag is set before the page is added to tcScripts, so handlers that read Tag during Add
      // already find the ScriptTabInfo.
      xtraTabPage.Tag = new ScriptTabInfo(tabId, editor, xtraTabPage);
      editor.Parent = xtraTabPage;
      editor.Dock = DockStyle.Fill;
      editor.GetEditor().Font = GetEditorFont();
      editor.SetEditorText(scriptText);
      // Delete removes these handlers with new delegate instances. That works because delegates
      // compare equal when their target and method match.
      editor.AddEditorActionHandler(new EditorActionHandler(OnEditorAction));
      editor.AddTextChangedHandler(new EditorTextHandler(OnEditorTextChanged));
      tcScripts.TabPages.Add(xtraTabPage);
    }
    finally
    {
      suppressEventsCount--;
    }
  }

  /// <summary>
  /// Detaches both handlers before the page goes, so the removed editor no longer feeds this form.
  /// OnScriptEditorRemoved gives a derived form the chance to release the editor.
  /// </summary>
  public void Delete(int tabId)
  {
    suppressEventsCount++;
    try
    {
      ScriptTabInfo tabInfo = FindTab(tabId);
      if (tabInfo.HasEditor)
      {
        tabInfo.Editor.RemoveEditorActionHandler(new EditorActionHandler(OnEditorAction));
        tabInfo.Editor.RemoveTextChangedHandler(new EditorTextHandler(OnEditorTextChanged));
        OnScriptEditorRemoved(tabInfo.Editor);
      }
      tcScripts.TabPages.Remove(tabInfo.TabPage);
    }
    finally
    {
      suppressEventsCount--;
    }
  }

  /// <summary>
  /// Changes only the header text, tooltip and favorite icon. The editor and its text are left as
  /// they are.
  /// </summary>
  public void Update(int tabId, string caption, bool isFavorite)
  {
    ScriptTabInfo tabInfo = FindTab(tabId);
    tabInfo.TabPage.Text = ShortenCaption(caption, true);
    tabInfo.TabPage.Tooltip = caption;
    tabInfo.TabPage.ImageIndex = (isFavorite ? FavoriteImageIndex : -1);
  }

  /// <summary>
  /// Creates the single execute-from-file tab. A second call with an id that already exists does
  /// nothing. The one shared scriptFromFileControl is re-parented into the new page, and the tab's
  /// ScriptTabInfo has a null editor.
  /// </summary>
  public void SetMinConnections(int tabId)
  {
    if (FindTab(tabId) == null)
    {
      suppressEventsCount++;
      try
      {
        DevExpress.XtraTab.XtraTabPage xtraTabPage = new DevExpress.XtraTab.XtraTabPage
        {
          Text = "Execute from File",
          Tooltip = "Execute from File",
          ImageIndex = -1,
          BackColor = SystemColors.Control
        };
        xtraTabPage.Tag = new ScriptTabInfo(tabId, null, xtraTabPage);
        tcScripts.TabPages.Add(xtraTabPage);
        scriptFromFileControl.Parent = xtraTabPage;
        scriptFromFileControl.Dock = DockStyle.Fill;
      }
      finally
      {
        suppressEventsCount--;
      }
    }
  }

  /// <summary>
  /// Appends a favorite menu item whose Tag holds favoriteId, which the click handler and Retire
  /// read back. If the submenu holds only the placeholder bbAddFavorite, that link is removed
  /// first. The caption is cut to 40 characters, and the hint shows the full script and
  /// description.
  /// </summary>
  public void Replace(int favoriteId, string scriptText, string description)
  {
    if (bbFavorites.ItemLinks.Count == 1 && bbFavorites.ItemLinks[0].Item == bbAddFavorite)
    {
      bbFavorites.ItemLinks.RemoveAt(0);
    }
    string text = ShortenCaption(scriptText, false);
    BarButtonItem barButtonItem = new BarButtonItem(barManager, text, FavoriteImageIndex)
    {
      Hint = scriptText + "\r\n\r\n" + description,
      Tag = favoriteId
    };
    barButtonItem.ItemClick += favoriteItem_ItemClick;
    bbFavorites.ItemLinks.Add(barButtonItem);
  }

  /// <summary>
  /// Removes the first link whose item Tag equals favoriteId and stops there. If no link matches,
  /// nothing changes.
  /// </summary>
  public void Retire(int favoriteId)
  {
    for (int index = 0; index < bbFavorites.ItemLinks.Count; index++)
    {
      if ((int)bbFavorites.ItemLinks[index].Item.Tag == favoriteId)
      {
        bbFavorites.ItemLinks.RemoveAt(index);
        break;
      }
    }
  }

  /// <summary>
  /// Stores the font so tabs created later through AddEntry pick it up via GetEditorFont, and
  /// applies it to every existing editor tab. The execute-from-file tab is skipped.
  /// </summary>
  public virtual void Assign(string fontName, int fontSize)
  {
    editorFont = new Font(fontName, fontSize);
    foreach (ScriptTabInfo current in GetTabInfos())
    {
      if (current.HasEditor)
      {
        current.Editor.GetEditor().Font = editorFont;
      }
    }
  }

  /// <summary>
  /// Returns the live splitter position. SetLength only stores a value that the Load handler
  /// applies, so it has a visible effect only if called before Load.
  /// </summary>
  public int Length()
  {
    return sccMain.SplitterPosition;
  }

  public void SetLength(int splitterPosition)
  {
    savedSplitterPosition = splitterPosition;
  }

  /// <summary>
  /// Replaces the active editor's text under suppression, so any OnEditorAction this triggers is
  /// not echoed back to textChangedHandler.
  /// </summary>
  public void Remove(string text)
  {
    suppressEventsCount++;
    try
    {
      GetActiveEditor().SetEditorText(text);
    }
    finally
    {
      suppressEventsCount--;
    }
  }

  /// <summary>
  /// While suppressed, selecting the page does not notify tabSwitchedHandler. The status and line
  /// handlers are called directly, so listeners see the newly shown editor's selection and cursor
  /// line.
  /// </summary>
  public void Skip(int tabId)
  {
    suppressEventsCount++;
    try
    {
      ScriptTabInfo tabInfo = FindTab(tabId);
      tcScripts.SelectedTabPage = tabInfo.TabPage;
      if (tabInfo.HasEditor)
      {
        tabInfo.Editor.FocusEditor();
        SelectedTextChangedHandler statusHandler = statusTextHandler;
        if (statusHandler != null)
        {
          statusHandler(tabInfo.Editor.GetEditor().SelectedText);
        }
        SelectedLineChangedHandler cursorHandler = cursorLineHandler;
        if (cursorHandler != null)
        {
          cursorHandler(tabInfo.Editor.GetEditor().Selection.Start.iLine);
        }
      }
    }
    finally
    {
      suppressEventsCount--;
    }
  }

  protected virtual void OnOutputWritten(string text, bool newLine)
  {
  }

  protected virtual ScriptEditorControlBase CreateScriptEditor()
  {
    return null;
  }

  protected virtual void OnScriptEditorRemoved(ScriptEditorControlBase editor)
  {
  }

  /// <summary>
  /// F5 maps to Items() (execute), F6 to Values() (execute under cursor) and F9 to Keys() (execute
  /// selected). Each calls Clear only if the binding is enabled, and returns true even when it is
  /// disabled, so the key never reaches the editor. Other keys go to the base class.
  /// </summary>
  protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
  {
    if (keyData != System.Windows.Forms.Keys.F5)
    {
      if (keyData != System.Windows.Forms.Keys.F6)
      {
        if (keyData == System.Windows.Forms.Keys.F9)
        {
          if (Keys().IsEnabled())
          {
            Keys().Clear();
          }
          return true;
        }
      }
      else
      {
        if (Values().IsEnabled())
        {
          Values().Clear();
        }
        return true;
      }
    }
    else
    {
      if (Items().IsEnabled())
      {
        Items().Clear();
      }
      return true;
    }
    return base.ProcessCmdKey(ref msg, keyData);
  }

  /// <summary>
  /// Forwards the editor's full text to textChangedHandler, but only when no suppressed section is
  /// running.
  /// </summary>
  private void OnEditorAction(ScriptEditorControlBase editor)
  {
    if (suppressEventsCount == 0)
    {
      if (textChangedHandler != null)
      {
        textChangedHandler(editor.GetEditorText());
      }
    }
  }

  /// <summary>
  /// Linear scan over the tab pages. Returns null when no page carries tabId.
  /// </summary>
  private ScriptTabInfo FindTab(int tabId)
  {
    return GetTabInfos().FirstOrDefault(tabInfo => tabInfo.TabId == tabId);
  }

  /// <summary>
  /// A lazy projection that casts each page's Tag. A page without a ScriptTabInfo Tag would fail
  /// the cast during enumeration.
  /// </summary>
  private IEnumerable<ScriptTabInfo> GetTabInfos()
  {
    return ((IEnumerable<XtraTabPage>)tcScripts.TabPages).Select(page => (ScriptTabInfo)page.Tag);
  }

  /// <summary>
  /// Every call reaches OnOutputWritten, but OnRefreshRequested runs only when more than 1 s has
  /// passed. Example: with lastRefreshTime at t, writes at t+0.4 s and t+0.9 s skip the refresh,
  /// and a write at t+1.2 s refreshes and moves lastRefreshTime to t+1.2 s.
  /// </summary>
  private void WriteOutput(string text, bool newLine)
  {
    OnOutputWritten(text, newLine);
    DateTime now = DateTime.Now;
    if (now.Subtract(lastRefreshTime).TotalSeconds > 1.0)
    {
      OnRefreshRequested();
      lastRefreshTime = now;
    }
  }

  protected virtual void OnRefreshRequested()
  {
  }

  /// <summary>
  /// Ignores editors on background tabs. It is not gated by suppressEventsCount, so status and
  /// cursor updates flow even during suppressed sections.
  /// </summary>
  private void OnEditorTextChanged(ScriptEditorControlBase editor, string statusText)
  {
    if (editor != GetActiveEditor())
    {
      return;
    }
    SelectedTextChangedHandler statusHandler = statusTextHandler;
    if (statusHandler != null)
    {
      statusHandler(statusText);
    }
    SelectedLineChangedHandler cursorHandler = cursorLineHandler;
    if (cursorHandler != null)
    {
      cursorHandler(editor.GetEditor().Selection.Start.iLine);
    }
  }

  /// <summary>
  /// Turns CR and LF into spaces, then truncates so the result is exactly maxLength characters.
  /// Example: a 20-character caption for a tab keeps its first 12 characters plus "...", giving 15.
  /// A caption of exactly 15 characters is kept whole, and "\r\n" becomes two spaces.
  /// </summary>
  private static string ShortenCaption(string text, bool forTab)
  {
    int maxLength = forTab ? 15 : 40;
    string result = text.Replace('\r', ' ').Replace('\n', ' ');
    if (result.Length > maxLength)
    {
      result = result.Substring(0, maxLength - 3) + "...";
    }
    return result;
  }

  /// <summary>
  /// The favorite id comes from the item's Tag, which Replace set.
  /// </summary>
  private void favoriteItem_ItemClick(object sender, ItemClickEventArgs e)
  {
    int favoriteId = (int)e.Item.Tag;
    favoriteSelectedHandler(favoriteId);
  }

  /// <summary>
  /// The accessor and setter pairs below expose the bound bar items under the interface's names.
  /// Indexes returns add-script, Options remove-script, Sessions add-favorite, Cursors
  /// remove-favorite, Items execute, Keys execute-selected, Values execute-under-cursor, Filters
  /// abort, Collation execute-from-file, Sorts open-file, Projections save-file and Transactions
  /// options.
  /// </summary>
  public IColumnView Indexes()
  {
    return addScriptButton;
  }

  private void SetAddScriptButton(IColumnView button)
  {
    addScriptButton = button;
  }

  public IColumnView Options()
  {
    return removeScriptButton;
  }

  private void SetRemoveScriptButton(IColumnView button)
  {
    removeScriptButton = button;
  }

  public IColumnView Sessions()
  {
    return addFavoriteButton;
  }

  private void SetAddFavoriteButton(IColumnView button)
  {
    addFavoriteButton = button;
  }

  public IColumnView Cursors()
  {
    return removeFavoriteButton;
  }

  private void SetRemoveFavoriteButton(IColumnView button)
  {
    removeFavoriteButton = button;
  }

  public IColumnView Items()
  {
    return executeButton;
  }

  private void SetExecuteButton(IColumnView button)
  {
    executeButton = button;
  }

  public IColumnView Keys()
  {
    return executeSelectedButton;
  }

  private void SetExecuteSelectedButton(IColumnView button)
  {
    executeSelectedButton = button;
  }

  public IColumnView Values()
  {
    return executeUnderCursorButton;
  }

  private void SetExecuteUnderCursorButton(IColumnView button)
  {
    executeUnderCursorButton = button;
  }

  public IColumnView Filters()
  {
    return abortButton;
  }

  private void SetAbortButton(IColumnView button)
  {
    abortButton = button;
  }

  public IColumnView Collation()
  {
    return executeFromFileButton;
  }

  public IColumnView Sorts()
  {
    return openFileButton;
  }

  private void SetOpenFileButton(IColumnView button)
  {
    openFileButton = button;
  }

  public IColumnView Projections()
  {
    return saveFileButton;
  }

  private void SetSaveFileButton(IColumnView button)
  {
    saveFileButton = button;
  }

  public IColumnView Transactions()
  {
    return optionsButton;
  }

  private void SetOptionsButton(IColumnView button)
  {
    optionsButton = button;
  }

  /// <summary>
  /// These four return the bindings of the ScriptFromFileControl inputs that were created in the
  /// constructor.
  /// </summary>
  public ITextBinding CursorSettings()
  {
    return scriptFileEdit;
  }

  public ICheckBinding BatchSettings()
  {
    return logToFileCheck;
  }

  public ITextBinding ProjectionSettings()
  {
    return logFileEdit;
  }

  public ICheckBinding SortSettings()
  {
    return abortOnErrorCheck;
  }

  /// <summary>
  /// Falls back to the form's Font, which is set in InitializeComponent, until Assign sets
  /// editorFont.
  /// </summary>
  protected Font GetEditorFont()
  {
    return editorFont ?? Font;
  }

  public void AddChanged(ScriptTextChangedHandler handler)
  {
    ScriptTextChangedHandler current = textChangedHandler;
    ScriptTextChangedHandler previous;
    do
    {
      previous = current;
      ScriptTextChangedHandler combined = (ScriptTextChangedHandler)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange(ref textChangedHandler, combined, previous);
    }
    while (current != previous);
  }

  public void RemoveChanged(ScriptTextChangedHandler handler)
  {
    ScriptTextChangedHandler current = textChangedHandler;
    ScriptTextChangedHandler previous;
    do
    {
      previous = current;
      ScriptTextChangedHandler combined = (ScriptTextChangedHandler)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange(ref textChangedHandler, combined, previous);
    }
    while (current != previous);
  }

  public void AddLoaded(SelectedIndexChangedHandler handler)
  {
    SelectedIndexChangedHandler current = tabSwitchedHandler;
    SelectedIndexChangedHandler previous;
    do
    {
      previous = current;
      SelectedIndexChangedHandler combined = (SelectedIndexChangedHandler)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange(ref tabSwitchedHandler, combined, previous);
    }
    while (current != previous);
  }

  public void RemoveLoaded(SelectedIndexChangedHandler handler)
  {
    SelectedIndexChangedHandler current = tabSwitchedHandler;
    SelectedIndexChangedHandler previous;
    do
    {
      previous = current;
      SelectedIndexChangedHandler combined = (SelectedIndexChangedHandler)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange(ref tabSwitchedHandler, combined, previous);
    }
    while (current != previous);
  }

  public void AddSaved(ScriptClosedHandler handler)
  {
    ScriptClosedHandler current = tabClosedHandler;
    ScriptClosedHandler previous;
    do
    {
      previous = current;
      ScriptClosedHandler combined = (ScriptClosedHandler)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange(ref tabClosedHandler, combined, previous);
    }
    while (current != previous);
  }

  public void RemoveSaved(ScriptClosedHandler handler)
  {
    ScriptClosedHandler current = tabClosedHandler;
    ScriptClosedHandler previous;
    do
    {
      previous = current;
      ScriptClosedHandler combined = (ScriptClosedHandler)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange(ref tabClosedHandler, combined, previous);
    }
    while (current != previous);
  }

  public void AddFailed(SelectedTextChangedHandler handler)
  {
    SelectedTextChangedHandler current = statusTextHandler;
    SelectedTextChangedHandler previous;
    do
    {
      previous = current;
      SelectedTextChangedHandler combined = (SelectedTextChangedHandler)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange(ref statusTextHandler, combined, previous);
    }
    while (current != previous);
  }

  public void RemoveFailed(SelectedTextChangedHandler handler)
  {
    SelectedTextChangedHandler current = statusTextHandler;
    SelectedTextChangedHandler previous;
    do
    {
      previous = current;
      SelectedTextChangedHandler combined = (SelectedTextChangedHandler)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange(ref statusTextHandler, combined, previous);
    }
    while (current != previous);
  }

  public void AddClosed(SelectedLineChangedHandler handler)
  {
    SelectedLineChangedHandler current = cursorLineHandler;
    SelectedLineChangedHandler previous;
    do
    {
      previous = current;
      SelectedLineChangedHandler combined = (SelectedLineChangedHandler)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange(ref cursorLineHandler, combined, previous);
    }
    while (current != previous);
  }

  public void RemoveClosed(SelectedLineChangedHandler handler)
  {
    SelectedLineChangedHandler current = cursorLineHandler;
    SelectedLineChangedHandler previous;
    do
    {
      previous = current;
      SelectedLineChangedHandler combined = (SelectedLineChangedHandler)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange(ref cursorLineHandler, combined, previous);
    }
    while (current != previous);
  }

  public void AddRefreshed(FavoriteOpenedHandler handler)
  {
    FavoriteOpenedHandler current = favoriteSelectedHandler;
    FavoriteOpenedHandler previous;
    do
    {
      previous = current;
      FavoriteOpenedHandler combined = (FavoriteOpenedHandler)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange(ref favoriteSelectedHandler, combined, previous);
    }
    while (current != previous);
  }

  public void RemoveRefreshed(FavoriteOpenedHandler handler)
  {
    FavoriteOpenedHandler current = favoriteSelectedHandler;
    FavoriteOpenedHandler previous;
    do
    {
      previous = current;
      FavoriteOpenedHandler combined = (FavoriteOpenedHandler)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange(ref favoriteSelectedHandler, combined, previous);
    }
    while (current != previous);
  }

  /// <summary>
  /// Returns null on the execute-from-file tab. It reads SelectedTabPage.Tag directly, so a page
  /// must be selected.
  /// </summary>
  private ScriptEditorControlBase GetActiveEditor()
  {
    ScriptTabInfo tabInfo = (ScriptTabInfo)tcScripts.SelectedTabPage.Tag;
    if (!tabInfo.HasEditor)
    {
      return null;
    }
    return tabInfo.Editor;
  }

  /// <summary>
  /// Reports the id of the newly selected tab, unless the change was made inside a suppressed
  /// section.
  /// </summary>
  private void tcScripts_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
  {
    if (suppressEventsCount == 0 && tabSwitchedHandler != null)
    {
      int tabId = ((ScriptTabInfo)tcScripts.SelectedTabPage.Tag).TabId;
      tabSwitchedHandler(tabId);
    }
  }

  /// <summary>
  /// Only reports the tab id to tabClosedHandler. The page stays until Delete is called for that
  /// id.
  /// </summary>
  private void tcScripts_CloseButtonClick(object sender, EventArgs e)
  {
    XtraTabPage xtraTabPage = (XtraTabPage)((ClosePageButtonEventArgs)e).Page;
    ScriptTabInfo tabInfo = (ScriptTabInfo)xtraTabPage.Tag;
    if (tabClosedHandler != null)
    {
      tabClosedHandler(tabInfo.TabId);
    }
  }

  /// <summary>
  /// The "+" header button takes the same path as the add-script binding: it calls Clear only if
  /// that binding is enabled.
  /// </summary>
  private void tcScripts_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
  {
    if (Indexes().IsEnabled())
    {
      Indexes().Clear();
    }
  }

  /// <summary>
  /// Keeps both split panels at or above their MinSize of 100. Because of the early return, at most
  /// one panel is adjusted per event.
  /// </summary>
  private void ScriptEditorFormBase_SizeChanged(object sender, EventArgs e)
  {
    if (sccMain.Panel1.Height < sccMain.Panel1.MinSize)
    {
      sccMain.Panel1.Height = sccMain.Panel1.MinSize;
      return;
    }
    if (sccMain.Panel2.Height < sccMain.Panel2.MinSize)
    {
      sccMain.Panel2.Height = sccMain.Panel2.MinSize;
    }
  }

  private void ScriptEditorFormBase_Load(object sender, EventArgs e)
  {
    if (savedSplitterPosition > 0)
    {
      sccMain.SplitterPosition = savedSplitterPosition;
    }
  }

  /// <summary>
  /// Fires every 500 ms while the timer runs. It shows the elapsed time without the prefix, and
  /// only while isExecuting is set.
  /// </summary>
  private void executionTimer_Tick(object sender, EventArgs e)
  {
    if (isExecuting)
    {
      ShowExecutionTime(DateTime.Now - executionStartTime, false);
    }
  }

  /// <summary>
  /// Hands the form's single BarManager to the base class.
  /// </summary>
  protected override BarManager[] GetBarManagers()
  {
    return new BarManager[]
    {
      barManager
    };
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && designerComponents != null)
    {
      designerComponents.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Designer layout. It stacks the tab control above the second panel (Horizontal is false) with a
  /// splitter at 150 and both panels at a minimum of 100. The F5/F6/F9 texts are display strings
  /// only, because the keys are handled in ProcessCmdKey. The "+" custom header button is wired to
  /// tcScripts_CustomHeaderButtonClick, and executionTimer is set to 500 ms.
  /// </summary>
  private void InitializeComponent()
  {
    SerializableAppearanceObject serializableAppearanceObject = new SerializableAppearanceObject();
    ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ScriptEditorFormBase));
    paMain = new PanelControl();
    sccMain = new SplitContainerControl();
    tcScripts = new XtraTabControl();
    imageCollection = new ImageCollection();
    tpScript = new XtraTabPage();
    barManager = new BarManager();
    toolBar = new DevExpress.XtraBars.Bar();
    bbExecute = new BarButtonItem();
    bbExecuteUnderCursor = new BarButtonItem();
    bbExecuteSelected = new BarButtonItem();
    bbiAbort = new BarButtonItem();
    bbExecuteFromFile = new BarButtonItem();
    statusBar = new DevExpress.XtraBars.Bar();
    bsiExecTime = new BarStaticItem();
    bsiEmptyItem = new BarStaticItem();
    barDockControlTop = new DevExpress.XtraBars.BarDockControl();
    barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
    barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
    barDockControlRight = new DevExpress.XtraBars.BarDockControl();
    bbOpenFile = new BarButtonItem();
    bbSaveFile = new BarButtonItem();
    bbAddScript = new BarButtonItem();
    bbRemoveScript = new BarButtonItem();
    bsiEmpty = new BarStaticItem();
    bbOptions = new BarButtonItem();
    bbAddFavorite = new BarButtonItem();
    bbRemoveFavorite = new BarButtonItem();
    bbFavorites = new BarSubItem();
    repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
    repositoryItemComboBox1 = new RepositoryItemComboBox();
    executionTimer = new System.Windows.Forms.Timer();
    paMain.BeginInit();
    paMain.SuspendLayout();
    sccMain.BeginInit();
    sccMain.SuspendLayout();
    tcScripts.BeginInit();
    tcScripts.SuspendLayout();
    imageCollection.BeginInit();
    barManager.BeginInit();
    repositoryItemCheckEdit1.BeginInit();
    repositoryItemComboBox1.BeginInit();
    SuspendLayout();
    paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    paMain.Controls.Add(sccMain);
    paMain.Dock = DockStyle.Fill;
    paMain.Location = new Point(0, 26);
    paMain.Name = "paMain";
    paMain.Size = new Size(694, 386);
    paMain.TabIndex = 0;
    sccMain.Dock = DockStyle.Fill;
    sccMain.Horizontal = false;
    sccMain.Location = new Point(0, 0);
    sccMain.Name = "sccMain";
    sccMain.Panel1.Controls.Add(tcScripts);
    sccMain.Panel1.MinSize = 100;
    sccMain.Panel1.Text = "Panel1";
    sccMain.Panel2.MinSize = 100;
    sccMain.Panel2.Text = "Panel2";
    sccMain.Size = new Size(694, 386);
    sccMain.SplitterPosition = 150;
    sccMain.TabIndex = 0;
    sccMain.Text = "splitContainerControl1";
    tcScripts.Appearance.Font = new Font("Tahoma", 10f);
    tcScripts.Appearance.Options.UseFont = true;
    tcScripts.AppearancePage.Header.Font = new Font("Tahoma", 10f);
    tcScripts.AppearancePage.Header.Options.UseFont = true;
    tcScripts.AppearancePage.HeaderActive.Font = new Font("Tahoma", 10f);
    tcScripts.AppearancePage.HeaderActive.Options.UseFont = true;
    tcScripts.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    tcScripts.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;
    tcScripts.CustomHeaderButtons.AddRange(new CustomHeaderButton[]
    {
      new CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, DevExpress.XtraEditors.ImageLocation.TopCenter, (Image)null, serializableAppearanceObject, "Add new script", (object)null, (SuperToolTip)null, true)
    });
    tcScripts.Dock = DockStyle.Fill;
    tcScripts.HeaderAutoFill = DefaultBoolean.False;
    tcScripts.Images = (ImageCollection)imageCollection;
    tcScripts.Location = new Point(0, 0);
    tcScripts.Name = "tcScripts";
    tcScripts.PaintStyleName = "WindowsXP";
    tcScripts.SelectedTabPage = tpScript;
    tcScripts.Size = new Size(694, 150);
    tcScripts.TabIndex = 2;
    tcScripts.TabPages.AddRange(new XtraTabPage[]
    {
      tpScript
    });
    tcScripts.SelectedPageChanged += new TabPageChangedEventHandler(tcScripts_SelectedPageChanged);
    tcScripts.CloseButtonClick += new EventHandler(tcScripts_CloseButtonClick);
    tcScripts.CustomHeaderButtonClick += new CustomHeaderButtonEventHandler(tcScripts_CustomHeaderButtonClick);
    imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("ilMain.ImageStream");
    imageCollection.Images.SetKeyName(0, "refresh.png");
    imageCollection.Images.SetKeyName(1, "Symbol Cancel.png");
    imageCollection.Images.SetKeyName(2, "Symbol OK.png");
    imageCollection.Images.SetKeyName(3, "open_file.png");
    imageCollection.Images.SetKeyName(4, "save_file.png");
    imageCollection.Images.SetKeyName(5, "ExecuteAll.png");
    imageCollection.Images.SetKeyName(6, "cancel.png");
    imageCollection.Images.SetKeyName(8, "script_remove.png");
    imageCollection.Images.SetKeyName(9, "ExecuteNextResult.png");
    imageCollection.Images.SetKeyName(10, "ExecuteSelected.png");
    imageCollection.Images.SetKeyName(11, "ExecuteUnderCursor.png");
    imageCollection.Images.SetKeyName(12, "options2.png");
    imageCollection.Images.SetKeyName(13, "ExplainUnderCursor.png");
    imageCollection.Images.SetKeyName(14, "favorite.png");
    imageCollection.Images.SetKeyName(15, "favorite_add.png");
    imageCollection.Images.SetKeyName(16, "favorite_remove.png");
    imageCollection.Images.SetKeyName(17, "ExplainFromFile.png");
    tpScript.Name = "tpScript";
    tpScript.Size = new Size(686, 119);
    tpScript.Text = "Script";
    barManager.AllowCustomization = false;
    barManager.AllowQuickCustomization = false;
    barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[]
    {
      toolBar,
      statusBar
    });
    barManager.Categories.AddRange(new BarManagerCategory[]
    {
      new BarManagerCategory("Menu", new Guid("3a745051-05a4-4c39-8b80-c47a89cede08"))
    });
    barManager.DockControls.Add(barDockControlTop);
    barManager.DockControls.Add(barDockControlBottom);
    barManager.DockControls.Add(barDockControlLeft);
    barManager.DockControls.Add(barDockControlRight);
    barManager.Form = this;
    barManager.Images = (ImageCollection)imageCollection;
    barManager.Items.AddRange(new BarItem[]
    {
      bbOpenFile,
      bbSaveFile,
      bbExecute,
      bsiExecTime,
      bbiAbort,
      bbAddScript,
      bbRemoveScript,
      bsiEmpty,
      bbExecuteSelected,
      bbExecuteUnderCursor,
      bbOptions,
      bbAddFavorite,
      bbRemoveFavorite,
      bbFavorites,
      bsiEmptyItem,
      bbExecuteFromFile
    });
    barManager.MaxItemId = 25;
    barManager.RepositoryItems.AddRange(new RepositoryItem[]
    {
      repositoryItemCheckEdit1,
      repositoryItemComboBox1
    });
    barManager.StatusBar = statusBar;
    toolBar.BarName = "Toolbar";
    toolBar.CanDockStyle = BarCanDockStyle.Top;
    toolBar.DockCol = 0;
    toolBar.DockRow = 0;
    toolBar.DockStyle = BarDockStyle.Top;
    toolBar.FloatLocation = new Point(49, 167);
    toolBar.FloatSize = new Size(46, 24);
    toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
    {
      new LinkPersistInfo(bbExecute, true),
      new LinkPersistInfo(bbExecuteUnderCursor),
      new LinkPersistInfo(bbExecuteSelected),
      new LinkPersistInfo(bbiAbort)
    });
    toolBar.OptionsBar.AllowQuickCustomization = false;
    toolBar.OptionsBar.DisableClose = true;
    toolBar.OptionsBar.DisableCustomization = true;
    toolBar.OptionsBar.DrawDragBorder = false;
    toolBar.OptionsBar.UseWholeRow = true;
    toolBar.Text = "Toolbar";
    bbExecute.Caption = "Execute whole Script";
    bbExecute.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbExecute.Hint = "Execute whole Script (F5)";
    bbExecute.Id = 7;
    bbExecute.ImageIndex = 5;
    bbExecute.Name = "bbExecute";
    bbExecute.ShortcutKeyDisplayString = "F5";
    bbExecuteUnderCursor.Caption = "Execute Statement under Cursor";
    bbExecuteUnderCursor.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbExecuteUnderCursor.Hint = "Execute Statement under Cursor (F6)";
    bbExecuteUnderCursor.Id = 16;
    bbExecuteUnderCursor.ImageIndex = 11;
    bbExecuteUnderCursor.Name = "bbExecuteUnderCursor";
    bbExecuteUnderCursor.ShortcutKeyDisplayString = "F6";
    bbExecuteSelected.Caption = "Execute Selected";
    bbExecuteSelected.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbExecuteSelected.Hint = "Execute Selected (F9)";
    bbExecuteSelected.Id = 15;
    bbExecuteSelected.ImageIndex = 10;
    bbExecuteSelected.Name = "bbExecuteSelected";
    bbExecuteSelected.ShortcutKeyDisplayString = "F9";
    bbiAbort.Caption = "Abort";
    bbiAbort.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbiAbort.Hint = "Abort Executing";
    bbiAbort.Id = 9;
    bbiAbort.ImageIndex = 6;
    bbiAbort.Name = "bbiAbort";
    bbExecuteFromFile.Caption = "Execute Script from File";
    bbExecuteFromFile.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbExecuteFromFile.Id = 24;
    bbExecuteFromFile.ImageIndex = 17;
    bbExecuteFromFile.Name = "bbExecuteFromFile";
    statusBar.BarName = "StatusBar";
    statusBar.CanDockStyle = BarCanDockStyle.Bottom;
    statusBar.DockCol = 0;
    statusBar.DockRow = 0;
    statusBar.DockStyle = BarDockStyle.Bottom;
    statusBar.FloatLocation = new Point(70, 651);
    statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
    {
      new LinkPersistInfo(bsiExecTime),
      new LinkPersistInfo(bsiEmptyItem)
    });
    statusBar.OptionsBar.AllowQuickCustomization = false;
    statusBar.OptionsBar.DisableClose = true;
    statusBar.OptionsBar.DisableCustomization = true;
    statusBar.OptionsBar.DrawDragBorder = false;
    statusBar.OptionsBar.UseWholeRow = true;
    statusBar.Text = "Status Bar";
    bsiExecTime.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
    bsiExecTime.Caption = "Execution time: 0s";
    bsiExecTime.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bsiExecTime.Id = 8;
    bsiExecTime.Name = "bsiExecTime";
    bsiExecTime.TextAlignment = StringAlignment.Near;
    bsiExecTime.Width = 150;
    bsiEmptyItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
    bsiEmptyItem.Id = 23;
    bsiEmptyItem.Name = "bsiEmptyItem";
    bsiEmptyItem.TextAlignment = StringAlignment.Near;
    bsiEmptyItem.Width = 32;
    barDockControlTop.CausesValidation = false;
    barDockControlTop.Dock = DockStyle.Top;
    barDockControlTop.Location = new Point(0, 0);
    barDockControlTop.Size = new Size(694, 26);
    barDockControlBottom.CausesValidation = false;
    barDockControlBottom.Dock = DockStyle.Bottom;
    barDockControlBottom.Location = new Point(0, 412);
    barDockControlBottom.Size = new Size(694, 21);
    barDockControlLeft.CausesValidation = false;
    barDockControlLeft.Dock = DockStyle.Left;
    barDockControlLeft.Location = new Point(0, 26);
    barDockControlLeft.Size = new Size(0, 386);
    barDockControlRight.CausesValidation = false;
    barDockControlRight.Dock = DockStyle.Right;
    barDockControlRight.Location = new Point(694, 26);
    barDockControlRight.Size = new Size(0, 386);
    bbOpenFile.Caption = "Open File...";
    bbOpenFile.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbOpenFile.Id = 2;
    bbOpenFile.ImageIndex = 3;
    bbOpenFile.ItemShortcut = new BarShortcut(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control);
    bbOpenFile.Name = "bbOpenFile";
    bbSaveFile.Caption = "Save File...";
    bbSaveFile.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbSaveFile.Id = 4;
    bbSaveFile.ImageIndex = 4;
    bbSaveFile.ItemShortcut = new BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control);
    bbSaveFile.Name = "bbSaveFile";
    bbAddScript.Caption = "Add New Script";
    bbAddScript.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbAddScript.Id = 10;
    bbAddScript.ImageIndex = 7;
    bbAddScript.Name = "bbAddScript";
    bbRemoveScript.Caption = "Remove Script";
    bbRemoveScript.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbRemoveScript.Id = 11;
    bbRemoveScript.ImageIndex = 8;
    bbRemoveScript.Name = "bbRemoveScript";
    bsiEmpty.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
    bsiEmpty.Id = 14;
    bsiEmpty.Name = "bsiEmpty";
    bsiEmpty.TextAlignment = StringAlignment.Near;
    bsiEmpty.Width = 32;
    bbOptions.Caption = "Shell Options";
    bbOptions.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbOptions.Id = 17;
    bbOptions.ImageIndex = 12;
    bbOptions.Name = "bbOptions";
    bbAddFavorite.Caption = "Add Script to Favorites";
    bbAddFavorite.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbAddFavorite.Id = 18;
    bbAddFavorite.ImageIndex = 15;
    bbAddFavorite.Name = "bbAddFavorite";
    bbRemoveFavorite.Caption = "Remove Script from Favorites";
    bbRemoveFavorite.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbRemoveFavorite.Id = 19;
    bbRemoveFavorite.ImageIndex = 16;
    bbRemoveFavorite.Name = "bbRemoveFavorite";
    bbFavorites.Caption = "Favorite Scripts";
    bbFavorites.CategoryGuid = new Guid("3a745051-05a4-4c39-8b80-c47a89cede08");
    bbFavorites.Id = 22;
    bbFavorites.ImageIndex = 14;
    bbFavorites.Name = "bbFavorites";
    repositoryItemCheckEdit1.AutoHeight = false;
    repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
    repositoryItemComboBox1.AutoHeight = false;
    repositoryItemComboBox1.Buttons.AddRange(new EditorButton[]
    {
      new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    });
    repositoryItemComboBox1.ImmediatePopup = true;
    repositoryItemComboBox1.Name = "repositoryItemComboBox1";
    repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    executionTimer.Interval = 500;
    executionTimer.Tick += new EventHandler(executionTimer_Tick);
    AutoScaleMode = AutoScaleMode.None;
    Controls.Add(paMain);
    Controls.Add(barDockControlLeft);
    Controls.Add(barDockControlRight);
    Controls.Add(barDockControlBottom);
    Controls.Add(barDockControlTop);
    Font = new Font("Microsoft Sans Serif", 10f);
    Name = "ScriptEditorFormBase";
    Size = new Size(694, 433);
    Load += new EventHandler(ScriptEditorFormBase_Load);
    SizeChanged += new EventHandler(ScriptEditorFormBase_SizeChanged);
    paMain.EndInit();
    paMain.ResumeLayout(false);
    sccMain.EndInit();
    sccMain.ResumeLayout(false);
    tcScripts.EndInit();
    tcScripts.ResumeLayout(false);
    imageCollection.EndInit();
    barManager.EndInit();
    repositoryItemCheckEdit1.EndInit();
    repositoryItemComboBox1.EndInit();
    ResumeLayout(false);
  }

  /// <summary>
  /// These delegate types let Import, Export and ShowExecutionTime re-post themselves through
  /// BeginInvoke with the same arguments.
  /// </summary>
  private delegate void AppendOutputHandler(string text);

  private delegate void AppendOutputLineHandler(string text);

  private delegate void ShowExecutionTimeHandler(TimeSpan elapsed, bool withPrefix);
}
