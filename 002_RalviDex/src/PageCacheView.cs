/*
 * Hosts a DevExpress view with two tab pages: a general page with title, alias and source editors,
 * and a content page with three code editors above a splitter and a result area. The
 * context-taking constructor checks its arguments, builds the designer layout, then wraps each
 * control in an adapter from the DialogContext; the getters hand those same instances out
 * unchanged. The updateDepth counter stops pageChanged from firing while tabs are switched from
 * code. Visibility of the placeholder, info banner and document browser is driven from a few
 * helpers. The editors table height is kept between its minimum and the space the result panel and
 * splitter leave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;

internal sealed partial class PageCacheView : TabHostControl, ITableBuilder, IWidget
{
    /// <summary>
    /// Adapters and bindings are created once in the context-taking constructor and never replaced,
    /// so each getter always returns the same instance.
    /// </summary>
    private readonly IColumnView item2Adapter;
    private readonly IColumnView placeholderButtonAdapter;
    private readonly ButtonSet placeholderLabelWrapper;
    private readonly TextBinding firstEditorBinding;
    private readonly TextBinding secondEditorBinding;
    private readonly TextBinding thirdEditorBinding;
    private readonly ButtonSet menuLabelWrapper;
    private readonly IColumnView item4Adapter;
    private readonly IColumnView firstButtonAdapter;
    private readonly IColumnView secondButtonAdapter;
    private readonly TextBinding sourceEditorBinding;
    private readonly ButtonPanelBase settingsPanel;
    private readonly IColumnView item3Adapter;
    private readonly IColumnView refreshAdapter;
    private readonly TextBinding titleBinding;
    private readonly TextBinding aliasBinding;
    private readonly SpinBinding spinBinding;
    private readonly IColumnView item1Adapter;
    private readonly DocumentBrowser documentBrowser;
    /// <summary>
    /// While above zero, tab changes do not raise pageChanged; BeginBuild/EndBuild and
    /// SetBuildTokens raise and lower it.
    /// </summary>
    private int updateDepth;
    /// <summary>
    /// Zero means no stored height; OnLayoutLoaded applies it only when it is positive.
    /// </summary>
    private int savedTableHeight;

    /// <summary>
    /// itemSelected receives the zero-based menu position from OnMenuItemClick; pageChanged fires
    /// on tab changes made while updateDepth is zero.
    /// </summary>
    private event IntHandler itemSelected;
    private event EmptyHandler pageChanged;

    /// <summary>
    /// Builds only the designer layout; every field assigned in the other constructor stays null,
    /// so the getters return null.
    /// </summary>
    public PageCacheView()
    {
        InitializeComponent();
    }

    public PageCacheView(DialogContext context, DocumentBrowser browser)
    {
        // Both arguments are checked before InitializeComponent, so a null argument throws before
        // any control is created.
        if (context == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399769524));
        }
        if (browser is null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399769513));
        }
        documentBrowser = browser;
        InitializeComponent();
        // Overrides the designer's choice of settingsPage so the source editor page shows first.
        optionsTabControl.SelectedTabPage = sourcePage;
        SettingsPanel panel = new SettingsPanel(context);
        panel.Parent = settingsPage;
        panel.Location = new Point(12, 15);
        settingsPanel = panel;
        // The browser fills resultPanel but stays hidden until SetBuildName is called with an
        // empty string.
        documentBrowser.Parent = resultPanel;
        documentBrowser.Dock = DockStyle.Fill;
        documentBrowser.Visible = false;
        titleBinding = context.CreateTextAdapter(TitleEdit, TitleLabel);
        aliasBinding = context.CreateTextAdapter(AliasEdit, AliasLabel);
        sourceEditorBinding = context.CreateLabeledValueAdapter(sourceEditor, null);
        refreshAdapter = context.CreateBarItemAdapter(refreshItem);
        item3Adapter = context.CreateBarItemAdapter(item3);
        item2Adapter = context.CreateBarItemAdapter(item2);
        item4Adapter = context.CreateBarItemAdapter(item4);
        spinBinding = context.CreateBarEditCommand(spinItem);
        item1Adapter = context.CreateBarItemAdapter(item1);
        placeholderButtonAdapter = context.CreateSimpleButtonAdapter(placeholderButton);
        placeholderLabelWrapper = context.CreateControlWrapper(placeholderLabel);
        firstButtonAdapter = context.CreateSimpleButtonAdapter(firstButton);
        secondButtonAdapter = context.CreateSimpleButtonAdapter(secondButton);
        menuLabelWrapper = context.CreateControlWrapper(menuLabel);
        firstEditorBinding = context.CreateLabeledValueAdapter(firstEditor, null);
        secondEditorBinding = context.CreateLabeledValueAdapter(secondEditor, null);
        thirdEditorBinding = context.CreateLabeledValueAdapter(thirdEditor, null);
        // Starting state: editors table shown, no banner, and the content panel shown instead of
        // the placeholder.
        SetTableVisible(true);
        ShowInfo(string.Empty);
        ShowPlaceholder(false);
    }

    public void ResetBuild()
    {
        ShowInfo(string.Empty);
        ShowPlaceholder(true);
    }

    /// <summary>
    /// An empty name hides the banner and shows the browser; a non-empty name such as "x" shows it
    /// in the banner and leaves the browser hidden.
    /// </summary>
    public void SetBuildName(string a)
    {
        resultLabel.Visible = false;
        ShowPlaceholder(false);
        ShowInfo(a);
        documentBrowser.Visible = a == string.Empty;
    }

    /// <summary>
    /// Each item's Tag holds its position, so names "a", "b", "c" get tags 0, 1, 2, which
    /// OnMenuItemClick passes on; an empty sequence leaves the menu empty and the button disabled.
    /// </summary>
    public void SetBuildNames(IEnumerable<string> a)
    {
        menuPopup.ClearLinks();
        BarButtonItem item;
        int index = 0;
        bool hasItems = false;
        foreach (string text in a)
        {
            item = new BarButtonItem(barManager, text);
            item.Tag = index++;
            item.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
            menuPopup.ItemLinks.Add(item).BeginGroup = true;
            hasItems = true;
        }
        menuButton.Enabled = hasItems;
    }

    /// <summary>
    /// The same snippet collection is added to all three editors.
    /// </summary>
    public void SetBuildTags(ICollection<string> a)
    {
        firstEditor.AddSnippets(a);
        secondEditor.AddSnippets(a);
        thirdEditor.AddSnippets(a);
    }

    /// <summary>
    /// Runs after the base has loaded its layout, so a stored positive height replaces the
    /// designer's 130.
    /// </summary>
    protected override void OnLayoutLoaded()
    {
        base.OnLayoutLoaded();
        if (savedTableHeight > 0)
        {
            editorsTable.Height = savedTableHeight;
        }
    }

    /// <summary>
    /// Calls must be paired with EndBuild; until then SelectedPageChanged raises nothing.
    /// </summary>
    public void BeginBuild()
    {
        updateDepth++;
    }

    public void EndBuild()
    {
        updateDepth--;
    }

    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap48();
    }

    protected override int HelpTopicId()
    {
        return -1;
    }

    /// <summary>
    /// The two panels are always toggled together, so exactly one of them is visible afterwards.
    /// </summary>
    private void ShowPlaceholder(bool a)
    {
        if (a)
        {
            contentPanel.Visible = false;
            placeholderPanel.Visible = true;
        }
        else
        {
            placeholderPanel.Visible = false;
            contentPanel.Visible = true;
        }
    }

    /// <summary>
    /// Empty text hides only the banner and leaves the browser's visibility to the caller;
    /// non-empty text also hides the browser and result label.
    /// </summary>
    private void ShowInfo(string a)
    {
        if (a != string.Empty)
        {
            documentBrowser.Visible = false;
            infoBanner.Visible = true;
            infoBanner.InfoText = a;
            resultLabel.Visible = false;
        }
        else
        {
            infoBanner.Visible = false;
        }
    }

    /// <summary>
    /// Shows or hides the editors table together with its splitter, and picks one of two captions
    /// for the toggle item. Down is written only when it differs, so calls from SetBuildReady bring
    /// the check state into line with a.
    /// </summary>
    private void SetTableVisible(bool a)
    {
        editorsTable.Visible = a;
        splitter.Visible = a;
        togglePanelItem.Caption = a ? StringLookup.GetString(-1399768090) : StringLookup.GetString(-1399768113);
        if (togglePanelItem.Down != a)
        {
            togglePanelItem.Down = a;
        }
    }

    /// <summary>
    /// Skipped while the content panel has no height. The minimum is checked first and returns
    /// early, so the maximum check is skipped that time. With the designer values, a 527 px client
    /// gives a maximum of 527 - 100 (result panel minimum) - 4 (splitter) = 423, so a 500 px table
    /// shrinks to 423.
    /// </summary>
    private void ClampTableHeight()
    {
        if (contentPanel.ClientSize.Height > 0)
        {
            if (editorsTable.Height < editorsTable.MinimumSize.Height)
            {
                editorsTable.Height = editorsTable.MinimumSize.Height;
                return;
            }
            int maxHeight = contentPanel.ClientSize.Height - resultPanel.MinimumSize.Height - splitter.Height;
            if (editorsTable.Height > maxHeight)
            {
                editorsTable.Height = maxHeight;
            }
        }
    }

    /// <summary>
    /// Tab changes made by SetBuildTokens or between BeginBuild/EndBuild are not reported.
    /// </summary>
    private void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
    {
        if (updateDepth == 0)
        {
            pageChanged?.Invoke();
        }
    }

    private void OnTogglePanelItemClick(object sender, ItemClickEventArgs e)
    {
        SetTableVisible(togglePanelItem.Down);
    }

    private void OnMenuItemClick(object sender, ItemClickEventArgs e)
    {
        // The Tag unboxes to the int stored by SetBuildNames.
        int index = (int)e.Item.Tag;
        itemSelected?.Invoke(index);
    }

    private void OnViewSizeChanged(object sender, EventArgs e)
    {
        ClampTableHeight();
    }

    private void OnTableSizeChanged(object sender, EventArgs e)
    {
        ClampTableHeight();
    }

    /// <summary>
    /// Only tabPage and cachePage map to a PageKind; any other selection throws.
    /// </summary>
    public PageKind GetBuildToken()
    {
        if (tabControl.SelectedTabPage == tabPage)
        {
            return PageKind.General;
        }
        if (tabControl.SelectedTabPage == cachePage)
        {
            return PageKind.Content;
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// The depth is raised around the switch so no pageChanged fires, and finally lowers it even
    /// when an unknown value throws. The toggle item is shown only for the content page.
    /// </summary>
    public void SetBuildTokens(PageKind a)
    {
        updateDepth++;
        try
        {
            switch (a)
            {
                case PageKind.General:
                    tabControl.SelectedTabPage = tabPage;
                    break;
                case PageKind.Content:
                    tabControl.SelectedTabPage = cachePage;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399769510));
            }
            togglePanelItem.Visibility = a == PageKind.Content ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        finally
        {
            updateDepth--;
        }
    }

    public IColumnView GetBuildHeight()
    {
        return item2Adapter;
    }

    public IColumnView GetBuildDepth()
    {
        return placeholderButtonAdapter;
    }

    public ButtonSet GetBuildSortOrder()
    {
        return placeholderLabelWrapper;
    }

    public TextBinding GetBuildLeft()
    {
        return firstEditorBinding;
    }

    public TextBinding GetBuildRight()
    {
        return secondEditorBinding;
    }

    public TextBinding GetBuildTop()
    {
        return thirdEditorBinding;
    }

    public ButtonSet GetBuildFilterOrder()
    {
        return menuLabelWrapper;
    }

    public IColumnView GetBuildGroupCount()
    {
        return item4Adapter;
    }

    public IColumnView GetBuildBottom()
    {
        return firstButtonAdapter;
    }

    public IColumnView GetBuildMargin()
    {
        return secondButtonAdapter;
    }

    public TextBinding GetBuildState()
    {
        return sourceEditorBinding;
    }

    public ButtonPanelBase GetBuildPhase()
    {
        return settingsPanel;
    }

    /// <summary>
    /// Returns the current height, whereas SetBuildLevel only stores a value for the next
    /// OnLayoutLoaded and does not resize now.
    /// </summary>
    public int GetBuildLevel()
    {
        return editorsTable.Height;
    }

    public void SetBuildLevel(int a)
    {
        savedTableHeight = a;
    }

    /// <summary>
    /// Reads the toggle's check state, which SetTableVisible keeps matched with the table's
    /// visibility.
    /// </summary>
    public bool IsBuildReady()
    {
        return togglePanelItem.Down;
    }

    public void SetBuildReady(bool a)
    {
        SetTableVisible(a);
    }

    public IColumnView GetBuildRankCount()
    {
        return item3Adapter;
    }

    public IColumnView GetBuildCount()
    {
        return refreshAdapter;
    }

    public TextBinding GetBuildRows()
    {
        return titleBinding;
    }

    public TextBinding GetBuildBlock()
    {
        return aliasBinding;
    }

    public SpinBinding GetBuildSelection()
    {
        return spinBinding;
    }

    public IColumnView GetBuildWidth()
    {
        return item1Adapter;
    }

    public ICursorSession GetBuildMode()
    {
        return documentBrowser;
    }

    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[] { barManager };
    }

    /// <summary>
    /// Handlers add to and remove from the private events; delegate removal needs the same handler
    /// that was added.
    /// </summary>
    public void AddBuildExtension(IntHandler a)
    {
        itemSelected += a;
    }

    public void RemoveBuildExtension(IntHandler a)
    {
        itemSelected -= a;
    }

    public void AddBuildBinding(EmptyHandler a)
    {
        pageChanged += a;
    }

    public void RemoveBuildBinding(EmptyHandler a)
    {
        pageChanged -= a;
    }
}
