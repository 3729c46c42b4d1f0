/*
 * A tab page for editing and running scripts, with a lower pane of result tabs and a status panel.
 * The pane holds a script view, a parameter page filled by the document browser passed to the
 * constructor, and a log page that appears on the first non-empty log text. SetTitle2 resets the
 * pane and shows the status panel, and Start hides it again. Progress calls may come from other
 * threads: UpdateElapsedTime and UpdatePageLabel marshal themselves onto the UI thread with
 * BeginInvoke. Progress bars added at the bottom are tagged with an integer, and ReplaceBarContent
 * later finds them by that tag. The primary filter list is kept so that editors created later get
 * the same keywords as those already open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

internal sealed class TaskPage : EditorTabsForm, IPageOptions, IFormView, IWidget
{
    /// <summary>
    /// Set once in the constructor from the document browser and exposed through Configuration().
    /// </summary>
    private ICursorSession configuration;
    /// <summary>
    /// Adapter around collapseButton, built in the constructor.
    /// </summary>
    private IColumnView showAction;
    /// <summary>
    /// Adapter around the toolbar collapse item created in CreateLogPage.
    /// </summary>
    private IColumnView exportAction;
    private IColumnView refreshAction;
    private IColumnView saveAction;
    private IColumnView loadAction;
    private IColumnView clearAction;
    /// <summary>
    /// Multicast provider queried by GetItems; changed only through the compare-and-swap loops in
    /// AddSearchRequested and RemoveSearchRequested.
    /// </summary>
    private ItemsProvider searchRequested;
    /// <summary>
    /// Kept after SetPrimaryFilters so that CreateEditor can give newly opened editors the same
    /// keywords.
    /// </summary>
    private readonly List<string> primaryFilters;
    private readonly List<string> secondaryFilters;
    /// <summary>
    /// Created on the first AddProgressBar call and then shared by every progress bar.
    /// </summary>
    private RepositoryItemMarqueeProgressBar marqueeProgressBar;
    /// <summary>
    /// Time of the last accepted status label update; SetTitle2 sets it to MinValue so the next
    /// update always passes the 500 ms check.
    /// </summary>
    private DateTime lastPageLabelUpdate;
    private CodeEditorControl logEditor;
    private XtraTabPage logPage;
    private BarButtonItem collapseItem;
    private IContainer components;
    private BarStaticItem recordInfoItem;
    private PanelControl statusPanel;
    private SimpleButton collapseButton;
    private LabelControl statusLabel;
    private LabelControl rowCountLabel;
    private LabelControl rowsLabel;
    private XtraTabControl resultTabs;
    private XtraTabPage scriptPage;
    private CodeEditorControl2 scriptEditor;
    private XtraTabPage parameterPage;
    public PanelControl ProgressHost;

    public TaskPage()
    {
        InitializeComponent();
    }

    public TaskPage(DialogContext context, DocumentBrowser documentBrowser) : base(context)
    {
        InitializeComponent();
        CreateLogPage(context);
        // The null check throws before any control is changed, so a bad argument leaves the page
        // untouched.
        SetConfiguration(documentBrowser ?? throw new ArgumentNullException(nameof(documentBrowser)));
        resultTabs.SelectedTabPage = scriptPage;
        parameterPage.PageVisible = false;
        ProgressHost.Visible = false;
        printItem.ImageIndex = 19;
        // The browser is placed inside the parameter page and fills it, so SetProgressVisible
        // shows or hides it along with that page.
        documentBrowser.Parent = parameterPage;
        documentBrowser.Dock = DockStyle.Fill;
        documentBrowser.BorderStyle = BorderStyle.FixedSingle;
        documentBrowser.SetServiceMode(false);
        SetShowAction(context.CreateSimpleButtonAdapter(collapseButton));
        // A true second argument starts a new link group, which places a separator before
        // searchMenu, openItem, closeItem and helpItem.
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(searchMenu, true));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(findItem));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(openItem, true));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(saveItem));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(printItem));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(closeItem, true));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(newItem));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(menuItem));
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(helpItem, true));
        primaryFilters = new List<string>();
        secondaryFilters = new List<string>();
        // Marks the fragments that wrap collection access in generated scripts so they stand out
        // in the script view.
        scriptEditor.AddHighlightPattern("( (db.getCollection('xxx'))[");
        scriptEditor.AddHighlightPattern(")");
        scriptEditor.AddHighlightPattern("db.getCollection('");
        scriptEditor.AddHighlightPattern("')");
    }

    private void CreateLogPage(DialogContext context)
    {
        // The log page is added after the designer pages, so it is the last tab, and it stays
        // hidden until AppendLog first writes text.
        logPage = resultTabs.TabPages.Add();
        logPage.Text = "Kết quả";
        logPage.PageVisible = false;
        var editor = new CodeEditorControl();
        editor.SetReadOnly(true);
        editor.Dock = DockStyle.Fill;
        editor.Parent = logPage;
        logEditor = editor;

        // The bitmap is appended to the shared image list, and its new index becomes the glyph of
        // the collapse toolbar item.
        var imageIndex = imageList.Images.Add(ImageResources7.LoadBitmap28());
        collapseItem = new BarButtonItem(barManager, "Thu gọn", imageIndex);
        toolBar.LinksPersistInfo.Add(new LinkPersistInfo(collapseItem, true));
        SetExportAction(context.CreateBarItemAdapter(collapseItem));
    }

    /// <summary>
    /// The count is formatted with invariant group separators, so 12345 shows as "12,345"; both
    /// labels appear only when the count is above 1.
    /// </summary>
    public void UpdateElapsedTime(long count)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new ElapsedHandler(UpdateElapsedTime), count);
            return;
        }

        rowCountLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0:N0}", count);
        bool visible = count > 1;
        // Visibility is changed, and the caption repainted, only when the state actually changes.
        if (rowCountLabel.Visible != visible)
        {
            rowCountLabel.Visible = visible;
            rowsLabel.Visible = visible;
            rowsLabel.Update();
        }

        rowCountLabel.Update();
    }

    /// <summary>
    /// The status message is painted first; the parameter page is made visible before it is
    /// selected, and when hiding, the script page is selected before the parameter page is hidden.
    /// </summary>
    public void SetProgressVisible(bool visible)
    {
        ShowCollapsing();
        if (visible)
        {
            parameterPage.PageVisible = true;
            resultTabs.SelectedTabPage = parameterPage;
        }
        else
        {
            resultTabs.SelectedTabPage = scriptPage;
            parameterPage.PageVisible = false;
        }
    }

    /// <summary>
    /// Replaces the stored keywords and pushes them into every open tab that has an editor; the
    /// cast assumes those editors were created by CreateEditor.
    /// </summary>
    public void SetPrimaryFilters(IEnumerable<string> filters)
    {
        primaryFilters.Clear();
        primaryFilters.AddRange(filters);
        foreach (object page in tabControl.TabPages)
        {
            var entry = (EditorTabsForm.TabEntry)((XtraTabPage)page).Tag;
            if (entry.HasEditor())
            {
                ((SqlEditor)entry.Editor()).SetKeywords(primaryFilters);
            }
        }
    }

    public void SetSecondaryFilters(IEnumerable<string> filters)
    {
        secondaryFilters.Clear();
        secondaryFilters.AddRange(filters);
        foreach (object page in tabControl.TabPages)
        {
            ((EditorTabsForm.TabEntry)((XtraTabPage)page).Tag).HasEditor();
        }
    }

    /// <summary>
    /// The tag is stored on the bar so that ReplaceBarContent can find this bar again.
    /// </summary>
    public void AddProgressBar(int tag, string caption)
    {
        var bar = new Bar(barManager);
        bar.DockStyle = BarDockStyle.Bottom;
        bar.CanDockStyle = BarCanDockStyle.Bottom;
        bar.Tag = tag;
        bar.OptionsBar.UseWholeRow = true;
        bar.OptionsBar.DisableClose = true;
        bar.OptionsBar.DisableCustomization = true;
        bar.OptionsBar.AllowQuickCustomization = false;
        if (marqueeProgressBar == null)
        {
            marqueeProgressBar = new RepositoryItemMarqueeProgressBar();
        }

        var editItem = new BarEditItem(barManager, marqueeProgressBar);
        editItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        editItem.EditHeight = 16;
        editItem.Caption = caption;
        editItem.Width = 250;
        var item = editItem;
        bar.AddItem(item);
    }

    /// <summary>
    /// Finds the first bar whose integer tag matches, replaces its items with a status caption and
    /// a close button, and removes the bar at once when remove is true.
    /// </summary>
    public void ReplaceBarContent(int tag, string caption, bool remove, bool succeeded)
    {
        int i;
        Bar bar = null;
        BarButtonItem closeButton;
        var barIndex = -1;
        for (i = 0; i < barManager.Bars.Count; i++)
        {
            if (barManager.Bars[i].Tag is int && (int)barManager.Bars[i].Tag == tag)
            {
                bar = barManager.Bars[i];
                barIndex = i;
                break;
            }
        }

        bar.ItemLinks.Clear();
        var staticItem = new BarStaticItem();
        staticItem.Caption = caption;
        staticItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        staticItem.ImageIndex = (succeeded ? 18 : 17);
        BarStaticItem statusItem = staticItem;
        bar.AddItem(statusItem);
        closeButton = new BarButtonItem(barManager, "Đóng");
        closeButton.ItemClick += OnCloseBarClick;
        // The close button keeps a reference to its bar so that OnCloseBarClick can locate it in
        // the bar collection.
        closeButton.Tag = bar;
        bar.AddItem(closeButton);
        if (remove)
        {
            barManager.Bars.RemoveAt(barIndex);
        }
    }

    public void UpdatePageLabel(int statement, int line)
    {
        var elapsed = DateTime.Now - lastPageLabelUpdate;
        if (elapsed.TotalMilliseconds < 500.0)
        {
            return;
        }

        if (InvokeRequired)
        {
            BeginInvoke(new PageLabelHandler(UpdatePageLabel), statement, line);
            return;
        }

        // The timestamp is written only on the UI thread, after the update has been accepted.
        lastPageLabelUpdate = DateTime.Now;
        LabelControl label = statusLabel;
        string text = ((line > 0) ? ($"Câu lệnh [{statement + 1}]:Dòng {line}.") : ($"Câu lệnh [{statement + 1}]."));
        label.Text = text;
    }

    private void OnCloseBarClick(object sender, ItemClickEventArgs e)
    {
        int index = barManager.Bars.IndexOf((Bar)e.Item.Tag);
        barManager.Bars.RemoveAt(index);
    }

    /// <summary>
    /// Returns the lower pane to its starting state: the script view is selected and emptied, the
    /// log is emptied and hidden, the parameter page is hidden, the row labels are reset and the
    /// status panel is shown.
    /// </summary>
    public override void SetTitle2(string title)
    {
        base.SetTitle2(title);
        resultTabs.SelectedTabPage = scriptPage;
        parameterPage.PageVisible = false;
        scriptEditor.CloseFile();
        scriptEditor.SetText(string.Empty);
        logEditor.SetText(string.Empty);
        logPage.PageVisible = false;
        ProgressHost.Visible = true;
        rowCountLabel.Visible = false;
        rowCountLabel.Text = "N/A";
        rowsLabel.Visible = false;
        statusLabel.Text = title;
        lastPageLabelUpdate = DateTime.MinValue;
    }

    public override void Start()
    {
        base.Start();
        ProgressHost.Visible = false;
    }

    /// <summary>
    /// Each new editor starts with the current primary filter keywords and with the shared toolbar
    /// items added to its popup menu, including the collapse item from CreateLogPage.
    /// </summary>
    protected override CodeEditor CreateEditor()
    {
        var editor = new SqlEditor();
        editor.SetKeywords(primaryFilters);
        editor.InsertPopupItem(gotoItem, false);
        editor.InsertPopupItem(replaceItem, false);
        editor.InsertPopupItem(findItem, true);
        editor.InsertPopupItem(collapseItem, false);
        editor.InsertPopupItem(stepItem, false);
        editor.InsertPopupItem(debugItem, false);
        editor.InsertPopupItem(runItem, false);
        return editor;
    }

    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap40();
    }

    protected override int HelpTopicId()
    {
        return 650;
    }

    /// <summary>
    /// Routes status text into the script view, either as styled or as plain text.
    /// </summary>
    protected override void OnStatusReported(string text, bool styled)
    {
        if (styled)
        {
            scriptEditor.AppendStyledText(text);
        }
        else
        {
            scriptEditor.AppendPlainText(text);
        }
    }

    /// <summary>
    /// After the base class has applied the new setting, both lower editors take the same font as
    /// the main editors.
    /// </summary>
    public override void SetOffset(string text, int offset)
    {
        base.SetOffset(text, offset);
        scriptEditor.Font = CurrentFont();
        logEditor.Font = CurrentFont();
    }

    private void ShowCollapsing()
    {
        statusLabel.Text = "Đang thực hiện thu gọn. Vui lòng chờ...";
        // Update forces an immediate repaint, so the message is visible before any further work
        // runs on the UI thread.
        statusLabel.Update();
        collapseButton.Update();
    }

    private void GoToErrorLocation(CodeEditorControl2 editor, string message)
    {
        int line = -1;
        int column = 1;
        var match = System.Text.RegularExpressions.Regex.Match(message, "line \\(([0-9]+)\\)");
        if (match.Success)
        {
            line = TextHelpers2.ParseIntOrDefault(match.Groups[1].Value, -1);
        }
        else
        {
            match = System.Text.RegularExpressions.Regex.Match(message, "column \\(([0-9]+)\\)");
            if (match.Success)
            {
                line = TextHelpers2.ParseIntOrDefault(match.Groups[1].Value, -1);
                column = TextHelpers2.ParseIntOrDefault(match.Groups[2].Value, 1);
            }
        }

        if (line > 0)
        {
            RestoreEditorPosition(line - 1, column - 1);
        }
    }

    public void SetHeader(string path)
    {
        scriptEditor.OpenFile(path);
    }

    /// <summary>
    /// Empty text is ignored; the log page is shown on the first non-empty text and is selected
    /// only when activate is true.
    /// </summary>
    public void AppendLog(string text, bool activate)
    {
        if (text.Length == 0)
        {
            return;
        }

        if (!logPage.PageVisible)
        {
            logPage.PageVisible = true;
        }

        logEditor.AppendText(text + Environment.NewLine);
        if (activate)
        {
            resultTabs.SelectedTabPage = logPage;
        }
    }

    /// <summary>
    /// With no providers the result is empty; with several, only the last provider's result is
    /// used, as happens for any multicast delegate that returns a value.
    /// </summary>
    private IEnumerable<LabelledValue> GetItems(string key, string value)
    {
        return from triple in (searchRequested?.Invoke(key, value) ?? Enumerable.Empty<StringTriple>())
            select new LabelledValue(triple.GetKey(), triple.GetValue(), triple.GetExtra());
    }

    public ICursorSession Configuration()
    {
        return configuration;
    }

    private void SetConfiguration(ICursorSession value)
    {
        configuration = value;
    }

    public IColumnView ShowAction()
    {
        return showAction;
    }

    private void SetShowAction(IColumnView value)
    {
        showAction = value;
    }

    public IColumnView ExportAction()
    {
        return exportAction;
    }

    private void SetExportAction(IColumnView value)
    {
        exportAction = value;
    }

    public IColumnView GetRefreshAction()
    {
        return refreshAction;
    }

    private void SetRefreshAction(IColumnView value)
    {
        refreshAction = value;
    }

    public IColumnView GetSaveAction()
    {
        return saveAction;
    }

    private void SetSaveAction(IColumnView value)
    {
        saveAction = value;
    }

    public IColumnView GetLoadAction()
    {
        return loadAction;
    }

    private void SetLoadAction(IColumnView value)
    {
        loadAction = value;
    }

    public IColumnView GetClearAction()
    {
        return clearAction;
    }

    private void SetClearAction(IColumnView value)
    {
        clearAction = value;
    }

    /// <summary>
    /// Retries until no other thread has changed the provider between the read and the swap, so
    /// concurrent subscriptions are not lost.
    /// </summary>
    public void AddSearchRequested(ItemsProvider handler)
    {
        ItemsProvider current = searchRequested;
        ItemsProvider expected;
        do
        {
            expected = current;
            var combined = (ItemsProvider)Delegate.Combine(expected, handler);
            current = Interlocked.CompareExchange(ref searchRequested, combined, expected);
        } while (current != expected);
    }

    /// <summary>
    /// Uses the same retry loop as AddSearchRequested; removing a handler that was never added
    /// leaves the provider unchanged.
    /// </summary>
    public void RemoveSearchRequested(ItemsProvider handler)
    {
        ItemsProvider current = searchRequested;
        ItemsProvider expected;
        do
        {
            expected = current;
            var remaining = (ItemsProvider)Delegate.Remove(expected, handler);
            current = Interlocked.CompareExchange(ref searchRequested, remaining, expected);
        } while (current != expected);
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
    /// Builds the designer layout: the status panel sits inside ProgressHost, which is docked at
    /// the top above the result tabs that fill the rest of the second split panel, with each
    /// control's layout suspended and resumed around the setup.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(TaskPage));
        recordInfoItem = new BarStaticItem();
        statusPanel = new PanelControl();
        rowCountLabel = new LabelControl();
        rowsLabel = new LabelControl();
        collapseButton = new SimpleButton();
        statusLabel = new LabelControl();
        ProgressHost = new PanelControl();
        resultTabs = new XtraTabControl();
        scriptPage = new XtraTabPage();
        scriptEditor = new CodeEditorControl2();
        parameterPage = new XtraTabPage();
        ((ISupportInitialize)splitContainer).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize)mainPanel).BeginInit();
        mainPanel.SuspendLayout();
        ((ISupportInitialize)imageList).BeginInit();
        ((ISupportInitialize)tabControl).BeginInit();
        ((ISupportInitialize)statusPanel).BeginInit();
        statusPanel.SuspendLayout();
        ((ISupportInitialize)ProgressHost).BeginInit();
        ProgressHost.SuspendLayout();
        ((ISupportInitialize)resultTabs).BeginInit();
        resultTabs.SuspendLayout();
        scriptPage.SuspendLayout();
        SuspendLayout();
        splitContainer.Panel2.Controls.Add(resultTabs);
        splitContainer.Panel2.Controls.Add(ProgressHost);
        splitContainer.Size = new System.Drawing.Size(694, 447);
        mainPanel.Location = new System.Drawing.Point(0, 31);
        mainPanel.Size = new System.Drawing.Size(694, 447);
        imageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ixe.ImageStream")));
        imageList.Images.SetKeyName(0, "save.png");
        imageList.Images.SetKeyName(1, "Copy.png");
        imageList.Images.SetKeyName(2, "NextGridView.png");
        imageList.Images.SetKeyName(3, "Pause(1).png");
        imageList.Images.SetKeyName(4, "Stop.png");
        imageList.Images.SetKeyName(5, "Execute.png");
        imageList.Images.SetKeyName(6, "cog.png");
        imageList.Images.SetKeyName(8, "Comment.png");
        imageList.Images.SetKeyName(9, "Uncomment.png");
        imageList.Images.SetKeyName(10, "Enable.png");
        imageList.Images.SetKeyName(11, "Disable.png");
        imageList.Images.SetKeyName(12, "BestFit.png");
        imageList.Images.SetKeyName(13, "MakeLowerCase.png");
        imageList.Images.SetKeyName(14, "MakeUpperCase.png");
        imageList.Images.SetKeyName(15, "FindReplace.png");
        imageList.Images.SetKeyName(16, "function.png");
        imageList.Images.SetKeyName(17, "Arrow.png");
        imageList.Images.SetKeyName(18, "Arrowdown.png");
        imageList.Images.SetKeyName(19, "Up.png");
        tabControl.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        tabControl.Appearance.Options.UseFont = true;
        tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
        tabControl.AppearancePage.Header.Options.UseFont = true;
        tabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 10F);
        tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
        recordInfoItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
        recordInfoItem.Caption = "Hiển thị hàng [1-200 của 200]";
        recordInfoItem.Id = 14;
        recordInfoItem.Name = "picRecordInfo";
        recordInfoItem.TextAlignment = System.Drawing.StringAlignment.Near;
        recordInfoItem.Width = 140;
        statusPanel.Controls.Add(rowCountLabel);
        statusPanel.Controls.Add(rowsLabel);
        statusPanel.Controls.Add(collapseButton);
        statusPanel.Controls.Add(statusLabel);
        statusPanel.Location = new System.Drawing.Point(15, 15);
        statusPanel.Name = "panelControl1";
        statusPanel.Size = new System.Drawing.Size(398, 107);
        statusPanel.TabIndex = 14;
        rowCountLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        rowCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        rowCountLabel.Location = new System.Drawing.Point(215, 39);
        rowCountLabel.Name = "lblRowCount";
        rowCountLabel.Size = new System.Drawing.Size(7, 16);
        rowCountLabel.TabIndex = 21;
        rowCountLabel.Text = "N/A";
        rowsLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        rowsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        rowsLabel.Location = new System.Drawing.Point(121, 39);
        rowsLabel.Name = "lblRows";
        rowsLabel.Size = new System.Drawing.Size(88, 16);
        rowsLabel.TabIndex = 20;
        rowsLabel.Text = "Số dòng tìm thấy:";
        collapseButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        collapseButton.Appearance.Options.UseFont = true;
        collapseButton.ImageIndex = 6;
        collapseButton.ImageList = imageList;
        collapseButton.Location = new System.Drawing.Point(164, 66);
        collapseButton.Name = "btnFix";
        collapseButton.Size = new System.Drawing.Size(70, 25);
        collapseButton.TabIndex = 19;
        collapseButton.Text = "Thu gọn";
        statusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        statusLabel.Location = new System.Drawing.Point(6, 17);
        statusLabel.Name = "labelControl7";
        statusLabel.Size = new System.Drawing.Size(386, 16);
        statusLabel.TabIndex = 18;
        statusLabel.Text = "Sẵn sàng thực thi lệnh";
        ProgressHost.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        ProgressHost.Controls.Add(statusPanel);
        ProgressHost.Dock = System.Windows.Forms.DockStyle.Top;
        ProgressHost.Location = new System.Drawing.Point(0, 0);
        ProgressHost.Name = "panelControl2";
        ProgressHost.Size = new System.Drawing.Size(694, 138);
        ProgressHost.TabIndex = 15;
        resultTabs.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        resultTabs.Appearance.Options.UseFont = true;
        resultTabs.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
        resultTabs.AppearancePage.Header.Options.UseFont = true;
        resultTabs.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 10F);
        resultTabs.AppearancePage.HeaderActive.Options.UseFont = true;
        resultTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        resultTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        resultTabs.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        resultTabs.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
        resultTabs.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
        resultTabs.Location = new System.Drawing.Point(0, 138);
        resultTabs.Name = "xtctDanhSach";
        resultTabs.PaintStyleName = "Skin";
        resultTabs.SelectedTabPage = scriptPage;
        resultTabs.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        resultTabs.Size = new System.Drawing.Size(694, 154);
        resultTabs.TabIndex = 16;
        resultTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        scriptPage,
        parameterPage});
        scriptPage.Controls.Add(scriptEditor);
        scriptPage.Name = "ixc";
        scriptPage.Size = new System.Drawing.Size(686, 123);
        scriptPage.Text = "Đoạn lệnh Javascript";
        scriptEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        scriptEditor.SetInitializing(true);
        scriptEditor.Font = new System.Drawing.Font("Consolas", 10F);
        scriptEditor.Location = new System.Drawing.Point(0, 0);
        scriptEditor.Margin = new System.Windows.Forms.Padding(4);
        scriptEditor.Name = "ixd";
        scriptEditor.SetSelectionStart(0);
        scriptEditor.Size = new System.Drawing.Size(686, 123);
        scriptEditor.TabIndex = 3;
        scriptEditor.AddWordClickListener(GoToErrorLocation);
        parameterPage.Name = "xtpParameter";
        parameterPage.Size = new System.Drawing.Size(686, 62);
        parameterPage.Text = "Tham số đầu vào";
        Name = "tabQuery";
        Size = new System.Drawing.Size(694, 503);
        ((ISupportInitialize)splitContainer).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize)mainPanel).EndInit();
        mainPanel.ResumeLayout(false);
        ((ISupportInitialize)imageList).EndInit();
        ((ISupportInitialize)tabControl).EndInit();
        ((ISupportInitialize)statusPanel).EndInit();
        statusPanel.ResumeLayout(false);
        statusPanel.PerformLayout();
        ((ISupportInitialize)ProgressHost).EndInit();
        ProgressHost.ResumeLayout(false);
        ((ISupportInitialize)resultTabs).EndInit();
        resultTabs.ResumeLayout(false);
        scriptPage.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Used with BeginInvoke to re-run UpdatePageLabel on the UI thread.
    /// </summary>
    private delegate void PageLabelHandler(int statement, int line);

    /// <summary>
    /// Used with BeginInvoke to re-run UpdateElapsedTime on the UI thread.
    /// </summary>
    private delegate void ElapsedHandler(long count);
}
