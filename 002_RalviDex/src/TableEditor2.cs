/*
 * Builds and drives a tabbed editor view made of an index list with inner tabs, a structure page
 * whose three growing code editors sit above a result browser, a result page hosting a viewer, and
 * a splash overlay that can hide all tabs. The outside controller works it through adapter objects
 * returned by the accessor methods, and it hears back through three delegate fields: a content
 * request, an invoked menu item and a page-change veto. A shared counter, updateDepth, marks
 * changes made by code so that tab or focus changes caused by the controller itself raise no
 * content request. Progress bars at the bottom are created and later found by an integer id kept
 * in each bar's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using FastColoredTextBoxNS;
using SolbeDex.MongoDB.Common;

internal sealed class TableEditor2 : TabHostControl, IIndexEditor, IWidget
{
    /// <summary>
    /// Matches SetSortField's signature so that BeginInvoke can replay the call on the UI thread.
    /// </summary>
    private delegate void IndexProgressHandler(string name, int progress);

    private IColumnView refreshItem;

    private readonly IColumnView cancelItem;

    private IColumnView exportItem;

    private IColumnView filterItem;

    private IColumnView showIndexItem;

    private IColumnView contentItem;

    private readonly TextBinding scriptTextBinding;

    private readonly TextBinding filterTextBinding;

    private readonly TextBinding queryTextBinding;

    private readonly ButtonSet resultLabel;

    private readonly SpinBinding pageSizeSpinBinding;

    private readonly SpinBinding progressSpinBinding;

    private IColumnView applyButton;

    private IColumnView resetButton;

    private readonly IColumnView copyItem;

    private readonly IPageSet valueLayout;

    private readonly IFieldList scriptComboBinding;

    private readonly IFieldList scriptCombo2Binding;

    private readonly TextBinding scriptEditorBinding;

    private readonly TextBinding nameEditorBinding;

    private readonly IFieldList typeComboBinding;

    private readonly SpinBinding pageSpinBinding;

    private readonly ButtonPanelBase detailsView;

    private readonly ICursorControl imageTreeView;

    private IColumnView addIndexItem;

    private IColumnView refreshKeyItem;

    private TextBinding titleEditBinding;

    private readonly IColumnView searchButton;

    private readonly IColumnView searchAction;

    private IColumnView newItem;

    private IColumnView openItem;

    private IColumnView saveItem;

    private SpinBinding fetchSizeBinding;

    private IColumnView zoomItem;

    /// <summary>
    /// Multicast handler list for content requests, changed only through AttachHandler and
    /// DetachHandler.
    /// </summary>
    private EntryEventHandler contentRequested;

    private CountCallback itemInvoked;

    /// <summary>
    /// Asked before the main tab changes; its out value decides whether the change goes ahead.
    /// </summary>
    private PageChangeQuery pageChangeQuery;

    private DocumentBrowser documentBrowser;

    private BsonViewerForm bsonViewer;

    /// <summary>
    /// Greater than zero while code, not the user, is changing tabs, tree contents or focus; the
    /// tab-changed and focus-changed handlers check it and stay silent.
    /// </summary>
    private int updateDepth;

    /// <summary>
    /// Written both by SetSelectedIndex and by the tree's focus handler when the user moves focus.
    /// </summary>
    private TableEditorIndex selectedIndex;

    private System.ComponentModel.IContainer components;

    private XtraTabPage structureTabPage;

    private XtraTabPage resultTabPage;

    private BarManager barManager;

    private BarDockControl barDockControlTop;

    private BarDockControl barDockControlBottom;

    private BarDockControl barDockControlLeft;

    private BarDockControl barDockControlRight;

    private TreeList indexesTreeList;

    private TreeListColumn nameColumn;

    private TreeListColumn keysColumn;

    private TreeListColumn uniqueColumn;

    private TreeListColumn sparseColumn;

    private TreeListColumn versionColumn;

    private ImageCollection imageCollection;

    private BarButtonItem newBarItem;

    private BarButtonItem openBarItem;

    private PopupMenu indexesPopupMenu;

    private Bar mainBar;

    private BarButtonItem refreshKeyBarItem;

    private BarButtonItem saveBarItem;

    private BarButtonItem zoomBarItem;

    private BarEditItem fetchSizeBarEditItem;

    private RepositoryItemTextEdit repositoryItemTextEdit;

    private RepositoryItemSpinEdit repositoryItemSpinEdit;

    private BarButtonItem refreshBarItem;

    private TreeListColumn typeColumn;

    private BarButtonItem addIndexBarItem;

    private BarButtonItem filterBarItem;

    private BarButtonItem exportBarItem;

    private Panel structurePanel;

    private BarButtonItem sidePanelBarItem;

    private PanelControl generalPanel;

    public TextEdit TitleBox;

    public LabelControl TitleLabel;

    private PopupMenu editPopupMenu;

    private BarButtonItem cancelBarItem;

    private SimpleButton searchSimpleButton;

    private ImageCollection stateImageCollection;

    private BarButtonItem copyBarItem;

    private BarButtonItem searchBarItem;

    private XtraTabControl innerTabs;

    private XtraTabPage indexesTabPage;

    private XtraTabPage scriptTabPage;

    public ComboBoxEdit ScriptCombo2;

    private LabelControl scriptCombo2Label;

    public ComboBoxEdit FilterCombo2;

    private LabelControl filterCombo2Label;

    private CodeEditorControl scriptCodeEditor;

    public LabelControl queryLabel;

    private XtraTabPage detailsTabPage;

    private XtraTabPage imageTabPage;

    private RepositoryItemMarqueeProgressBar marqueeProgressRepositoryItem;

    private RepositoryItemProgressBar progressRepositoryItem;

    private InfoBanner scriptBanner;

    private BarButtonItem showIndexBarItem;

    private InfoBanner treeBanner;

    private SplashDialog splashDialog;

    private XtraTabPage columnsTabPage;

    private TreeList columnsTreeList;

    private TreeListColumn columnNameColumn;

    private XtraTabPage settingsTabPage;

    private SpinEdit pageSpinEdit;

    public LabelControl PageSizeLabel;

    private ComboBoxEdit typeComboEdit;

    public LabelControl EncodingLabel;

    public TextEdit PathBox;

    public LabelControl PathLabel;

    public TextEdit NameBox;

    public LabelControl NameLabel;

    private SplitterControl scriptSplitter;

    private PanelControl scriptPanel;

    private CodeEditorControl scriptTextBox;

    private LabelControl scriptTextLabel;

    private SplitterControl filterSplitter;

    private PanelControl filterPanel;

    private CodeEditorControl filterTextBox;

    private LabelControl filterTextLabel;

    private PanelControl queryPanel;

    private CodeEditorControl queryTextBox;

    private LabelControl queryTextLabel;

    private SplitterControl querySplitter;

    private PanelControl buttonsPanel;

    private LabelControl resultLabelControl;

    private DropDownButton editDropDownButton;

    private SimpleButton resetSimpleButton;

    private SimpleButton applySimpleButton;

    private SpinEdit progressSpinEdit;

    private LabelControl pageSizeCaptionLabel;

    private LabelControl progressCaptionLabel;

    private SpinEdit pageSizeSpinEdit;

    private PanelControl resultPanel;

    private LabelControl emptyResultLabel;

    private InfoBanner resultBanner;

    /// <summary>
    /// Only builds the control layout, so the adapters, hosted panels and editor handlers that the
    /// other constructor sets up stay unset.
    /// </summary>
    public TableEditor2()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Checks its arguments before InitializeComponent runs, then creates the adapters afterwards,
    /// because every adapter wraps a control that must already exist.
    /// </summary>
    public TableEditor2(DialogContext context, DocumentBrowser browser, BsonViewerForm viewer)
    {
        if (context == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399768146));
        }
        documentBrowser = browser ?? throw new ArgumentNullException(StringLookup.GetString(-1399768143));
        bsonViewer = viewer ?? throw new ArgumentNullException(StringLookup.GetString(-1399768124));
        InitializeComponent();
        splashDialog.Visible = false;
        splashDialog.Dock = DockStyle.Fill;
        treeBanner.Top = 50;
        scriptCodeEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        Size clientSize = scriptTabPage.ClientSize;
        // Stretches the editor so its right margin equals the label's left margin; with client
        // width 1164, editor left 134 and label left 12, the width is 1164 - 134 - 12 = 1018.
        scriptCodeEditor.Size = new Size(clientSize.Width - scriptCodeEditor.Left - queryLabel.Left, scriptCodeEditor.Height);
        innerTabs.SelectedTabPage = indexesTabPage;
        // The settings panel and page are created here rather than in the layout code because they
        // need the context, and they fill the details and image tabs.
        SettingsPanel settingsPanel = new SettingsPanel(context);
        settingsPanel.Parent = detailsTabPage;
        settingsPanel.Location = new Point(12, 15);
        detailsView = settingsPanel;
        SettingsPage settingsPage = new SettingsPage(context);
        settingsPage.Parent = imageTabPage;
        settingsPage.Dock = DockStyle.Fill;
        imageTreeView = settingsPage;
        documentBrowser.Parent = resultPanel;
        documentBrowser.Dock = DockStyle.Fill;
        documentBrowser.Visible = false;
        documentBrowser.SetServiceMode(true);
        bsonViewer.Parent = resultTabPage;
        bsonViewer.Dock = DockStyle.Fill;
        bsonViewer.SetTypeColumnVisible(false);
        barManager.SetPopupContextMenu(indexesTreeList, indexesPopupMenu);
        newItem = context.CreateBarItemAdapter(newBarItem);
        openItem = context.CreateBarItemAdapter(openBarItem);
        refreshKeyItem = context.CreateBarItemAdapter(refreshKeyBarItem);
        saveItem = context.CreateBarItemAdapter(saveBarItem);
        titleEditBinding = context.CreateTextAdapter(TitleBox, null);
        searchButton = context.CreateSimpleButtonAdapter(searchSimpleButton);
        searchAction = context.CreateBarItemAdapter(searchBarItem);
        fetchSizeBinding = context.CreateBarEditCommand(fetchSizeBarEditItem);
        zoomItem = context.CreateBarItemAdapter(zoomBarItem);
        refreshItem = context.CreateBarItemAdapter(refreshBarItem);
        cancelItem = context.CreateBarItemAdapter(cancelBarItem);
        filterItem = context.CreateBarItemAdapter(filterBarItem);
        exportItem = context.CreateBarItemAdapter(exportBarItem);
        showIndexItem = context.CreateBarItemAdapter(showIndexBarItem);
        // The splash's OK button becomes the content adapter, so the controller reacts to it like
        // any other command.
        contentItem = context.CreateSimpleButtonAdapter(splashDialog.GetOkButton());
        applyButton = context.CreateSimpleButtonAdapter(applySimpleButton);
        resetButton = context.CreateSimpleButtonAdapter(resetSimpleButton);
        resultLabel = context.CreateControlWrapper(resultLabelControl);
        scriptTextBinding = context.CreateLabeledValueAdapter(scriptTextBox, null);
        filterTextBinding = context.CreateLabeledValueAdapter(filterTextBox, null);
        queryTextBinding = context.CreateLabeledValueAdapter(queryTextBox, null);
        pageSizeSpinBinding = context.CreateSpinAdapter(pageSizeSpinEdit, null);
        progressSpinBinding = context.CreateSpinAdapter(progressSpinEdit, null);
        addIndexItem = context.CreateBarItemAdapter(addIndexBarItem);
        copyItem = context.CreateBarItemAdapter(copyBarItem);
        valueLayout = new StringListBinder(scriptCodeEditor, queryLabel);
        scriptComboBinding = context.CreateComboAdapter(FilterCombo2, filterCombo2Label);
        scriptCombo2Binding = context.CreateComboAdapter(ScriptCombo2, scriptCombo2Label);
        scriptEditorBinding = context.CreateTextAdapter(NameBox, NameLabel);
        nameEditorBinding = context.CreateTextAdapter(PathBox, PathLabel);
        typeComboBinding = context.CreateComboAdapter(typeComboEdit, EncodingLabel);
        pageSpinBinding = context.CreateSpinAdapter(pageSpinEdit, PageSizeLabel);
        // These calls set the panel z-order and caption, hide the result banner, and call Discard
        // so the main tabs show and the splash stays hidden.
        ShowSidePanel(true);
        ShowResultMessage(string.Empty);
        ShowSplash(false);
        // All three editors share the same two handlers; each handler finds its own panel from the
        // sender.
        scriptTextBox.GetTextBox().KeyDown += OnCodeEditorKeyDown;
        scriptTextBox.GetTextBox().LineRemoved += OnCodeEditorLineRemoved;
        filterTextBox.GetTextBox().KeyDown += OnCodeEditorKeyDown;
        filterTextBox.GetTextBox().LineRemoved += OnCodeEditorLineRemoved;
        queryTextBox.GetTextBox().KeyDown += OnCodeEditorKeyDown;
        queryTextBox.GetTextBox().LineRemoved += OnCodeEditorLineRemoved;
    }

    /// <summary>
    /// After the base layout is restored, each editor panel is grown to fit the text it already
    /// holds, with no extra line counted and the same 100-pixel cap as while typing.
    /// </summary>
    protected override void RestoreLayout()
    {
        base.RestoreLayout();
        AdjustEditorHeight(scriptTextBox.GetTextBox(), false);
        AdjustEditorHeight(filterTextBox.GetTextBox(), false);
        AdjustEditorHeight(queryTextBox.GetTextBox(), false);
    }

    /// <summary>
    /// Showing the splash uses a fixed message; hiding it goes through Discard, which brings the
    /// main tabs back.
    /// </summary>
    private void ShowSplash(bool visible)
    {
        if (visible)
        {
            SetTableName(StringLookup.GetString(-1399599731));
            return;
        }

        Discard();
    }

    /// <summary>
    /// A non-empty message replaces the browser and the empty-result label with the banner. An
    /// empty message only hides the banner and leaves the browser's visibility to the caller.
    /// </summary>
    private void ShowResultMessage(string message)
    {
        if (message != string.Empty)
        {
            documentBrowser.Visible = false;
            resultBanner.Visible = true;
            resultBanner.InfoText = message;
            emptyResultLabel.Visible = false;
            return;
        }

        resultBanner.Visible = false;
    }

    /// <summary>
    /// With no subscribers the null-conditional call does nothing.
    /// </summary>
    private void RequestContent(ModeKind kind)
    {
        contentRequested?.Invoke(new ValueHolder(kind));
    }

    /// <summary>
    /// Compares by reference against the stored Tag. It searches only top-level nodes, which is
    /// where SetIndexes puts every index, and returns null when nothing matches.
    /// </summary>
    private TreeListNode FindNode(TableEditorIndex index)
    {
        return indexesTreeList.Nodes.Cast<TreeListNode>().FirstOrDefault(node => node.Tag == (object)index);
    }

    /// <summary>
    /// Matches on the stored index's Name, not on the shown caption, which may carry progress or
    /// error text.
    /// </summary>
    private TreeListNode FindNode(string name)
    {
        return indexesTreeList.Nodes.Cast<TreeListNode>().FirstOrDefault(node => ((TableEditorIndex)node.Tag).Name == name);
    }

    /// <summary>
    /// WinForms lays out docked controls from the highest child index down, so scriptPanel at 7
    /// takes the top edge first and each splitter sits under the panel above it, while resultPanel
    /// at 0 fills what remains.
    /// </summary>
    private void ShowSidePanel(bool visible)
    {
        scriptPanel.Visible = visible;
        scriptSplitter.Visible = visible;
        filterPanel.Visible = visible;
        filterSplitter.Visible = visible;
        queryPanel.Visible = visible;
        querySplitter.Visible = visible;
        buttonsPanel.Visible = visible;
        scriptPanel.Parent.Controls.SetChildIndex(scriptPanel, 7);
        scriptPanel.Parent.Controls.SetChildIndex(scriptSplitter, 6);
        scriptPanel.Parent.Controls.SetChildIndex(filterPanel, 5);
        scriptPanel.Parent.Controls.SetChildIndex(filterSplitter, 4);
        scriptPanel.Parent.Controls.SetChildIndex(queryPanel, 3);
        scriptPanel.Parent.Controls.SetChildIndex(querySplitter, 2);
        scriptPanel.Parent.Controls.SetChildIndex(buttonsPanel, 1);
        scriptPanel.Parent.Controls.SetChildIndex(resultPanel, 0);
        sidePanelBarItem.Caption = (visible ? StringLookup.GetString(-1399768090) : StringLookup.GetString(-1399768113));
        // Down is written only when it differs, so a call from the item's own click handler, where
        // Down already matches, leaves the item alone.
        if (sidePanelBarItem.Down != visible)
        {
            sidePanelBarItem.Down = visible;
        }
    }

    /// <summary>
    /// With several subscribers, the out value of the last one invoked is the one that counts.
    /// </summary>
    private void OnMainTabsPageChanging(object sender, TabPageChangingEventArgs e)
    {
        bool allowed;
        pageChangeQuery.Invoke(out allowed);
        e.Cancel = !allowed;
    }

    /// <summary>
    /// Only a tab change made by the user requests content; SetActivePage raises updateDepth around
    /// its own change.
    /// </summary>
    private void OnMainTabsPageChanged(object sender, TabPageChangedEventArgs e)
    {
        if (updateDepth == 0)
        {
            RequestContent(ModeKind.Page);
        }
    }

    /// <summary>
    /// Ctrl+Insert and Ctrl+Delete go to the new and open adapters, Enter needs no modifier and
    /// goes to the copy adapter, and each acts only while its adapter is enabled.
    /// </summary>
    private void OnIndexesKeyDown(object sender, KeyEventArgs e)
    {
        bool control = (e.Modifiers & Keys.Control) == Keys.Control;
        switch (e.KeyCode)
        {
            case Keys.Insert:
                if (control && NewItemValue().IsEnabled())
                {
                    NewItemValue().Clear();
                }

                break;
            case Keys.Delete:
                if (control && OpenItemValue().IsEnabled())
                {
                    OpenItemValue().Clear();
                }

                break;
            case Keys.Return:
                if (CopyItemValue().IsEnabled())
                {
                    CopyItemValue().Clear();
                }

                break;
        }
    }

    private void OnSidePanelItemClick(object sender, ItemClickEventArgs e)
    {
        ShowSidePanel(sidePanelBarItem.Down);
    }

    /// <summary>
    /// The Tag is the zero-based position that SetEditMenuItems gave the item.
    /// </summary>
    private void OnEditMenuItemClick(object sender, ItemClickEventArgs e)
    {
        int index = (int)e.Item.Tag;
        itemInvoked.Invoke(index);
    }

    /// <summary>
    /// Acts only when the double click lands on a cell, so clicks on headers or empty space are
    /// ignored.
    /// </summary>
    private void OnIndexesDoubleClick(object sender, MouseEventArgs e)
    {
        if (indexesTreeList.CalcHitInfo(e.Location).HitInfoType == HitInfoType.Cell && CopyItemValue().IsEnabled())
        {
            CopyItemValue().Clear();
        }
    }

    /// <summary>
    /// The image page, like any other page, falls through to the last topic number.
    /// </summary>
    protected override int HelpTopicId()
    {
        if (mainTabs.SelectedTabPage == generalTabPage)
        {
            return 130;
        }

        if (mainTabs.SelectedTabPage == structureTabPage)
        {
            return 800;
        }

        if (mainTabs.SelectedTabPage == resultTabPage)
        {
            return 140;
        }

        return 150;
    }

    /// <summary>
    /// An empty status shows the document browser with no banner; any other text hides the browser
    /// and shows the text in the result banner.
    /// </summary>
    public void SetDatabaseName(string status)
    {
        emptyResultLabel.Visible = false;
        ShowSplash(false);
        ShowResultMessage(status);
        documentBrowser.Visible = status == string.Empty;
    }

    /// <summary>
    /// Items get Tags 0, 1, 2 in input order and each starts its own group. An empty sequence
    /// leaves the menu with no links and the drop-down button disabled.
    /// </summary>
    public void SetEditMenuItems(IEnumerable<string> items)
    {
        editPopupMenu.ClearLinks();
        BarButtonItem item;
        int num = 0;
        bool enabled = false;
        foreach (string caption in items)
        {
            item = new BarButtonItem(barManager, caption);
            item.Tag = num++;
            item.ItemClick += OnEditMenuItemClick;
            editPopupMenu.ItemLinks.Add(item).BeginGroup = true;
            enabled = true;
        }

        editDropDownButton.Enabled = enabled;
    }

    /// <summary>
    /// The same snippets go to all three editors.
    /// </summary>
    public void SetValues(IEnumerable<string> snippets)
    {
        scriptTextBox.AddSnippets(snippets);
        filterTextBox.AddSnippets(snippets);
        queryTextBox.AddSnippets(snippets);
    }

    /// <summary>
    /// Each call adds its own bottom bar with a marquee progress item. The bar's Tag holds the id,
    /// which is the only link SetCellValue uses to find it later.
    /// </summary>
    public void AddProgressBar(int id, string caption)
    {
        Bar bar = new Bar(barManager);
        bar.DockStyle = BarDockStyle.Bottom;
        bar.CanDockStyle = BarCanDockStyle.Bottom;
        bar.Tag = id;
        bar.OptionsBar.UseWholeRow = true;
        bar.OptionsBar.DisableClose = true;
        bar.OptionsBar.DisableCustomization = true;
        bar.OptionsBar.AllowQuickCustomization = false;
        BarEditItem item = new BarEditItem(barManager, marqueeProgressRepositoryItem);
        item.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        item.EditHeight = 16;
        item.Caption = caption;
        item.Width = 250;
        BarEditItem barLinkToProgress = item;
        bar.AddItem(barLinkToProgress);
    }

    /// <summary>
    /// A linear search finds the first bar whose Tag equals id, and an unknown id returns at once.
    /// The progress item is swapped for a status item (image 19 on success, 18 on failure) plus a
    /// button whose Tag is the bar. When finished is true the bar is removed right away; the found
    /// index still holds because nothing was removed since the search.
    /// </summary>
    public void SetCellValue(int id, string caption, bool finished, bool success)
    {
        Bar bar = null;
        int index = -1;
        for (int i = 0; i < barManager.Bars.Count; i++)
        {
            if (barManager.Bars[i].Tag is int num && num == id)
            {
                bar = barManager.Bars[i];
                index = i;
                break;
            }
        }

        if (bar == null)
        {
            return;
        }

        bar.ItemLinks.Clear();
        BarStaticItem barStaticItem = new BarStaticItem();
        barStaticItem.Caption = caption;
        barStaticItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        barStaticItem.ImageIndex = (success ? 19 : 18);
        BarStaticItem barStateItem = barStaticItem;
        bar.AddItem(barStateItem);
        BarButtonItem barButtonItem = new BarButtonItem(barManager, StringLookup.GetString(-1399732356));
        barButtonItem.ItemClick += OnProgressBarCloseClick;
        barButtonItem.Tag = bar;
        bar.AddItem(barButtonItem);
        if (finished)
        {
            barManager.Bars.RemoveAt(index);
        }
    }

    /// <summary>
    /// The bar is found through the reference stored in the button's Tag, not by id.
    /// </summary>
    private void OnProgressBarCloseClick(object sender, ItemClickEventArgs e)
    {
        int index = barManager.Bars.IndexOf((Bar)e.Item.Tag);
        barManager.Bars.RemoveAt(index);
    }

    /// <summary>
    /// Throws for any selected page outside the four that are mapped.
    /// </summary>
    public TableEditorActivePage GetActivePage()
    {
        if (mainTabs.SelectedTabPage == generalTabPage)
        {
            return TableEditorActivePage.Document;
        }

        if (mainTabs.SelectedTabPage == structureTabPage)
        {
            return TableEditorActivePage.Structure;
        }

        if (mainTabs.SelectedTabPage == resultTabPage)
        {
            return TableEditorActivePage.Result;
        }

        if (mainTabs.SelectedTabPage == imageTabPage)
        {
            return TableEditorActivePage.LineEdit;
        }

        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// updateDepth stays raised while the tab changes, so OnMainTabsPageChanged requests no
    /// content; the finally block lowers it even when an unknown value throws. The tab is set
    /// before any visibility change, so an invalid value changes nothing. The side panel item shows
    /// only on Structure, refresh-key on every page but LineEdit, filter, cancel, export and
    /// show-index on Document and Structure, and new, open, save and copy only on Document.
    /// </summary>
    public void SetActivePage(TableEditorActivePage value)
    {
        updateDepth++;
        try
        {
            switch (value)
            {
                case TableEditorActivePage.Document:
                    mainTabs.SelectedTabPage = generalTabPage;
                    break;
                case TableEditorActivePage.Structure:
                    mainTabs.SelectedTabPage = structureTabPage;
                    break;
                case TableEditorActivePage.Result:
                    mainTabs.SelectedTabPage = resultTabPage;
                    break;
                case TableEditorActivePage.LineEdit:
                    mainTabs.SelectedTabPage = imageTabPage;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399768067));
            }

            sidePanelBarItem.Visibility = ((value == TableEditorActivePage.Structure) ? BarItemVisibility.Always : BarItemVisibility.Never);
            refreshKeyBarItem.Visibility = ((value == TableEditorActivePage.LineEdit) ? BarItemVisibility.Never : BarItemVisibility.Always);
            BarItemVisibility visibility = ((value == TableEditorActivePage.Document || value == TableEditorActivePage.Structure) ? BarItemVisibility.Always : BarItemVisibility.Never);
            filterBarItem.Visibility = visibility;
            cancelBarItem.Visibility = visibility;
            exportBarItem.Visibility = visibility;
            showIndexBarItem.Visibility = visibility;
            BarItemVisibility visibility2 = ((value == TableEditorActivePage.Document) ? BarItemVisibility.Always : BarItemVisibility.Never);
            newBarItem.Visibility = visibility2;
            saveBarItem.Visibility = visibility2;
            openBarItem.Visibility = visibility2;
            saveBarItem.Visibility = visibility2;
            copyBarItem.Visibility = visibility2;
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Must be paired with Commit. Until then, tree repaints are held back and focus changes raise
    /// no selection request.
    /// </summary>
    public void BeginIndexUpdate()
    {
        updateDepth++;
        indexesTreeList.BeginUpdate();
    }

    public void Commit()
    {
        updateDepth--;
        indexesTreeList.EndUpdate();
    }

    public void SetFlags(bool scriptEnabled, bool detailsEnabled, bool settingsEnabled)
    {
        scriptTabPage.PageEnabled = scriptEnabled;
        detailsTabPage.PageEnabled = detailsEnabled;
        settingsTabPage.PageEnabled = settingsEnabled;
    }

    /// <summary>
    /// Rebuilds the whole list between BeginIndexUpdate and Commit. Indexes not being created show
    /// their plain name with state image 0. One being created with an exactly empty error string
    /// gets a progress caption and image 1; any other error value, null included, gets the fixed
    /// prefix plus the error and image 2.
    /// </summary>
    public void SetIndexes(IEnumerable<TableEditorIndex> indexes)
    {
        BeginIndexUpdate();
        try
        {
            indexesTreeList.ClearNodes();
            foreach (TableEditorIndex index in indexes)
            {
                TreeListNode node = indexesTreeList.AppendNode(null, (TreeListNode)null);
                node.Tag = index;
                node.StateImageIndex = 0;
                string text = index.Name;
                if (index.IsCreatingNow)
                {
                    if (index.IndexError == string.Empty)
                    {
                        text = GetIndexCaption(index.Name, index.CreationProgress);
                        node.StateImageIndex = 1;
                    }
                    else
                    {
                        text = StringLookup.GetString(-1399658498) + index.IndexError;
                        node.StateImageIndex = 2;
                    }
                }

                node.SetValue(nameColumn, text);
                node.SetValue(keysColumn, index.Keys);
                node.SetValue(typeColumn, index.IndexType);
                node.SetValue(uniqueColumn, index.Unique);
                node.SetValue(sparseColumn, index.Sparse);
                node.SetValue(versionColumn, index.Version.ToString());
            }
        }
        finally
        {
            Commit();
        }
    }

    /// <summary>
    /// A missing index is ignored; the raised counter keeps the focus move off the deleted node
    /// from requesting content.
    /// </summary>
    public void RemoveIndex(TableEditorIndex index)
    {
        updateDepth++;
        try
        {
            TreeListNode node = FindNode(index);
            if (node != null)
            {
                indexesTreeList.DeleteNode(node);
            }
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// May be called from any thread. Off the UI thread it queues itself with BeginInvoke and
    /// returns before the caption changes. Only the name caption is rewritten; the state image
    /// stays as SetIndexes left it.
    /// </summary>
    public void SetSortField(string name, int progress)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new IndexProgressHandler(SetSortField), name, progress);
            return;
        }

        updateDepth++;
        try
        {
            TreeListNode node = FindNode(name);
            if (node != null)
            {
                node.SetValue(nameColumn, GetIndexCaption(name, progress));
            }
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Progress 0 gives prefix, name and closing fragment; for progress 40 it gives prefix, name,
    /// middle fragment, 40 and suffix.
    /// </summary>
    private static string GetIndexCaption(string name, int progress)
    {
        if (progress == 0)
        {
            return StringLookup.GetString(-1399768320) + name + StringLookup.GetString(-1399768289);
        }

        return StringLookup.GetString(-1399768320) + name + StringLookup.GetString(-1399768286) + progress + StringLookup.GetString(-1399768268);
    }

    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap44();
    }

    /// <summary>
    /// Shrinks the panel to fit after a line is removed. The extra term is the panel space around
    /// the text box plus 4; with panel and box both 60, extra is 4, and 3 lines of height 15 give
    /// 49, which is below 60 and not under the 40 minimum, so the panel becomes 49.
    /// </summary>
    private void OnCodeEditorLineRemoved(object sender, LineRemovedEventArgs e)
    {
        FastColoredTextBox textBox = (FastColoredTextBox)sender;
        PanelControl panel = (PanelControl)textBox.Parent.Parent;
        int extra = panel.Height - textBox.Height + 4;
        int height = textBox.LinesCount * textBox.CharHeight + extra;
        if (height < panel.Height && height >= panel.MinimumSize.Height)
        {
            panel.Height = height;
        }
    }

    /// <summary>
    /// KeyDown fires before the new line is inserted, so the line about to exist is counted ahead
    /// of time.
    /// </summary>
    private void OnCodeEditorKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            AdjustEditorHeight((FastColoredTextBox)sender, true);
        }
    }

    /// <summary>
    /// The text box sits inside the editor control, which sits inside the panel, hence
    /// Parent.Parent. The panel only grows, and never past 100; with 4 lines plus one added,
    /// CharHeight 15 and extra 4, the height is 5 * 15 + 4 = 79, which replaces a 60-pixel panel.
    /// </summary>
    private static void AdjustEditorHeight(FastColoredTextBox textBox, bool addLine)
    {
        PanelControl panel = (PanelControl)textBox.Parent.Parent;
        int extra = panel.Height - textBox.Height + 4;
        int height = (textBox.LinesCount + (addLine ? 1 : 0)) * textBox.CharHeight + extra;
        if (height <= 100 && height > panel.Height)
        {
            panel.Height = height;
        }
    }

    public TableEditorIndex GetSelectedIndex()
    {
        return selectedIndex;
    }

    /// <summary>
    /// The field is stored first, so GetSelectedIndex returns the new value even if the node is not
    /// found. Null clears the focus. The counter is raised, so the focus change made here fires no
    /// selection request.
    /// </summary>
    public void SetSelectedIndex(TableEditorIndex index)
    {
        selectedIndex = index;
        updateDepth++;
        try
        {
            if (index == null)
            {
                indexesTreeList.SetFocusedNode(null);
                return;
            }

            TreeListNode node = FindNode(index);
            if (node != null)
            {
                indexesTreeList.SetFocusedNode(node);
            }
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// The accessors below return the adapters built in the constructor; the controller reads and
    /// drives the controls only through them.
    /// </summary>
    public IColumnView RefreshItemValue()
    {
        return refreshItem;
    }

    public IColumnView CancelItemValue()
    {
        return cancelItem;
    }

    public IColumnView ExportItemValue()
    {
        return exportItem;
    }

    public IColumnView FilterItemValue()
    {
        return filterItem;
    }

    public IColumnView ShowIndexItemValue()
    {
        return showIndexItem;
    }

    public IColumnView ContentItemValue()
    {
        return contentItem;
    }

    public TextBinding ScriptTextBoxValue()
    {
        return scriptTextBinding;
    }

    public TextBinding FilterTextBoxValue()
    {
        return filterTextBinding;
    }

    public TextBinding QueryTextBoxValue()
    {
        return queryTextBinding;
    }

    public ButtonSet ResultLabelValue()
    {
        return resultLabel;
    }

    public SpinBinding PageSizeSpinValue()
    {
        return pageSizeSpinBinding;
    }

    public SpinBinding ProgressSpinValue()
    {
        return progressSpinBinding;
    }

    public IColumnView ApplyButtonValue()
    {
        return applyButton;
    }

    public IColumnView ResetButtonValue()
    {
        return resetButton;
    }

    public IColumnView CopyItemValue()
    {
        return copyItem;
    }

    public IPageSet ValueLayoutValue()
    {
        return valueLayout;
    }

    public IFieldList ScriptComboValue()
    {
        return scriptComboBinding;
    }

    public IFieldList ScriptCombo2Value()
    {
        return scriptCombo2Binding;
    }

    public TextBinding ScriptEditorValue()
    {
        return scriptEditorBinding;
    }

    public TextBinding NameEditorValue()
    {
        return nameEditorBinding;
    }

    public IFieldList TypeComboValue()
    {
        return typeComboBinding;
    }

    public SpinBinding PageSpinValue()
    {
        return pageSpinBinding;
    }

    public ButtonPanelBase DetailsViewValue()
    {
        return detailsView;
    }

    public ICursorControl ImageTreeViewValue()
    {
        return imageTreeView;
    }

    /// <summary>
    /// An empty message shows the inner tabs; any other text hides them and shows the banner
    /// instead.
    /// </summary>
    public void SetTreeMessage(string message)
    {
        innerTabs.Visible = message == string.Empty;
        treeBanner.Visible = message != string.Empty;
        treeBanner.InfoText = message;
    }

    /// <summary>
    /// Same swap as SetTreeMessage, but between the viewer on the result page and its banner.
    /// </summary>
    public void SetScriptMessage(string message)
    {
        bsonViewer.Visible = message == string.Empty;
        scriptBanner.Visible = message != string.Empty;
        scriptBanner.InfoText = message;
    }

    /// <summary>
    /// Shows the splash over the control with this message and hides the main tabs; Discard
    /// reverses both.
    /// </summary>
    public void SetTableName(string message)
    {
        splashDialog.GetMessageLabel().Text = message;
        mainTabs.Visible = false;
        splashDialog.Visible = true;
    }

    public void Discard()
    {
        mainTabs.Visible = true;
        splashDialog.Visible = false;
    }

    /// <summary>
    /// Changes only the splash text and leaves visibility as it is.
    /// </summary>
    public void SetCollation(string message)
    {
        splashDialog.GetMessageLabel().Text = message;
    }

    /// <summary>
    /// Null hides the columns tab and moves the selection to the indexes tab if the columns tab was
    /// open; an empty list still shows the tab, just with no rows. Image 21 comes from
    /// imageCollection, which this tree uses as its state image list.
    /// </summary>
    public void SetColumns(IEnumerable<string> columns)
    {
        columnsTreeList.ClearNodes();
        columnsTabPage.PageVisible = columns != null;
        if (!columnsTabPage.PageVisible && innerTabs.SelectedTabPage == columnsTabPage)
        {
            innerTabs.SelectedTabPage = indexesTabPage;
        }

        if (columns != null)
        {
            foreach (string column in columns)
            {
                TreeListNode node = columnsTreeList.AppendNode(null, (TreeListNode)null);
                node.SetValue(columnNameColumn, column);
                node.StateImageIndex = 21;
            }
        }
    }

    /// <summary>
    /// The check item's Down state is the record of whether the side panel is shown.
    /// </summary>
    public bool IsSidePanelVisible()
    {
        return sidePanelBarItem.Down;
    }

    public void SetSidePanelState(bool visible)
    {
        ShowSidePanel(visible);
    }

    public IColumnView AddIndexItemValue()
    {
        return addIndexItem;
    }

    public IDocumentEditor4 IndexService()
    {
        return bsonViewer;
    }

    public IColumnView RefreshKeyItemValue()
    {
        return refreshKeyItem;
    }

    public TextBinding TitleEditValue()
    {
        return titleEditBinding;
    }

    public IColumnView SearchButtonValue()
    {
        return searchButton;
    }

    public IColumnView SearchAction()
    {
        return searchAction;
    }

    public IColumnView NewItemValue()
    {
        return newItem;
    }

    public IColumnView OpenItemValue()
    {
        return openItem;
    }

    public IColumnView SaveItemValue()
    {
        return saveItem;
    }

    public SpinBinding FetchSizeValue()
    {
        return fetchSizeBinding;
    }

    public IColumnView ZoomItemValue()
    {
        return zoomItem;
    }

    public ICursorSession ResultPanelProperty()
    {
        return documentBrowser;
    }

    /// <summary>
    /// The single bar manager owns the main bar and every progress bar added at the bottom.
    /// </summary>
    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[1] { barManager };
    }

    /// <summary>
    /// Each add/remove pair goes through the compare-and-swap helpers below.
    /// </summary>
    public void AddContentRequested(EntryEventHandler handler)
    {
        AttachHandler(ref contentRequested, handler);
    }

    public void RemoveContentRequested(EntryEventHandler handler)
    {
        DetachHandler(ref contentRequested, handler);
    }

    public void AddItemInvoked(CountCallback handler)
    {
        AttachHandler(ref itemInvoked, handler);
    }

    public void RemoveItemInvoked(CountCallback handler)
    {
        DetachHandler(ref itemInvoked, handler);
    }

    public void AddPageChangeQuery(PageChangeQuery handler)
    {
        AttachHandler(ref pageChangeQuery, handler);
    }

    public void RemovePageChangeQuery(PageChangeQuery handler)
    {
        DetachHandler(ref pageChangeQuery, handler);
    }

    /// <summary>
    /// Reads the field, builds the combined delegate and stores it only if the field still holds
    /// what was read; when another thread changed it in between, the loop retries from the newer
    /// value.
    /// </summary>
    private static void AttachHandler<T>(ref T field, T value) where T : Delegate
    {
        T current = field;
        T previous;
        do
        {
            previous = current;
            T combined = (T)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange(ref field, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Same retry loop as AttachHandler. Delegate.Remove drops the last matching entry, leaves the
    /// list unchanged when the handler is absent, and gives null when the list becomes empty.
    /// </summary>
    private static void DetachHandler<T>(ref T field, T value) where T : Delegate
    {
        T current = field;
        T previous;
        do
        {
            previous = current;
            T reduced = (T)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange(ref field, reduced, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// The components container owns the bar manager, popup menus and image collections created
    /// with it, so disposing it releases them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out every control and wires the tab-changing, tab-changed, side panel, key
    /// and double-click handlers. The tree's focus handler returns while updateDepth is non-zero;
    /// otherwise it stores the focused node's Tag as the selected index and requests Selection
    /// content. The fetch-size spin runs from 1 to 10,000,000 in steps of 100, and the page-size
    /// spins from 1 to 100,000,000 starting at 100.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableEditor2));
        structureTabPage = new XtraTabPage();
        structurePanel = new Panel();
        resultPanel = new PanelControl();
        emptyResultLabel = new LabelControl();
        resultBanner = new InfoBanner();
        resultLabelControl = new LabelControl();
        editDropDownButton = new DropDownButton();
        editPopupMenu = new PopupMenu(components);
        barManager = new BarManager(components);
        mainBar = new Bar();
        fetchSizeBarEditItem = new BarEditItem();
        repositoryItemSpinEdit = new RepositoryItemSpinEdit();
        zoomBarItem = new BarButtonItem();
        sidePanelBarItem = new BarButtonItem();
        refreshKeyBarItem = new BarButtonItem();
        newBarItem = new BarButtonItem();
        copyBarItem = new BarButtonItem();
        openBarItem = new BarButtonItem();
        saveBarItem = new BarButtonItem();
        refreshBarItem = new BarButtonItem();
        filterBarItem = new BarButtonItem();
        exportBarItem = new BarButtonItem();
        cancelBarItem = new BarButtonItem();
        showIndexBarItem = new BarButtonItem();
        addIndexBarItem = new BarButtonItem();
        searchBarItem = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        imageCollection = new ImageCollection(components);
        repositoryItemTextEdit = new RepositoryItemTextEdit();
        progressRepositoryItem = new RepositoryItemProgressBar();
        marqueeProgressRepositoryItem = new RepositoryItemMarqueeProgressBar();
        resetSimpleButton = new SimpleButton();
        applySimpleButton = new SimpleButton();
        progressSpinEdit = new SpinEdit();
        pageSizeCaptionLabel = new LabelControl();
        progressCaptionLabel = new LabelControl();
        pageSizeSpinEdit = new SpinEdit();
        buttonsPanel = new PanelControl();
        querySplitter = new SplitterControl();
        queryPanel = new PanelControl();
        queryTextBox = new CodeEditorControl();
        queryTextLabel = new LabelControl();
        filterSplitter = new SplitterControl();
        filterPanel = new PanelControl();
        filterTextBox = new CodeEditorControl();
        filterTextLabel = new LabelControl();
        scriptSplitter = new SplitterControl();
        scriptPanel = new PanelControl();
        scriptTextBox = new CodeEditorControl();
        scriptTextLabel = new LabelControl();
        splashDialog = new SplashDialog();
        resultTabPage = new XtraTabPage();
        scriptBanner = new InfoBanner();
        indexesTreeList = new TreeList();
        nameColumn = new TreeListColumn();
        keysColumn = new TreeListColumn();
        typeColumn = new TreeListColumn();
        uniqueColumn = new TreeListColumn();
        sparseColumn = new TreeListColumn();
        versionColumn = new TreeListColumn();
        stateImageCollection = new ImageCollection(components);
        indexesPopupMenu = new PopupMenu(components);
        generalPanel = new PanelControl();
        treeBanner = new InfoBanner();
        innerTabs = new XtraTabControl();
        indexesTabPage = new XtraTabPage();
        scriptTabPage = new XtraTabPage();
        ScriptCombo2 = new ComboBoxEdit();
        scriptCombo2Label = new LabelControl();
        FilterCombo2 = new ComboBoxEdit();
        filterCombo2Label = new LabelControl();
        scriptCodeEditor = new CodeEditorControl();
        queryLabel = new LabelControl();
        detailsTabPage = new XtraTabPage();
        settingsTabPage = new XtraTabPage();
        pageSpinEdit = new SpinEdit();
        PageSizeLabel = new LabelControl();
        typeComboEdit = new ComboBoxEdit();
        EncodingLabel = new LabelControl();
        PathBox = new TextEdit();
        PathLabel = new LabelControl();
        NameBox = new TextEdit();
        NameLabel = new LabelControl();
        columnsTabPage = new XtraTabPage();
        columnsTreeList = new TreeList();
        columnNameColumn = new TreeListColumn();
        searchSimpleButton = new SimpleButton();
        TitleBox = new TextEdit();
        TitleLabel = new LabelControl();
        imageTabPage = new XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)mainTabs).BeginInit();
        mainTabs.SuspendLayout();
        generalTabPage.SuspendLayout();
        structureTabPage.SuspendLayout();
        structurePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)resultPanel).BeginInit();
        resultPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)buttonsPanel).BeginInit();
        buttonsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)editPopupMenu).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit).BeginInit();
        ((System.ComponentModel.ISupportInitialize)progressRepositoryItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)marqueeProgressRepositoryItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)progressSpinEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pageSizeSpinEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)queryPanel).BeginInit();
        queryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)filterPanel).BeginInit();
        filterPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)scriptPanel).BeginInit();
        scriptPanel.SuspendLayout();
        resultTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)indexesTreeList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stateImageCollection).BeginInit();
        ((System.ComponentModel.ISupportInitialize)indexesPopupMenu).BeginInit();
        ((System.ComponentModel.ISupportInitialize)generalPanel).BeginInit();
        generalPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)innerTabs).BeginInit();
        innerTabs.SuspendLayout();
        indexesTabPage.SuspendLayout();
        scriptTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)ScriptCombo2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)FilterCombo2.Properties).BeginInit();
        settingsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pageSpinEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)typeComboEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)PathBox.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)NameBox.Properties).BeginInit();
        columnsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)columnsTreeList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)TitleBox.Properties).BeginInit();
        SuspendLayout();
        mainTabs.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        mainTabs.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        mainTabs.Appearance.Options.UseFont = true;
        mainTabs.AppearancePage.Header.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        mainTabs.AppearancePage.Header.Options.UseFont = true;
        mainTabs.BorderStyle = BorderStyles.NoBorder;
        mainTabs.BorderStylePage = BorderStyles.NoBorder;
        mainTabs.Dock = DockStyle.Fill;
        mainTabs.Location = new Point(0, 30);
        mainTabs.SelectedTabPage = generalTabPage;
        mainTabs.Size = new Size(1200, 754);
        mainTabs.TabPages.AddRange(new XtraTabPage[3] { structureTabPage, resultTabPage, imageTabPage });
        mainTabs.SelectedPageChanged += OnMainTabsPageChanged;
        mainTabs.SelectedPageChanging += OnMainTabsPageChanging;
        mainTabs.Controls.SetChildIndex(imageTabPage, 0);
        mainTabs.Controls.SetChildIndex(generalTabPage, 0);
        mainTabs.Controls.SetChildIndex(resultTabPage, 0);
        mainTabs.Controls.SetChildIndex(structureTabPage, 0);
        generalTabPage.Controls.Add(generalPanel);
        generalTabPage.Size = new Size(1198, 719);
        structureTabPage.Controls.Add(structurePanel);
        structureTabPage.Name = StringLookup.GetString(-1399747439);
        structureTabPage.Size = new Size(1198, 719);
        structureTabPage.Text = StringLookup.GetString(-1399713502);
        structurePanel.Controls.Add(resultPanel);
        structurePanel.Controls.Add(buttonsPanel);
        structurePanel.Controls.Add(querySplitter);
        structurePanel.Controls.Add(queryPanel);
        structurePanel.Controls.Add(filterSplitter);
        structurePanel.Controls.Add(filterPanel);
        structurePanel.Controls.Add(scriptSplitter);
        structurePanel.Controls.Add(scriptPanel);
        structurePanel.Dock = DockStyle.Fill;
        structurePanel.Location = new Point(0, 0);
        structurePanel.Name = StringLookup.GetString(-1399768264);
        structurePanel.Size = new Size(1198, 719);
        structurePanel.TabIndex = 14;
        resultPanel.BorderStyle = BorderStyles.NoBorder;
        resultPanel.Controls.Add(emptyResultLabel);
        resultPanel.Controls.Add(resultBanner);
        resultPanel.Dock = DockStyle.Fill;
        resultPanel.Location = new Point(0, 229);
        resultPanel.MinimumSize = new Size(0, 100);
        resultPanel.Name = StringLookup.GetString(-1399600066);
        resultPanel.Size = new Size(1198, 490);
        resultPanel.TabIndex = 23;
        emptyResultLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        emptyResultLabel.Appearance.Options.UseFont = true;
        emptyResultLabel.AutoSizeMode = LabelAutoSizeMode.None;
        emptyResultLabel.Location = new Point(20, 20);
        emptyResultLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        emptyResultLabel.Name = StringLookup.GetString(-1399768246);
        emptyResultLabel.Size = new Size(446, 17);
        emptyResultLabel.TabIndex = 15;
        emptyResultLabel.Text = StringLookup.GetString(-1399768217);
        resultBanner.BackColor = SystemColors.ControlLightLight;
        resultBanner.Location = new Point(20, 6);
        resultBanner.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
        resultBanner.Name = StringLookup.GetString(-1399615972);
        resultBanner.Size = new Size(550, 128);
        resultBanner.TabIndex = 16;
        resultBanner.Visible = false;
        buttonsPanel.BorderStyle = BorderStyles.NoBorder;
        buttonsPanel.Controls.Add(resultLabelControl);
        buttonsPanel.Controls.Add(editDropDownButton);
        buttonsPanel.Controls.Add(resetSimpleButton);
        buttonsPanel.Controls.Add(applySimpleButton);
        buttonsPanel.Controls.Add(progressSpinEdit);
        buttonsPanel.Controls.Add(pageSizeCaptionLabel);
        buttonsPanel.Controls.Add(progressCaptionLabel);
        buttonsPanel.Controls.Add(pageSizeSpinEdit);
        buttonsPanel.Dock = DockStyle.Top;
        buttonsPanel.Location = new Point(0, 156);
        buttonsPanel.MinimumSize = new Size(0, 40);
        buttonsPanel.Name = StringLookup.GetString(-1399768928);
        buttonsPanel.Size = new Size(1198, 73);
        buttonsPanel.TabIndex = 6;
        resultLabelControl.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        resultLabelControl.Appearance.Options.UseFont = true;
        resultLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
        resultLabelControl.Location = new Point(501, 38);
        resultLabelControl.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        resultLabelControl.Name = StringLookup.GetString(-1399744501);
        resultLabelControl.Size = new Size(279, 25);
        resultLabelControl.TabIndex = 24;
        resultLabelControl.Text = StringLookup.GetString(-1399768910);
        editDropDownButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        editDropDownButton.Appearance.Options.UseFont = true;
        editDropDownButton.DropDownControl = editPopupMenu;
        editDropDownButton.Location = new Point(351, 38);
        editDropDownButton.MenuManager = barManager;
        editDropDownButton.Name = StringLookup.GetString(-1399768870);
        editDropDownButton.Size = new Size(135, 25);
        editDropDownButton.TabIndex = 4;
        editDropDownButton.Text = StringLookup.GetString(-1399768841);
        editPopupMenu.Manager = barManager;
        editPopupMenu.Name = StringLookup.GetString(-1399769076);
        barManager.AllowCustomization = false;
        barManager.AllowQuickCustomization = false;
        barManager.Bars.AddRange(new Bar[1] { mainBar });
        barManager.Categories.AddRange(new BarManagerCategory[3]
        {
            new BarManagerCategory(StringLookup.GetString(-1399769062), new Guid(StringLookup.GetString(-1399769048))),
            new BarManagerCategory(StringLookup.GetString(-1399769005), new Guid(StringLookup.GetString(-1399768986))),
            new BarManagerCategory(StringLookup.GetString(-1399713502), new Guid(StringLookup.GetString(-1399768695)))
        });
        barManager.DockControls.Add(barDockControlTop);
        barManager.DockControls.Add(barDockControlBottom);
        barManager.DockControls.Add(barDockControlLeft);
        barManager.DockControls.Add(barDockControlRight);
        barManager.Form = this;
        barManager.Images = imageCollection;
        barManager.Items.AddRange(new BarItem[15]
        {
            newBarItem, openBarItem, refreshKeyBarItem, saveBarItem, zoomBarItem, fetchSizeBarEditItem, refreshBarItem, addIndexBarItem, filterBarItem, exportBarItem,
            sidePanelBarItem, cancelBarItem, copyBarItem, searchBarItem, showIndexBarItem
        });
        barManager.MaxItemId = 25;
        barManager.RepositoryItems.AddRange(new RepositoryItem[4] { repositoryItemTextEdit, repositoryItemSpinEdit, progressRepositoryItem, marqueeProgressRepositoryItem });
        mainBar.BarName = StringLookup.GetString(-1399769005);
        mainBar.CanDockStyle = BarCanDockStyle.Top;
        mainBar.DockCol = 0;
        mainBar.DockRow = 0;
        mainBar.DockStyle = BarDockStyle.Top;
        mainBar.LinksPersistInfo.AddRange(new LinkPersistInfo[15]
        {
            new LinkPersistInfo(fetchSizeBarEditItem, true),
            new LinkPersistInfo(zoomBarItem),
            new LinkPersistInfo(sidePanelBarItem),
            new LinkPersistInfo(refreshKeyBarItem),
            new LinkPersistInfo(newBarItem, true),
            new LinkPersistInfo(copyBarItem),
            new LinkPersistInfo(openBarItem),
            new LinkPersistInfo(saveBarItem),
            new LinkPersistInfo(refreshBarItem, true),
            new LinkPersistInfo(filterBarItem),
            new LinkPersistInfo(exportBarItem),
            new LinkPersistInfo(cancelBarItem),
            new LinkPersistInfo(showIndexBarItem),
            new LinkPersistInfo(addIndexBarItem, true),
            new LinkPersistInfo(searchBarItem, true)
        });
        mainBar.OptionsBar.AllowQuickCustomization = false;
        mainBar.OptionsBar.DisableClose = true;
        mainBar.OptionsBar.DisableCustomization = true;
        mainBar.OptionsBar.DrawDragBorder = false;
        mainBar.OptionsBar.UseWholeRow = true;
        mainBar.Text = StringLookup.GetString(-1399769005);
        fetchSizeBarEditItem.Caption = StringLookup.GetString(-1399708257);
        fetchSizeBarEditItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768695));
        fetchSizeBarEditItem.Edit = repositoryItemSpinEdit;
        fetchSizeBarEditItem.EditWidth = 75;
        fetchSizeBarEditItem.Id = 11;
        fetchSizeBarEditItem.Name = StringLookup.GetString(-1399768644);
        fetchSizeBarEditItem.PaintStyle = BarItemPaintStyle.Caption;
        repositoryItemSpinEdit.AutoHeight = false;
        repositoryItemSpinEdit.Buttons.AddRange(new EditorButton[1] { new EditorButton() });
        repositoryItemSpinEdit.DisplayFormat.FormatString = StringLookup.GetString(-1399663170);
        repositoryItemSpinEdit.EditFormat.FormatString = StringLookup.GetString(-1399663170);
        repositoryItemSpinEdit.EditFormat.FormatType = FormatType.Numeric;
        repositoryItemSpinEdit.Increment = new decimal(new int[4] { 100, 0, 0, 0 });
        repositoryItemSpinEdit.IsFloatValue = false;
        repositoryItemSpinEdit.Mask.EditMask = StringLookup.GetString(-1399663170);
        repositoryItemSpinEdit.MaxValue = new decimal(new int[4] { 10000000, 0, 0, 0 });
        repositoryItemSpinEdit.MinValue = new decimal(new int[4] { 1, 0, 0, 0 });
        repositoryItemSpinEdit.Name = StringLookup.GetString(-1399597576);
        zoomBarItem.Caption = StringLookup.GetString(-1399597761);
        zoomBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768695));
        zoomBarItem.Id = 10;
        zoomBarItem.ImageOptions.ImageIndex = 10;
        zoomBarItem.Name = StringLookup.GetString(-1399597745);
        sidePanelBarItem.ButtonStyle = BarButtonStyle.Check;
        sidePanelBarItem.Caption = StringLookup.GetString(-1399708281);
        sidePanelBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768695));
        sidePanelBarItem.Id = 16;
        sidePanelBarItem.ImageOptions.ImageIndex = 14;
        sidePanelBarItem.Name = StringLookup.GetString(-1399768627);
        sidePanelBarItem.ItemClick += OnSidePanelItemClick;
        refreshKeyBarItem.Caption = StringLookup.GetString(-1399768621);
        refreshKeyBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768986));
        refreshKeyBarItem.Hint = StringLookup.GetString(-1399768595);
        refreshKeyBarItem.Id = 3;
        refreshKeyBarItem.ImageOptions.ImageIndex = 4;
        refreshKeyBarItem.ItemShortcut = new BarShortcut(Keys.F5);
        refreshKeyBarItem.Name = StringLookup.GetString(-1399741053);
        newBarItem.Caption = StringLookup.GetString(-1399768584);
        newBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399769048));
        newBarItem.Id = 1;
        newBarItem.ImageOptions.ImageIndex = 3;
        newBarItem.Name = StringLookup.GetString(-1399768806);
        copyBarItem.Caption = StringLookup.GetString(-1399768783);
        copyBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399769048));
        copyBarItem.Id = 18;
        copyBarItem.ImageOptions.ImageIndex = 0;
        copyBarItem.Name = StringLookup.GetString(-1399768747);
        openBarItem.Caption = StringLookup.GetString(-1399768729);
        openBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399769048));
        openBarItem.Id = 2;
        openBarItem.ImageOptions.ImageIndex = 1;
        openBarItem.Name = StringLookup.GetString(-1399767419);
        saveBarItem.Caption = StringLookup.GetString(-1399767401);
        saveBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399769048));
        saveBarItem.Id = 6;
        saveBarItem.ImageOptions.ImageIndex = 6;
        saveBarItem.Name = StringLookup.GetString(-1399767379);
        refreshBarItem.Caption = StringLookup.GetString(-1399767356);
        refreshBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768695));
        refreshBarItem.Id = 12;
        refreshBarItem.ImageOptions.ImageIndex = 7;
        refreshBarItem.Name = StringLookup.GetString(-1399600945);
        filterBarItem.Caption = StringLookup.GetString(-1399767338);
        filterBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768986));
        filterBarItem.Id = 14;
        filterBarItem.ImageOptions.ImageIndex = 13;
        filterBarItem.Name = StringLookup.GetString(-1399767319);
        exportBarItem.Caption = StringLookup.GetString(-1399767552);
        exportBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768986));
        exportBarItem.Id = 15;
        exportBarItem.ImageOptions.ImageIndex = 12;
        exportBarItem.Name = StringLookup.GetString(-1399767510);
        cancelBarItem.Caption = StringLookup.GetString(-1399767484);
        cancelBarItem.Id = 17;
        cancelBarItem.ImageOptions.ImageIndex = 17;
        cancelBarItem.Name = StringLookup.GetString(-1399767444);
        showIndexBarItem.Caption = StringLookup.GetString(-1399767425);
        showIndexBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768986));
        showIndexBarItem.Id = 24;
        showIndexBarItem.ImageOptions.ImageIndex = 20;
        showIndexBarItem.Name = StringLookup.GetString(-1399767147);
        addIndexBarItem.Caption = StringLookup.GetString(-1399767124);
        addIndexBarItem.CategoryGuid = new Guid(StringLookup.GetString(-1399768986));
        addIndexBarItem.Id = 13;
        addIndexBarItem.ImageOptions.ImageIndex = 11;
        addIndexBarItem.Name = StringLookup.GetString(-1399702995);
        searchBarItem.Caption = StringLookup.GetString(-1399743318);
        searchBarItem.Id = 19;
        searchBarItem.ImageOptions.ImageIndex = 8;
        searchBarItem.Name = StringLookup.GetString(-1399767095);
        searchBarItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Manager = barManager;
        barDockControlTop.Size = new Size(1200, 30);
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 784);
        barDockControlBottom.Manager = barManager;
        barDockControlBottom.Size = new Size(1200, 0);
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 30);
        barDockControlLeft.Manager = barManager;
        barDockControlLeft.Size = new Size(0, 754);
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(1200, 30);
        barDockControlRight.Manager = barManager;
        barDockControlRight.Size = new Size(0, 754);
        imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
        imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399767066));
        imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399767044));
        imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399767279));
        imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399767244));
        imageCollection.Images.SetKeyName(4, StringLookup.GetString(-1399664799));
        imageCollection.Images.SetKeyName(5, StringLookup.GetString(-1399602416));
        imageCollection.Images.SetKeyName(6, StringLookup.GetString(-1399767218));
        imageCollection.Images.SetKeyName(7, StringLookup.GetString(-1399600828));
        imageCollection.Images.SetKeyName(8, StringLookup.GetString(-1399767186));
        imageCollection.Images.SetKeyName(9, StringLookup.GetString(-1399724989));
        imageCollection.Images.SetKeyName(10, StringLookup.GetString(-1399599595));
        imageCollection.Images.SetKeyName(11, StringLookup.GetString(-1399668147));
        imageCollection.Images.SetKeyName(12, StringLookup.GetString(-1399767931));
        imageCollection.Images.SetKeyName(13, StringLookup.GetString(-1399767919));
        imageCollection.Images.SetKeyName(14, StringLookup.GetString(-1399724965));
        imageCollection.Images.SetKeyName(15, StringLookup.GetString(-1399724989));
        imageCollection.Images.SetKeyName(16, StringLookup.GetString(-1399663843));
        imageCollection.Images.SetKeyName(17, StringLookup.GetString(-1399767894));
        imageCollection.Images.SetKeyName(18, StringLookup.GetString(-1399733237));
        imageCollection.Images.SetKeyName(19, StringLookup.GetString(-1399706572));
        imageCollection.Images.SetKeyName(20, StringLookup.GetString(-1399740948));
        imageCollection.Images.SetKeyName(21, StringLookup.GetString(-1399659957));
        repositoryItemTextEdit.AutoHeight = false;
        repositoryItemTextEdit.Name = StringLookup.GetString(-1399599767);
        progressRepositoryItem.Name = StringLookup.GetString(-1399662714);
        marqueeProgressRepositoryItem.AutoHeight = true;
        marqueeProgressRepositoryItem.Name = StringLookup.GetString(-1399767872);
        resetSimpleButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        resetSimpleButton.Appearance.Options.UseFont = true;
        resetSimpleButton.ImageOptions.ImageIndex = 15;
        resetSimpleButton.ImageOptions.ImageList = imageCollection;
        resetSimpleButton.Location = new Point(228, 38);
        resetSimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        resetSimpleButton.Name = StringLookup.GetString(-1399767832);
        resetSimpleButton.Size = new Size(115, 25);
        resetSimpleButton.TabIndex = 3;
        resetSimpleButton.Text = StringLookup.GetString(-1399768060);
        resetSimpleButton.ToolTip = StringLookup.GetString(-1399768048);
        applySimpleButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        applySimpleButton.Appearance.Options.UseFont = true;
        applySimpleButton.ImageOptions.ImageIndex = 16;
        applySimpleButton.ImageOptions.ImageList = imageCollection;
        applySimpleButton.Location = new Point(105, 38);
        applySimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        applySimpleButton.Name = StringLookup.GetString(-1399744434);
        applySimpleButton.Size = new Size(115, 25);
        applySimpleButton.TabIndex = 2;
        applySimpleButton.Text = StringLookup.GetString(-1399744423);
        applySimpleButton.ToolTip = StringLookup.GetString(-1399744396);
        progressSpinEdit.EditValue = new decimal(new int[4]);
        progressSpinEdit.Location = new Point(322, 5);
        progressSpinEdit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        progressSpinEdit.MenuManager = barManager;
        progressSpinEdit.Name = StringLookup.GetString(-1399767991);
        progressSpinEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        progressSpinEdit.Properties.Appearance.Options.UseFont = true;
        progressSpinEdit.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton() });
        progressSpinEdit.Properties.IsFloatValue = false;
        progressSpinEdit.Properties.MaskSettings.Set(StringLookup.GetString(-1399767964), StringLookup.GetString(-1399663170));
        progressSpinEdit.Properties.MaxValue = new decimal(new int[4] { 1000000000, 0, 0, 0 });
        progressSpinEdit.Size = new Size(90, 28);
        progressSpinEdit.TabIndex = 1;
        pageSizeCaptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        pageSizeCaptionLabel.Appearance.Options.UseFont = true;
        pageSizeCaptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        pageSizeCaptionLabel.Location = new Point(12, 5);
        pageSizeCaptionLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        pageSizeCaptionLabel.Name = StringLookup.GetString(-1399744236);
        pageSizeCaptionLabel.Size = new Size(85, 28);
        pageSizeCaptionLabel.TabIndex = 19;
        pageSizeCaptionLabel.Text = StringLookup.GetString(-1399708257);
        progressCaptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        progressCaptionLabel.Appearance.Options.UseFont = true;
        progressCaptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        progressCaptionLabel.Location = new Point(262, 5);
        progressCaptionLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        progressCaptionLabel.Name = StringLookup.GetString(-1399744160);
        progressCaptionLabel.Size = new Size(85, 28);
        progressCaptionLabel.TabIndex = 18;
        progressCaptionLabel.Text = StringLookup.GetString(-1399708253);
        pageSizeSpinEdit.EditValue = new decimal(new int[4] { 100, 0, 0, 0 });
        pageSizeSpinEdit.Location = new Point(105, 5);
        pageSizeSpinEdit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        pageSizeSpinEdit.MenuManager = barManager;
        pageSizeSpinEdit.Name = StringLookup.GetString(-1399767953);
        pageSizeSpinEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        pageSizeSpinEdit.Properties.Appearance.Options.UseFont = true;
        pageSizeSpinEdit.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton() });
        pageSizeSpinEdit.Properties.IsFloatValue = false;
        pageSizeSpinEdit.Properties.MaskSettings.Set(StringLookup.GetString(-1399767964), StringLookup.GetString(-1399663170));
        pageSizeSpinEdit.Properties.MaxLength = 100000000;
        pageSizeSpinEdit.Properties.MaxValue = new decimal(new int[4] { 100000000, 0, 0, 0 });
        pageSizeSpinEdit.Properties.MinValue = new decimal(new int[4] { 1, 0, 0, 0 });
        pageSizeSpinEdit.Size = new Size(90, 28);
        pageSizeSpinEdit.TabIndex = 0;
        querySplitter.Cursor = Cursors.HSplit;
        querySplitter.Dock = DockStyle.Top;
        querySplitter.Location = new Point(0, 144);
        querySplitter.Name = StringLookup.GetString(-1399767941);
        querySplitter.Size = new Size(1198, 12);
        querySplitter.TabIndex = 5;
        querySplitter.TabStop = false;
        queryPanel.BorderStyle = BorderStyles.NoBorder;
        queryPanel.Controls.Add(queryTextBox);
        queryPanel.Controls.Add(queryTextLabel);
        queryPanel.Dock = DockStyle.Top;
        queryPanel.Location = new Point(0, 104);
        queryPanel.MinimumSize = new Size(0, 40);
        queryPanel.Name = StringLookup.GetString(-1399767657);
        queryPanel.Size = new Size(1198, 40);
        queryPanel.TabIndex = 4;
        queryTextBox.AutocompleteEnabled = true;
        queryTextBox.BackColor = SystemColors.ControlLightLight;
        queryTextBox.Dock = DockStyle.Fill;
        queryTextBox.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
        queryTextBox.SetAutocompleteSource(null);
        queryTextBox.Location = new Point(100, 0);
        queryTextBox.Margin = new System.Windows.Forms.Padding(0);
        queryTextBox.Name = StringLookup.GetString(-1399744230);
        queryTextBox.Padding = new System.Windows.Forms.Padding(5, 5, 5, 2);
        queryTextBox.SetReadOnly(false);
        queryTextBox.SetText(string.Empty);
        queryTextBox.Size = new Size(1098, 40);
        queryTextBox.TabIndex = 1;
        queryTextLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        queryTextLabel.Appearance.Options.UseFont = true;
        queryTextLabel.Appearance.Options.UseTextOptions = true;
        queryTextLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        queryTextLabel.AutoSizeMode = LabelAutoSizeMode.None;
        queryTextLabel.Dock = DockStyle.Left;
        queryTextLabel.Location = new Point(0, 0);
        queryTextLabel.Margin = new System.Windows.Forms.Padding(0);
        queryTextLabel.Name = StringLookup.GetString(-1399744180);
        queryTextLabel.Padding = new System.Windows.Forms.Padding(12, 5, 5, 5);
        queryTextLabel.Size = new Size(100, 40);
        queryTextLabel.TabIndex = 0;
        queryTextLabel.Text = StringLookup.GetString(-1399708277);
        filterSplitter.Cursor = Cursors.HSplit;
        filterSplitter.Dock = DockStyle.Top;
        filterSplitter.Location = new Point(0, 92);
        filterSplitter.Name = StringLookup.GetString(-1399767647);
        filterSplitter.Size = new Size(1198, 12);
        filterSplitter.TabIndex = 3;
        filterSplitter.TabStop = false;
        filterPanel.BorderStyle = BorderStyles.NoBorder;
        filterPanel.Controls.Add(filterTextBox);
        filterPanel.Controls.Add(filterTextLabel);
        filterPanel.Dock = DockStyle.Top;
        filterPanel.Location = new Point(0, 52);
        filterPanel.MinimumSize = new Size(0, 40);
        filterPanel.Name = StringLookup.GetString(-1399767622);
        filterPanel.Size = new Size(1198, 40);
        filterPanel.TabIndex = 2;
        filterTextBox.AutocompleteEnabled = true;
        filterTextBox.BackColor = SystemColors.ControlLightLight;
        filterTextBox.Dock = DockStyle.Fill;
        filterTextBox.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
        filterTextBox.SetAutocompleteSource(null);
        filterTextBox.Location = new Point(100, 0);
        filterTextBox.Margin = new System.Windows.Forms.Padding(0);
        filterTextBox.Name = StringLookup.GetString(-1399767599);
        filterTextBox.Padding = new System.Windows.Forms.Padding(5, 5, 5, 2);
        filterTextBox.SetReadOnly(false);
        filterTextBox.SetText(string.Empty);
        filterTextBox.Size = new Size(1098, 40);
        filterTextBox.TabIndex = 1;
        filterTextLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        filterTextLabel.Appearance.Options.UseFont = true;
        filterTextLabel.Appearance.Options.UseTextOptions = true;
        filterTextLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        filterTextLabel.AutoSizeMode = LabelAutoSizeMode.None;
        filterTextLabel.Dock = DockStyle.Left;
        filterTextLabel.Location = new Point(0, 0);
        filterTextLabel.Margin = new System.Windows.Forms.Padding(0);
        filterTextLabel.Name = StringLookup.GetString(-1399767572);
        filterTextLabel.Padding = new System.Windows.Forms.Padding(12, 5, 5, 5);
        filterTextLabel.Size = new Size(100, 40);
        filterTextLabel.TabIndex = 0;
        filterTextLabel.Text = StringLookup.GetString(-1399712868);
        scriptSplitter.Cursor = Cursors.HSplit;
        scriptSplitter.Dock = DockStyle.Top;
        scriptSplitter.Location = new Point(0, 40);
        scriptSplitter.Name = StringLookup.GetString(-1399767553);
        scriptSplitter.Size = new Size(1198, 12);
        scriptSplitter.TabIndex = 1;
        scriptSplitter.TabStop = false;
        scriptPanel.BorderStyle = BorderStyles.NoBorder;
        scriptPanel.Controls.Add(scriptTextBox);
        scriptPanel.Controls.Add(scriptTextLabel);
        scriptPanel.Dock = DockStyle.Top;
        scriptPanel.Location = new Point(0, 0);
        scriptPanel.MinimumSize = new Size(0, 40);
        scriptPanel.Name = StringLookup.GetString(-1399767797);
        scriptPanel.Size = new Size(1198, 40);
        scriptPanel.TabIndex = 0;
        scriptTextBox.AutocompleteEnabled = true;
        scriptTextBox.BackColor = SystemColors.ControlLightLight;
        scriptTextBox.Dock = DockStyle.Fill;
        scriptTextBox.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
        scriptTextBox.SetAutocompleteSource(null);
        scriptTextBox.Location = new Point(100, 0);
        scriptTextBox.Margin = new System.Windows.Forms.Padding(0);
        scriptTextBox.Name = StringLookup.GetString(-1399744194);
        scriptTextBox.Padding = new System.Windows.Forms.Padding(5, 5, 5, 2);
        scriptTextBox.SetReadOnly(false);
        scriptTextBox.SetText(string.Empty);
        scriptTextBox.Size = new Size(1098, 40);
        scriptTextBox.TabIndex = 1;
        scriptTextLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        scriptTextLabel.Appearance.Options.UseFont = true;
        scriptTextLabel.Appearance.Options.UseTextOptions = true;
        scriptTextLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        scriptTextLabel.AutoSizeMode = LabelAutoSizeMode.None;
        scriptTextLabel.Dock = DockStyle.Left;
        scriptTextLabel.Location = new Point(0, 0);
        scriptTextLabel.Margin = new System.Windows.Forms.Padding(0);
        scriptTextLabel.Name = StringLookup.GetString(-1399744216);
        scriptTextLabel.Padding = new System.Windows.Forms.Padding(12, 5, 5, 5);
        scriptTextLabel.Size = new Size(100, 40);
        scriptTextLabel.TabIndex = 0;
        scriptTextLabel.Text = StringLookup.GetString(-1399708281);
        splashDialog.BackColor = SystemColors.ControlLightLight;
        splashDialog.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        splashDialog.Location = new Point(582, 375);
        splashDialog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        splashDialog.Name = StringLookup.GetString(-1399704586);
        splashDialog.Size = new Size(587, 246);
        splashDialog.TabIndex = 22;
        resultTabPage.Controls.Add(scriptBanner);
        resultTabPage.Name = StringLookup.GetString(-1399767771);
        resultTabPage.Size = new Size(455, 314);
        resultTabPage.Text = StringLookup.GetString(-1399713483);
        scriptBanner.BackColor = SystemColors.ControlLightLight;
        scriptBanner.Location = new Point(20, 20);
        scriptBanner.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        scriptBanner.Name = StringLookup.GetString(-1399767765);
        scriptBanner.Size = new Size(550, 128);
        scriptBanner.TabIndex = 13;
        scriptBanner.Visible = false;
        indexesTreeList.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        indexesTreeList.Appearance.HeaderPanel.Options.UseFont = true;
        indexesTreeList.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        indexesTreeList.Appearance.Row.Options.UseFont = true;
        indexesTreeList.Columns.AddRange(new TreeListColumn[6] { nameColumn, keysColumn, typeColumn, uniqueColumn, sparseColumn, versionColumn });
        indexesTreeList.Dock = DockStyle.Fill;
        indexesTreeList.Location = new Point(0, 0);
        indexesTreeList.Name = StringLookup.GetString(-1399767738);
        indexesTreeList.OptionsBehavior.Editable = false;
        indexesTreeList.OptionsLayout.AddNewColumns = false;
        indexesTreeList.OptionsMenu.EnableColumnMenu = false;
        indexesTreeList.OptionsMenu.EnableFooterMenu = false;
        indexesTreeList.OptionsView.ShowRoot = false;
        indexesTreeList.Size = new Size(1164, 290);
        indexesTreeList.StateImageList = stateImageCollection;
        indexesTreeList.TabIndex = 3;
        indexesTreeList.FocusedNodeChanged += delegate(object sender, FocusedNodeChangedEventArgs e)
        {
            if (updateDepth != 0)
            {
                return;
            }

            selectedIndex = (TableEditorIndex)e.Node.Tag;
            RequestContent(ModeKind.Selection);
        };
        indexesTreeList.KeyDown += OnIndexesKeyDown;
        indexesTreeList.MouseDoubleClick += OnIndexesDoubleClick;
        nameColumn.Caption = StringLookup.GetString(-1399672359);
        nameColumn.FieldName = StringLookup.GetString(-1399672359);
        nameColumn.MinWidth = 33;
        nameColumn.Name = StringLookup.GetString(-1399767722);
        nameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        nameColumn.Visible = true;
        nameColumn.VisibleIndex = 0;
        nameColumn.Width = 222;
        keysColumn.Caption = StringLookup.GetString(-1399723684);
        keysColumn.FieldName = StringLookup.GetString(-1399723684);
        keysColumn.Name = StringLookup.GetString(-1399767710);
        keysColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        keysColumn.Visible = true;
        keysColumn.VisibleIndex = 1;
        keysColumn.Width = 234;
        typeColumn.Caption = StringLookup.GetString(-1399599643);
        typeColumn.FieldName = StringLookup.GetString(-1399767682);
        typeColumn.Name = StringLookup.GetString(-1399770482);
        typeColumn.OptionsColumn.AllowSize = false;
        typeColumn.OptionsColumn.FixedWidth = true;
        typeColumn.Visible = true;
        typeColumn.VisibleIndex = 2;
        typeColumn.Width = 90;
        uniqueColumn.Caption = StringLookup.GetString(-1399722384);
        uniqueColumn.FieldName = StringLookup.GetString(-1399722384);
        uniqueColumn.MinWidth = 40;
        uniqueColumn.Name = StringLookup.GetString(-1399770470);
        uniqueColumn.OptionsColumn.AllowSize = false;
        uniqueColumn.OptionsColumn.FixedWidth = true;
        uniqueColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
        uniqueColumn.Visible = true;
        uniqueColumn.VisibleIndex = 3;
        uniqueColumn.Width = 60;
        sparseColumn.Caption = StringLookup.GetString(-1399722261);
        sparseColumn.FieldName = StringLookup.GetString(-1399722261);
        sparseColumn.MinWidth = 40;
        sparseColumn.Name = StringLookup.GetString(-1399770448);
        sparseColumn.OptionsColumn.AllowSize = false;
        sparseColumn.OptionsColumn.FixedWidth = true;
        sparseColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
        sparseColumn.Visible = true;
        sparseColumn.VisibleIndex = 4;
        sparseColumn.Width = 60;
        versionColumn.AppearanceCell.Options.UseTextOptions = true;
        versionColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        versionColumn.Caption = StringLookup.GetString(-1399770418);
        versionColumn.FieldName = StringLookup.GetString(-1399770418);
        versionColumn.MinWidth = 40;
        versionColumn.Name = StringLookup.GetString(-1399770404);
        versionColumn.OptionsColumn.AllowSize = false;
        versionColumn.OptionsColumn.FixedWidth = true;
        versionColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        versionColumn.Visible = true;
        versionColumn.VisibleIndex = 5;
        versionColumn.Width = 60;
        stateImageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399770389));
        stateImageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399767066));
        stateImageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399770609));
        stateImageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399660480));
        indexesPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[4]
        {
            new LinkPersistInfo(newBarItem),
            new LinkPersistInfo(copyBarItem, true),
            new LinkPersistInfo(openBarItem),
            new LinkPersistInfo(saveBarItem)
        });
        indexesPopupMenu.Manager = barManager;
        indexesPopupMenu.Name = StringLookup.GetString(-1399770594);
        generalPanel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        generalPanel.Appearance.Options.UseFont = true;
        generalPanel.BorderStyle = BorderStyles.NoBorder;
        generalPanel.Controls.Add(treeBanner);
        generalPanel.Controls.Add(innerTabs);
        generalPanel.Controls.Add(searchSimpleButton);
        generalPanel.Controls.Add(TitleBox);
        generalPanel.Controls.Add(TitleLabel);
        generalPanel.Dock = DockStyle.Fill;
        generalPanel.Location = new Point(0, 0);
        generalPanel.Name = StringLookup.GetString(-1399770580);
        generalPanel.Size = new Size(1198, 719);
        generalPanel.TabIndex = 4;
        treeBanner.BackColor = SystemColors.ControlLightLight;
        treeBanner.Location = new Point(20, 250);
        treeBanner.Margin = new System.Windows.Forms.Padding(4);
        treeBanner.Name = StringLookup.GetString(-1399704255);
        treeBanner.Size = new Size(549, 140);
        treeBanner.TabIndex = 13;
        innerTabs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        innerTabs.AppearancePage.Header.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        innerTabs.AppearancePage.Header.Options.UseFont = true;
        innerTabs.Location = new Point(12, 52);
        innerTabs.Name = StringLookup.GetString(-1399730257);
        innerTabs.PaintStyleName = StringLookup.GetString(-1399667583);
        innerTabs.SelectedTabPage = indexesTabPage;
        innerTabs.ShowHeaderFocus = DefaultBoolean.False;
        innerTabs.Size = new Size(1172, 326);
        innerTabs.TabIndex = 21;
        innerTabs.TabPages.AddRange(new XtraTabPage[5] { indexesTabPage, scriptTabPage, detailsTabPage, settingsTabPage, columnsTabPage });
        indexesTabPage.Controls.Add(indexesTreeList);
        indexesTabPage.Name = StringLookup.GetString(-1399770561);
        indexesTabPage.Size = new Size(1164, 290);
        indexesTabPage.Text = StringLookup.GetString(-1399769062);
        scriptTabPage.Controls.Add(ScriptCombo2);
        scriptTabPage.Controls.Add(scriptCombo2Label);
        scriptTabPage.Controls.Add(FilterCombo2);
        scriptTabPage.Controls.Add(filterCombo2Label);
        scriptTabPage.Controls.Add(scriptCodeEditor);
        scriptTabPage.Controls.Add(queryLabel);
        scriptTabPage.Name = StringLookup.GetString(-1399725094);
        scriptTabPage.Size = new Size(1164, 290);
        scriptTabPage.Text = StringLookup.GetString(-1399770545);
        ScriptCombo2.EditValue = string.Empty;
        ScriptCombo2.Location = new Point(134, 259);
        ScriptCombo2.Margin = new System.Windows.Forms.Padding(4);
        ScriptCombo2.Name = StringLookup.GetString(-1399725068);
        ScriptCombo2.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        ScriptCombo2.Properties.Appearance.Options.UseFont = true;
        ScriptCombo2.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        ScriptCombo2.Properties.AppearanceDropDown.Options.UseFont = true;
        ScriptCombo2.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton(ButtonPredefines.Combo) });
        ScriptCombo2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        ScriptCombo2.Size = new Size(215, 28);
        ScriptCombo2.TabIndex = 26;
        scriptCombo2Label.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        scriptCombo2Label.Appearance.Options.UseFont = true;
        scriptCombo2Label.Location = new Point(12, 263);
        scriptCombo2Label.Name = StringLookup.GetString(-1399725299);
        scriptCombo2Label.Size = new Size(123, 21);
        scriptCombo2Label.TabIndex = 25;
        scriptCombo2Label.Text = StringLookup.GetString(-1399725274);
        FilterCombo2.EditValue = string.Empty;
        FilterCombo2.Location = new Point(134, 226);
        FilterCombo2.Margin = new System.Windows.Forms.Padding(4);
        FilterCombo2.Name = StringLookup.GetString(-1399725250);
        FilterCombo2.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        FilterCombo2.Properties.Appearance.Options.UseFont = true;
        FilterCombo2.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        FilterCombo2.Properties.AppearanceDropDown.Options.UseFont = true;
        FilterCombo2.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton(ButtonPredefines.Combo) });
        FilterCombo2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        FilterCombo2.Size = new Size(215, 28);
        FilterCombo2.TabIndex = 24;
        filterCombo2Label.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        filterCombo2Label.Appearance.Options.UseFont = true;
        filterCombo2Label.Location = new Point(12, 230);
        filterCombo2Label.Name = StringLookup.GetString(-1399725226);
        filterCombo2Label.Size = new Size(112, 21);
        filterCombo2Label.TabIndex = 23;
        filterCombo2Label.Text = StringLookup.GetString(-1399725202);
        scriptCodeEditor.BackColor = SystemColors.ControlLightLight;
        scriptCodeEditor.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
        scriptCodeEditor.SetAutocompleteSource(null);
        scriptCodeEditor.HighlightingEnabled = true;
        scriptCodeEditor.Location = new Point(134, 15);
        scriptCodeEditor.Margin = new System.Windows.Forms.Padding(4);
        scriptCodeEditor.Name = StringLookup.GetString(-1399725947);
        scriptCodeEditor.SetReadOnly(false);
        scriptCodeEditor.SetText(string.Empty);
        scriptCodeEditor.Size = new Size(608, 203);
        scriptCodeEditor.TabIndex = 22;
        queryLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        queryLabel.Appearance.Options.UseFont = true;
        queryLabel.Location = new Point(12, 15);
        queryLabel.Name = StringLookup.GetString(-1399725929);
        queryLabel.Size = new Size(66, 21);
        queryLabel.TabIndex = 21;
        queryLabel.Text = StringLookup.GetString(-1399725919);
        detailsTabPage.Name = StringLookup.GetString(-1399725903);
        detailsTabPage.Size = new Size(1164, 290);
        detailsTabPage.Text = StringLookup.GetString(-1399725885);
        settingsTabPage.Controls.Add(pageSpinEdit);
        settingsTabPage.Controls.Add(PageSizeLabel);
        settingsTabPage.Controls.Add(typeComboEdit);
        settingsTabPage.Controls.Add(EncodingLabel);
        settingsTabPage.Controls.Add(PathBox);
        settingsTabPage.Controls.Add(PathLabel);
        settingsTabPage.Controls.Add(NameBox);
        settingsTabPage.Controls.Add(NameLabel);
        settingsTabPage.Name = StringLookup.GetString(-1399770528);
        settingsTabPage.Size = new Size(1164, 290);
        settingsTabPage.Text = StringLookup.GetString(-1399725842);
        pageSpinEdit.EditValue = new decimal(new int[4] { 100, 0, 0, 0 });
        pageSpinEdit.Location = new Point(150, 101);
        pageSpinEdit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        pageSpinEdit.MenuManager = barManager;
        pageSpinEdit.Name = StringLookup.GetString(-1399723657);
        pageSpinEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        pageSpinEdit.Properties.Appearance.Options.UseFont = true;
        pageSpinEdit.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton() });
        pageSpinEdit.Properties.IsFloatValue = false;
        pageSpinEdit.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        pageSpinEdit.Properties.MaxLength = 100000000;
        pageSpinEdit.Properties.MaxValue = new decimal(new int[4] { 100000000, 0, 0, 0 });
        pageSpinEdit.Properties.MinValue = new decimal(new int[4] { 1, 0, 0, 0 });
        pageSpinEdit.Size = new Size(133, 28);
        pageSpinEdit.TabIndex = 17;
        PageSizeLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        PageSizeLabel.Appearance.Options.UseFont = true;
        PageSizeLabel.Location = new Point(12, 104);
        PageSizeLabel.Name = StringLookup.GetString(-1399722358);
        PageSizeLabel.Size = new Size(151, 21);
        PageSizeLabel.TabIndex = 16;
        PageSizeLabel.Text = StringLookup.GetString(-1399722323);
        typeComboEdit.Location = new Point(150, 70);
        typeComboEdit.MenuManager = barManager;
        typeComboEdit.Name = StringLookup.GetString(-1399725825);
        typeComboEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        typeComboEdit.Properties.Appearance.Options.UseFont = true;
        typeComboEdit.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        typeComboEdit.Properties.AppearanceDropDown.Options.UseFont = true;
        typeComboEdit.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton(ButtonPredefines.Combo) });
        typeComboEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        typeComboEdit.Size = new Size(133, 28);
        typeComboEdit.TabIndex = 15;
        EncodingLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        EncodingLabel.Appearance.Options.UseFont = true;
        EncodingLabel.Location = new Point(12, 73);
        EncodingLabel.Name = StringLookup.GetString(-1399726069);
        EncodingLabel.Size = new Size(81, 21);
        EncodingLabel.TabIndex = 14;
        EncodingLabel.Text = StringLookup.GetString(-1399726041);
        PathBox.Location = new Point(150, 41);
        PathBox.Name = StringLookup.GetString(-1399726031);
        PathBox.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        PathBox.Properties.Appearance.Options.UseFont = true;
        PathBox.Size = new Size(304, 28);
        PathBox.TabIndex = 13;
        PathLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        PathLabel.Appearance.Options.UseFont = true;
        PathLabel.Location = new Point(12, 44);
        PathLabel.Name = StringLookup.GetString(-1399726013);
        PathLabel.Size = new Size(73, 21);
        PathLabel.TabIndex = 12;
        PathLabel.Text = StringLookup.GetString(-1399725987);
        NameBox.Location = new Point(150, 12);
        NameBox.Name = StringLookup.GetString(-1399725970);
        NameBox.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        NameBox.Properties.Appearance.Options.UseFont = true;
        NameBox.Size = new Size(304, 28);
        NameBox.TabIndex = 11;
        NameLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        NameLabel.Appearance.Options.UseFont = true;
        NameLabel.Location = new Point(12, 15);
        NameLabel.Name = StringLookup.GetString(-1399725960);
        NameLabel.Size = new Size(73, 21);
        NameLabel.TabIndex = 10;
        NameLabel.Text = StringLookup.GetString(-1399725686);
        columnsTabPage.Controls.Add(columnsTreeList);
        columnsTabPage.Name = StringLookup.GetString(-1399770500);
        columnsTabPage.Size = new Size(1164, 290);
        columnsTabPage.Text = StringLookup.GetString(-1399770227);
        columnsTreeList.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        columnsTreeList.Appearance.HeaderPanel.Options.UseFont = true;
        columnsTreeList.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        columnsTreeList.Appearance.Row.Options.UseFont = true;
        columnsTreeList.Columns.AddRange(new TreeListColumn[1] { columnNameColumn });
        columnsTreeList.Dock = DockStyle.Fill;
        columnsTreeList.Location = new Point(0, 0);
        columnsTreeList.Name = StringLookup.GetString(-1399770211);
        columnsTreeList.OptionsBehavior.Editable = false;
        columnsTreeList.OptionsLayout.AddNewColumns = false;
        columnsTreeList.OptionsMenu.EnableColumnMenu = false;
        columnsTreeList.OptionsMenu.EnableFooterMenu = false;
        columnsTreeList.OptionsView.ShowRoot = false;
        columnsTreeList.Size = new Size(1164, 290);
        columnsTreeList.StateImageList = imageCollection;
        columnsTreeList.TabIndex = 4;
        columnNameColumn.Caption = StringLookup.GetString(-1399770194);
        columnNameColumn.FieldName = StringLookup.GetString(-1399672359);
        columnNameColumn.MinWidth = 33;
        columnNameColumn.Name = StringLookup.GetString(-1399770177);
        columnNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        columnNameColumn.Visible = true;
        columnNameColumn.VisibleIndex = 0;
        columnNameColumn.Width = 222;
        searchSimpleButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        searchSimpleButton.Appearance.Options.UseFont = true;
        searchSimpleButton.Location = new Point(476, 9);
        searchSimpleButton.Name = StringLookup.GetString(-1399770155);
        searchSimpleButton.Size = new Size(75, 25);
        searchSimpleButton.TabIndex = 2;
        searchSimpleButton.Text = StringLookup.GetString(-1399770144);
        TitleBox.Location = new Point(68, 10);
        TitleBox.Name = StringLookup.GetString(-1399739584);
        TitleBox.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        TitleBox.Properties.Appearance.Options.UseFont = true;
        TitleBox.Size = new Size(402, 28);
        TitleBox.TabIndex = 1;
        TitleLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        TitleLabel.Appearance.Options.UseFont = true;
        TitleLabel.Location = new Point(12, 14);
        TitleLabel.Name = StringLookup.GetString(-1399659770);
        TitleLabel.Size = new Size(43, 21);
        TitleLabel.TabIndex = 0;
        TitleLabel.Text = StringLookup.GetString(-1399672359);
        imageTabPage.Name = StringLookup.GetString(-1399770123);
        imageTabPage.Size = new Size(455, 314);
        imageTabPage.Text = StringLookup.GetString(-1399713463);
        Controls.Add(splashDialog);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
        Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
        Name = StringLookup.GetString(-1399770368);
        Size = new Size(1200, 784);
        Controls.SetChildIndex(barDockControlTop, 0);
        Controls.SetChildIndex(barDockControlBottom, 0);
        Controls.SetChildIndex(barDockControlRight, 0);
        Controls.SetChildIndex(barDockControlLeft, 0);
        Controls.SetChildIndex(mainTabs, 0);
        Controls.SetChildIndex(splashDialog, 0);
        ((System.ComponentModel.ISupportInitialize)mainTabs).EndInit();
        mainTabs.ResumeLayout(false);
        generalTabPage.ResumeLayout(false);
        structureTabPage.ResumeLayout(false);
        structurePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)resultPanel).EndInit();
        resultPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)buttonsPanel).EndInit();
        buttonsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)editPopupMenu).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit).EndInit();
        ((System.ComponentModel.ISupportInitialize)progressRepositoryItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)marqueeProgressRepositoryItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)progressSpinEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)pageSizeSpinEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)queryPanel).EndInit();
        queryPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)filterPanel).EndInit();
        filterPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)scriptPanel).EndInit();
        scriptPanel.ResumeLayout(false);
        resultTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)indexesTreeList).EndInit();
        ((System.ComponentModel.ISupportInitialize)stateImageCollection).EndInit();
        ((System.ComponentModel.ISupportInitialize)indexesPopupMenu).EndInit();
        ((System.ComponentModel.ISupportInitialize)generalPanel).EndInit();
        generalPanel.ResumeLayout(false);
        generalPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)innerTabs).EndInit();
        innerTabs.ResumeLayout(false);
        indexesTabPage.ResumeLayout(false);
        scriptTabPage.ResumeLayout(false);
        scriptTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)ScriptCombo2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)FilterCombo2.Properties).EndInit();
        settingsTabPage.ResumeLayout(false);
        settingsTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pageSpinEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)typeComboEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)PathBox.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)NameBox.Properties).EndInit();
        columnsTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)columnsTreeList).EndInit();
        ((System.ComponentModel.ISupportInitialize)TitleBox.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
