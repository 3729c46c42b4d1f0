/*
 * A settings dialog built on SettingsDialog that adds six tab pages of DevExpress editors and
 * exposes each editor through a binding object made by the DialogContext. The context constructor
 * wraps every control once, keeps the wrappers in fields and hands them out through getters, so
 * callers read and write settings through those bindings. A list of names in a tree is filled,
 * extended, trimmed and focused by methods that raise updateDepth while they work. Because of
 * this, the tree's focus-change handler forwards only focus changes made outside those methods to
 * the registered ClosingHandler delegates. GetPreferredHeight picks a fixed height for whichever
 * page is selected.
 */
#nullable disable warnings
#pragma warning disable 0436
using System;
using System.Collections.Generic;

internal sealed class SettingsForm : SettingsDialog, IPageBuilder, IResultGrid, IFormLayout
{
    /// <summary>
    /// Each binding wraps one editor, and the pairing is set in the context constructor rather than
    /// by name: pageHeader wraps queryLimitSpin, pageLeft wraps namesOptionCheck, pageWidthValue
    /// wraps queryOptionCheck, and pageHeightValue wraps namesFirstCheck.
    /// </summary>
    private SpinBinding pageHeader;
    private IFieldList pageFooter;
    private IFieldList pageStatus;
    private CheckBinding pageWidth;
    private CheckBinding pageHeight;
    private CheckBinding pageDepth;
    private TextBinding pageInputRows;
    private TextBinding pageOutputRows;
    /// <summary>
    /// The readonly bindings are assigned directly in the constructor, because a readonly field can
    /// only be set there and not through a private setter method.
    /// </summary>
    private readonly TextBinding pageErrorRows;
    private CheckBinding pageLeft;
    private CheckBinding pageRight;
    private CheckBinding pageTop;
    private CheckBinding pageBottom;
    private readonly CheckBinding pageMargin;
    private IFieldList pageFormat;
    private IFieldList pageLayout;
    private readonly IFieldList pageColumnRows;
    private readonly IFieldList pageSource;
    private readonly IFieldList pagePhase;
    private readonly IFieldList pageKind;
    private readonly CheckBinding pageWidthValue;
    private readonly CheckBinding pageHeightValue;
    private readonly CheckBinding pageSorting;
    private readonly CheckBinding pageFiltering;
    private readonly SpinBinding pageContainer;
    private readonly IFieldList pageState;
    private readonly IFieldList pageMode;
    /// <summary>
    /// pageCount wraps the add-name button and pageTotal wraps the remove-name button.
    /// </summary>
    private readonly IColumnView pageCount;
    private readonly IColumnView pageTotal;
    /// <summary>
    /// A multicast delegate built by AddSchemaEvent and RemoveSchemaEvent. It is null when nothing
    /// is registered, so the tree's focus handler invokes it with ?. and passes no arguments.
    /// </summary>
    private ClosingHandler closingHandler;
    /// <summary>
    /// A nesting counter rather than a flag, because SetPageNames calls SetPageTitle, which raises
    /// it again. SetPageNames takes it to 1, and each SetPageTitle takes it to 2 and back to 1.
    /// Only the outer finally returns it to 0, so focus events stay suppressed for the whole
    /// refill.
    /// </summary>
    private int updateDepth;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraTab.XtraTabPage queryPage;
    private DevExpress.XtraEditors.SpinEdit queryLimitSpin;
    private DevExpress.XtraEditors.LabelControl queryLimitLabel;
    private DevExpress.XtraEditors.ComboBoxEdit queryModeCombo;
    private DevExpress.XtraEditors.LabelControl queryModeLabel;
    private DevExpress.XtraTab.XtraTabPage editorPage;
    private DevExpress.XtraEditors.CheckEdit editorFirstCheck;
    private DevExpress.XtraEditors.CheckEdit editorSecondCheck;
    private DevExpress.XtraEditors.CheckEdit editorThirdCheck;
    private DevExpress.XtraEditors.LabelControl noteLabel;
    private DevExpress.XtraTab.XtraTabPage folderPage;
    private DevExpress.XtraEditors.LabelControl outputFolderLabel;
    private DevExpress.XtraEditors.LabelControl inputFolderLabel;
    private DevExpress.XtraTab.XtraTabPage namesPage;
    private DevExpress.XtraEditors.CheckEdit namesOptionCheck;
    private DevExpress.XtraEditors.LabelControl contentSuffixLabel;
    private DevExpress.XtraEditors.ComboBoxEdit contentCombo;
    private DevExpress.XtraEditors.LabelControl contentComboLabel;
    private FolderPickerControl outputFolderPicker;
    private FolderPickerControl inputFolderPicker;
    private DevExpress.XtraTab.XtraTabPage formatPage;
    private System.Windows.Forms.GroupBox formatGroup;
    private DevExpress.XtraEditors.CheckEdit formatBottomCheck;
    private DevExpress.XtraEditors.CheckEdit formatTopCheck;
    private DevExpress.XtraEditors.CheckEdit formatRightCheck;
    private DevExpress.XtraEditors.ComboBoxEdit formatLayoutCombo;
    private DevExpress.XtraEditors.LabelControl formatLayoutLabel;
    private DevExpress.XtraEditors.LabelControl formatHintLabel;
    private DevExpress.XtraEditors.ComboBoxEdit formatColumnCombo;
    private DevExpress.XtraEditors.LabelControl formatColumnLabel;
    private DevExpress.XtraEditors.CheckEdit queryOptionCheck;
    private DevExpress.XtraEditors.CheckEdit namesFirstCheck;
    private DevExpress.XtraEditors.CheckEdit editorExtraCheck;
    private DevExpress.XtraEditors.ComboBoxEdit formatSourceCombo;
    private DevExpress.XtraEditors.LabelControl formatSourceLabel;
    private DevExpress.XtraEditors.LabelControl namesLabel;
    private DevExpress.XtraTreeList.TreeList namesTree;
    private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
    private DevExpress.XtraEditors.SimpleButton removeNameButton;
    private DevExpress.XtraEditors.SimpleButton addNameButton;
    private DevExpress.XtraEditors.LabelControl namesHintLabel;
    private DevExpress.XtraEditors.CheckEdit namesSortCheck;
    private DevExpress.XtraEditors.ComboBoxEdit namesModeCombo;
    private DevExpress.XtraEditors.LabelControl namesModeLabel;
    private DevExpress.XtraEditors.ComboBoxEdit namesStateCombo;
    private DevExpress.XtraEditors.LabelControl namesStateLabel;
    private DevExpress.XtraEditors.CheckEdit namesFilterCheck;
    private DevExpress.XtraEditors.ComboBoxEdit editorStyleCombo;
    private DevExpress.XtraEditors.LabelControl editorStyleLabel;
    private DevExpress.XtraTab.XtraTabPage countPage;
    private DevExpress.XtraEditors.LabelControl countSuffixLabel;
    private DevExpress.XtraEditors.SpinEdit countSpin;
    private DevExpress.XtraEditors.LabelControl countLabel;
    private FolderPickerControl errorFolderPicker;
    private DevExpress.XtraEditors.LabelControl errorFolderLabel;
    private DevExpress.XtraEditors.ComboBoxEdit formatKindCombo;
    private DevExpress.XtraEditors.LabelControl formatKindLabel;
    private DevExpress.XtraEditors.ComboBoxEdit formatPhaseCombo;
    private DevExpress.XtraEditors.LabelControl formatPhaseLabel;
    private DevExpress.XtraEditors.ComboBoxEdit statusCombo;
    private DevExpress.XtraEditors.LabelControl statusLabel;

    /// <summary>
    /// Builds the controls only, so every binding field stays null and every getter returns null.
    /// </summary>
    public SettingsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent must run first, since the control fields it creates are null until then
    /// and each adapter is made from one of them.
    /// </summary>
    public SettingsForm(DialogContext context) : base(context)
    {
        InitializeComponent();
        SetPageHeader(context.CreateSpinAdapter(queryLimitSpin, null));
        SetPageFooter(context.CreateComboAdapter(queryModeCombo, null));
        SetPageStatus(context.CreateComboAdapter(statusCombo, null));
        SetPageWidth(context.CreateCheckAdapter(editorFirstCheck, null));
        SetPageHeight(context.CreateCheckAdapter(editorSecondCheck, null));
        SetPageDepth(context.CreateCheckAdapter(editorThirdCheck, null));
        SetSelectedOption(new ComboItemsBinder(editorStyleCombo, null));
        // The folder bindings wrap the text box inside each picker, so they track the path text
        // rather than the picker control.
        SetPageInputRows(context.CreateTextAdapter(inputFolderPicker.GetPathBox(), null));
        SetPageOutputRows(context.CreateTextAdapter(outputFolderPicker.GetPathBox(), null));
        pageErrorRows = context.CreateTextAdapter(errorFolderPicker.GetPathBox(), null);
        SetPageLeft(context.CreateCheckAdapter(namesOptionCheck, null));
        SetPageRight(context.CreateCheckAdapter(formatRightCheck, null));
        SetPageTop(context.CreateCheckAdapter(formatTopCheck, null));
        SetPageBottom(context.CreateCheckAdapter(formatBottomCheck, null));
        pageMargin = context.CreateCheckAdapter(editorExtraCheck, null);
        pagePhase = context.CreateComboAdapter(formatPhaseCombo, null);
        pageKind = context.CreateComboAdapter(formatKindCombo, null);
        SetPageFormat(context.CreateComboAdapter(contentCombo, null));
        SetPageLayout(context.CreateComboAdapter(formatLayoutCombo, null));
        pageColumnRows = context.CreateComboAdapter(formatColumnCombo, null);
        pageSource = context.CreateComboAdapter(formatSourceCombo, null);
        pageWidthValue = context.CreateCheckAdapter(queryOptionCheck, null);
        pageSorting = context.CreateCheckAdapter(namesSortCheck, null);
        pageFiltering = context.CreateCheckAdapter(namesFilterCheck, null);
        pageHeightValue = context.CreateCheckAdapter(namesFirstCheck, null);
        pageCount = context.CreateSimpleButtonAdapter(addNameButton);
        pageTotal = context.CreateSimpleButtonAdapter(removeNameButton);
        pageState = context.CreateComboAdapter(namesStateCombo, null);
        pageMode = context.CreateComboAdapter(namesModeCombo, null);
        pageContainer = context.CreateSpinAdapter(countSpin, null);
        PopulateNavigation();
        listCheck.Top = 40;
    }

    /// <summary>
    /// Each filter value maps to the page holding its settings and is shown through
    /// SelectNodeForPage. Both folder values lead to the same folder page, and an unlisted value
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public void AddQueryFilter(QueryFilter filter)
    {
        switch (filter)
        {
            case QueryFilter.General:
                SelectNodeForPage(contentPage);
                return;
            case QueryFilter.Query:
                SelectNodeForPage(queryPage);
                return;
            case QueryFilter.Names:
                SelectNodeForPage(namesPage);
                return;
            case QueryFilter.InputFolder:
            case QueryFilter.OutputFolder:
                SelectNodeForPage(folderPage);
                return;
            case QueryFilter.Format:
                SelectNodeForPage(formatPage);
                return;
            case QueryFilter.Count:
                SelectNodeForPage(countPage);
                return;
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399750504));
        }
    }

    /// <summary>
    /// Pages are compared by reference and the first match wins. For example, selecting namesPage
    /// returns 660, while countPage, ListPage or any other page falls through to 570.
    /// </summary>
    protected override int GetPreferredHeight()
    {
        if (tabControl.SelectedTabPage == contentPage)
        {
            return 600;
        }
        if (tabControl.SelectedTabPage == GeneralPage)
        {
            return 160;
        }
        if (tabControl.SelectedTabPage == queryPage)
        {
            return 120;
        }
        if (tabControl.SelectedTabPage == editorPage)
        {
            return 280;
        }
        if (tabControl.SelectedTabPage == folderPage)
        {
            return 520;
        }
        if (tabControl.SelectedTabPage == namesPage)
        {
            return 660;
        }
        if (tabControl.SelectedTabPage == formatPage)
        {
            return 260;
        }
        return 570;
    }

    /// <summary>
    /// Getter and private setter pairs only store and return the bindings; since the setters are
    /// private, the bindings are fixed once the constructor ends.
    /// </summary>
    public SpinBinding GetPageHeader()
    {
        return pageHeader;
    }

    private void SetPageHeader(SpinBinding value)
    {
        pageHeader = value;
    }

    public IFieldList GetPageFooter()
    {
        return pageFooter;
    }

    private void SetPageFooter(IFieldList value)
    {
        pageFooter = value;
    }

    public IFieldList GetPageStatus()
    {
        return pageStatus;
    }

    private void SetPageStatus(IFieldList value)
    {
        pageStatus = value;
    }

    public CheckBinding GetPageWidth()
    {
        return pageWidth;
    }

    private void SetPageWidth(CheckBinding value)
    {
        pageWidth = value;
    }

    public CheckBinding GetPageHeight()
    {
        return pageHeight;
    }

    private void SetPageHeight(CheckBinding value)
    {
        pageHeight = value;
    }

    public CheckBinding GetPageDepth()
    {
        return pageDepth;
    }

    private void SetPageDepth(CheckBinding value)
    {
        pageDepth = value;
    }

    public TextBinding GetPageInputRows()
    {
        return pageInputRows;
    }

    private void SetPageInputRows(TextBinding value)
    {
        pageInputRows = value;
    }

    public TextBinding GetPageOutputRows()
    {
        return pageOutputRows;
    }

    private void SetPageOutputRows(TextBinding value)
    {
        pageOutputRows = value;
    }

    public TextBinding GetPageErrorRows()
    {
        return pageErrorRows;
    }

    public CheckBinding GetPageLeft()
    {
        return pageLeft;
    }

    private void SetPageLeft(CheckBinding value)
    {
        pageLeft = value;
    }

    public CheckBinding GetPageRight()
    {
        return pageRight;
    }

    private void SetPageRight(CheckBinding value)
    {
        pageRight = value;
    }

    public CheckBinding GetPageTop()
    {
        return pageTop;
    }

    private void SetPageTop(CheckBinding value)
    {
        pageTop = value;
    }

    public CheckBinding GetPageBottom()
    {
        return pageBottom;
    }

    private void SetPageBottom(CheckBinding value)
    {
        pageBottom = value;
    }

    public CheckBinding GetPageMargin()
    {
        return pageMargin;
    }

    public IFieldList GetPageFormat()
    {
        return pageFormat;
    }

    private void SetPageFormat(IFieldList value)
    {
        pageFormat = value;
    }

    public IFieldList GetPageLayout()
    {
        return pageLayout;
    }

    private void SetPageLayout(IFieldList value)
    {
        pageLayout = value;
    }

    public IFieldList GetPageColumnRows()
    {
        return pageColumnRows;
    }

    public IFieldList GetPageSource()
    {
        return pageSource;
    }

    public IFieldList GetPagePhase()
    {
        return pagePhase;
    }

    public IFieldList GetPageKind()
    {
        return pageKind;
    }

    public CheckBinding GetPageWidthValue()
    {
        return pageWidthValue;
    }

    public CheckBinding GetPageHeightValue()
    {
        return pageHeightValue;
    }

    public CheckBinding GetPageSorting()
    {
        return pageSorting;
    }

    public CheckBinding GetPageFiltering()
    {
        return pageFiltering;
    }

    /// <summary>
    /// Clears the tree, then appends each name in enumeration order through SetPageTitle, keeping
    /// duplicates as separate rows. A null sequence throws at the foreach after the tree has
    /// already been cleared.
    /// </summary>
    public void SetPageNames(IEnumerable<string> names)
    {
        updateDepth++;
        try
        {
            namesTree.Nodes.Clear();
            foreach (string name in names)
            {
                SetPageTitle(name);
            }
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Appends a root-level node (null parent) and stores the name in nameColumn. It does no
    /// duplicate check, so FindNode will later see only the first copy.
    /// </summary>
    public void SetPageTitle(string name)
    {
        updateDepth++;
        try
        {
            namesTree.AppendNode(null, (DevExpress.XtraTreeList.Nodes.TreeListNode)null).SetValue(nameColumn, name);
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Removes the first node whose name matches. FindNode runs before the counter is raised
    /// because searching does not change focus. If the removal moves focus, the resulting
    /// FocusedNodeChanged is not forwarded to closingHandler.
    /// </summary>
    public void SetPageCaption(string name)
    {
        DevExpress.XtraTreeList.Nodes.TreeListNode node = FindNode(name);
        updateDepth++;
        try
        {
            namesTree.Nodes.Remove(node);
        }
        finally
        {
            updateDepth--;
        }
    }

    public SpinBinding GetPageContainer()
    {
        return pageContainer;
    }

    public IFieldList GetPageState()
    {
        return pageState;
    }

    public IFieldList GetPageMode()
    {
        return pageMode;
    }

    /// <summary>
    /// A linear scan of the root-level nodes only. It uses ordinal, case-sensitive string equality,
    /// returns the first match, and returns null when nothing matches.
    /// </summary>
    private DevExpress.XtraTreeList.Nodes.TreeListNode FindNode(string name)
    {
        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in namesTree.Nodes)
        {
            if ((string)node.GetValue(nameColumn) == name)
            {
                return node;
            }
        }
        return null;
    }

    public IColumnView GetPageCount()
    {
        return pageCount;
    }

    public IColumnView GetPageTotal()
    {
        return pageTotal;
    }

    /// <summary>
    /// Returns the focused node's name, or an empty string when no node has focus.
    /// </summary>
    public string GetPageDescription()
    {
        if (namesTree.FocusedNode == null)
        {
            return string.Empty;
        }
        return (string)namesTree.FocusedNode.GetValue(nameColumn);
    }

    /// <summary>
    /// Moves focus to the named node without raising closingHandler, so code can restore a
    /// selection without it looking like a user choice.
    /// </summary>
    public void SetPageDescription(string name)
    {
        updateDepth++;
        try
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = FindNode(name);
            namesTree.SetFocusedNode(node);
        }
        finally
        {
            updateDepth--;
        }
    }

    /// <summary>
    /// Uses delegate combination, so registering the same handler twice makes it run twice per
    /// focus change, and each RemoveSchemaEvent call removes one occurrence.
    /// </summary>
    public void AddSchemaEvent(ClosingHandler handler)
    {
        closingHandler += handler;
    }

    public void RemoveSchemaEvent(ClosingHandler handler)
    {
        closingHandler -= handler;
    }

    /// <summary>
    /// The components container is disposed only on an explicit dispose; the base class then
    /// releases the rest.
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
    /// Creates every control, then suspends layout and calls BeginInit on each control and its
    /// editor properties. It sets positions, fonts and captions, adds the six pages to tabControl,
    /// and resumes layout and calls EndInit in the same order. Both spin editors are limited to 1
    /// through 100000 and start at 1. contentCombo gets five fixed items, while the other combos
    /// start empty. The namesTree FocusedNodeChanged handler returns early while updateDepth is
    /// above zero; otherwise it invokes closingHandler.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
        queryPage = new DevExpress.XtraTab.XtraTabPage();
        queryOptionCheck = new DevExpress.XtraEditors.CheckEdit();
        queryLimitSpin = new DevExpress.XtraEditors.SpinEdit();
        queryLimitLabel = new DevExpress.XtraEditors.LabelControl();
        queryModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        queryModeLabel = new DevExpress.XtraEditors.LabelControl();
        editorPage = new DevExpress.XtraTab.XtraTabPage();
        editorStyleCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        editorStyleLabel = new DevExpress.XtraEditors.LabelControl();
        editorExtraCheck = new DevExpress.XtraEditors.CheckEdit();
        editorThirdCheck = new DevExpress.XtraEditors.CheckEdit();
        editorSecondCheck = new DevExpress.XtraEditors.CheckEdit();
        editorFirstCheck = new DevExpress.XtraEditors.CheckEdit();
        noteLabel = new DevExpress.XtraEditors.LabelControl();
        folderPage = new DevExpress.XtraTab.XtraTabPage();
        errorFolderPicker = new FolderPickerControl();
        errorFolderLabel = new DevExpress.XtraEditors.LabelControl();
        outputFolderPicker = new FolderPickerControl();
        inputFolderPicker = new FolderPickerControl();
        outputFolderLabel = new DevExpress.XtraEditors.LabelControl();
        inputFolderLabel = new DevExpress.XtraEditors.LabelControl();
        namesPage = new DevExpress.XtraTab.XtraTabPage();
        namesFilterCheck = new DevExpress.XtraEditors.CheckEdit();
        namesModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        namesModeLabel = new DevExpress.XtraEditors.LabelControl();
        namesStateCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        namesStateLabel = new DevExpress.XtraEditors.LabelControl();
        namesSortCheck = new DevExpress.XtraEditors.CheckEdit();
        namesHintLabel = new DevExpress.XtraEditors.LabelControl();
        removeNameButton = new DevExpress.XtraEditors.SimpleButton();
        addNameButton = new DevExpress.XtraEditors.SimpleButton();
        namesTree = new DevExpress.XtraTreeList.TreeList();
        nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        namesLabel = new DevExpress.XtraEditors.LabelControl();
        namesFirstCheck = new DevExpress.XtraEditors.CheckEdit();
        namesOptionCheck = new DevExpress.XtraEditors.CheckEdit();
        contentCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        contentComboLabel = new DevExpress.XtraEditors.LabelControl();
        contentSuffixLabel = new DevExpress.XtraEditors.LabelControl();
        formatPage = new DevExpress.XtraTab.XtraTabPage();
        formatKindCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        formatKindLabel = new DevExpress.XtraEditors.LabelControl();
        formatPhaseCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        formatPhaseLabel = new DevExpress.XtraEditors.LabelControl();
        formatSourceCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        formatSourceLabel = new DevExpress.XtraEditors.LabelControl();
        formatColumnCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        formatColumnLabel = new DevExpress.XtraEditors.LabelControl();
        formatHintLabel = new DevExpress.XtraEditors.LabelControl();
        formatLayoutCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        formatLayoutLabel = new DevExpress.XtraEditors.LabelControl();
        formatGroup = new System.Windows.Forms.GroupBox();
        formatBottomCheck = new DevExpress.XtraEditors.CheckEdit();
        formatTopCheck = new DevExpress.XtraEditors.CheckEdit();
        formatRightCheck = new DevExpress.XtraEditors.CheckEdit();
        countPage = new DevExpress.XtraTab.XtraTabPage();
        countSuffixLabel = new DevExpress.XtraEditors.LabelControl();
        countSpin = new DevExpress.XtraEditors.SpinEdit();
        countLabel = new DevExpress.XtraEditors.LabelControl();
        statusCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        statusLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)extraCheck.Properties).BeginInit();
        ListPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)listCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bottomPanel).BeginInit();
        bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
        mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)tabHostPanel).BeginInit();
        tabHostPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)navigationPanel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
        tabControl.SuspendLayout();
        contentPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        queryPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)queryOptionCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)queryLimitSpin.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)queryModeCombo.Properties).BeginInit();
        editorPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)editorStyleCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editorExtraCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editorThirdCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editorSecondCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editorFirstCheck.Properties).BeginInit();
        folderPage.SuspendLayout();
        namesPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)namesFilterCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)namesModeCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)namesStateCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)namesSortCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)namesTree).BeginInit();
        ((System.ComponentModel.ISupportInitialize)namesFirstCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)namesOptionCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)contentCombo.Properties).BeginInit();
        formatPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)formatKindCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formatPhaseCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formatSourceCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formatColumnCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formatLayoutCombo.Properties).BeginInit();
        formatGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)formatBottomCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formatTopCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formatRightCheck.Properties).BeginInit();
        countPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)countSpin.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)statusCombo.Properties).BeginInit();
        SuspendLayout();
        GeneralPage.Size = new System.Drawing.Size(453, 318);
        userGroup.Location = new System.Drawing.Point(12, 74);
        userGroup.TabIndex = 4;
        extraCheck.Location = new System.Drawing.Point(10, 161);
        extraCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        extraCheck.Properties.Appearance.Options.UseFont = true;
        ListPage.ImageIndex = 9;
        listCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        listCheck.Properties.Appearance.Options.UseFont = true;
        bottomPanel.Location = new System.Drawing.Point(0, 372);
        mainPanel.Size = new System.Drawing.Size(623, 372);
        tabHostPanel.Size = new System.Drawing.Size(453, 372);
        navigationPanel.Size = new System.Drawing.Size(170, 372);
        imageList.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399672435));
        imageList.Images.SetKeyName(1, StringLookup.GetString(-1399668173));
        imageList.Images.SetKeyName(2, StringLookup.GetString(-1399668147));
        imageList.Images.SetKeyName(3, StringLookup.GetString(-1399750493));
        imageList.Images.SetKeyName(4, StringLookup.GetString(-1399750464));
        imageList.Images.SetKeyName(5, StringLookup.GetString(-1399750448));
        imageList.Images.SetKeyName(6, StringLookup.GetString(-1399750427));
        imageList.Images.SetKeyName(7, StringLookup.GetString(-1399750410));
        imageList.Images.SetKeyName(8, StringLookup.GetString(-1399750654));
        imageList.Images.SetKeyName(9, StringLookup.GetString(-1399750618));
        tabControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        tabControl.Appearance.Options.UseFont = true;
        tabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        tabControl.AppearancePage.Header.Options.UseFont = true;
        tabControl.Size = new System.Drawing.Size(453, 372);
        tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { queryPage, editorPage, folderPage, namesPage, formatPage, countPage });
        tabControl.Controls.SetChildIndex(ListPage, 0);
        tabControl.Controls.SetChildIndex(countPage, 0);
        tabControl.Controls.SetChildIndex(formatPage, 0);
        tabControl.Controls.SetChildIndex(namesPage, 0);
        tabControl.Controls.SetChildIndex(folderPage, 0);
        tabControl.Controls.SetChildIndex(editorPage, 0);
        tabControl.Controls.SetChildIndex(queryPage, 0);
        tabControl.Controls.SetChildIndex(GeneralPage, 0);
        tabControl.Controls.SetChildIndex(contentPage, 0);
        contentPage.Controls.Add(contentSuffixLabel);
        contentPage.Controls.Add(contentCombo);
        contentPage.Controls.Add(contentComboLabel);
        contentPage.Size = new System.Drawing.Size(453, 347);
        contentPage.Controls.SetChildIndex(extraCheck, 0);
        contentPage.Controls.SetChildIndex(userGroup, 0);
        contentPage.Controls.SetChildIndex(contentComboLabel, 0);
        contentPage.Controls.SetChildIndex(contentCombo, 0);
        contentPage.Controls.SetChildIndex(contentSuffixLabel, 0);
        okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        okButton.Appearance.Options.UseFont = true;
        okButton.LookAndFeel.SkinName = StringLookup.GetString(-1399672528);
        cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        cancelButton.Appearance.Options.UseFont = true;
        helpButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        helpButton.Appearance.Options.UseFont = true;
        queryPage.Controls.Add(queryOptionCheck);
        queryPage.Controls.Add(queryLimitSpin);
        queryPage.Controls.Add(queryLimitLabel);
        queryPage.Controls.Add(queryModeCombo);
        queryPage.Controls.Add(queryModeLabel);
        queryPage.ImageIndex = 0;
        queryPage.Name = StringLookup.GetString(-1399750586);
        queryPage.Size = new System.Drawing.Size(453, 347);
        queryPage.Text = StringLookup.GetString(-1399750561);
        queryOptionCheck.Location = new System.Drawing.Point(9, 71);
        queryOptionCheck.Name = StringLookup.GetString(-1399750537);
        queryOptionCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        queryOptionCheck.Properties.Appearance.Options.UseFont = true;
        queryOptionCheck.Properties.Caption = StringLookup.GetString(-1399750242);
        queryOptionCheck.Size = new System.Drawing.Size(432, 21);
        queryOptionCheck.TabIndex = 13;
        queryLimitSpin.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
        queryLimitSpin.Location = new System.Drawing.Point(234, 39);
        queryLimitSpin.Name = StringLookup.GetString(-1399750178);
        queryLimitSpin.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        queryLimitSpin.Properties.Appearance.Options.UseFont = true;
        queryLimitSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        queryLimitSpin.Properties.EditFormat.FormatString = StringLookup.GetString(-1399663170);
        queryLimitSpin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        queryLimitSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        queryLimitSpin.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
        queryLimitSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        queryLimitSpin.Size = new System.Drawing.Size(90, 25);
        queryLimitSpin.TabIndex = 3;
        queryLimitLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        queryLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        queryLimitLabel.Location = new System.Drawing.Point(10, 41);
        queryLimitLabel.Name = StringLookup.GetString(-1399809710);
        queryLimitLabel.Size = new System.Drawing.Size(202, 20);
        queryLimitLabel.TabIndex = 2;
        queryLimitLabel.Text = StringLookup.GetString(-1399750156);
        queryModeCombo.Location = new System.Drawing.Point(234, 10);
        queryModeCombo.Name = StringLookup.GetString(-1399750382);
        queryModeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        queryModeCombo.Properties.Appearance.Options.UseFont = true;
        queryModeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        queryModeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        queryModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        queryModeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        queryModeCombo.Size = new System.Drawing.Size(126, 25);
        queryModeCombo.TabIndex = 1;
        queryModeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        queryModeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        queryModeLabel.Location = new System.Drawing.Point(10, 12);
        queryModeLabel.Name = StringLookup.GetString(-1399808140);
        queryModeLabel.Size = new System.Drawing.Size(99, 20);
        queryModeLabel.TabIndex = 0;
        queryModeLabel.Text = StringLookup.GetString(-1399750355);
        editorPage.Controls.Add(editorStyleCombo);
        editorPage.Controls.Add(editorStyleLabel);
        editorPage.Controls.Add(editorExtraCheck);
        editorPage.Controls.Add(editorThirdCheck);
        editorPage.Controls.Add(editorSecondCheck);
        editorPage.Controls.Add(editorFirstCheck);
        editorPage.ImageIndex = 3;
        editorPage.Name = StringLookup.GetString(-1399750337);
        editorPage.Size = new System.Drawing.Size(453, 347);
        editorPage.Text = StringLookup.GetString(-1399665081);
        editorStyleCombo.Location = new System.Drawing.Point(162, 120);
        editorStyleCombo.Name = StringLookup.GetString(-1399750326);
        editorStyleCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        editorStyleCombo.Properties.Appearance.Options.UseFont = true;
        editorStyleCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        editorStyleCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        editorStyleCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        editorStyleCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        editorStyleCombo.Size = new System.Drawing.Size(161, 25);
        editorStyleCombo.TabIndex = 16;
        editorStyleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        editorStyleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        editorStyleLabel.Location = new System.Drawing.Point(12, 122);
        editorStyleLabel.Name = StringLookup.GetString(-1399750297);
        editorStyleLabel.Size = new System.Drawing.Size(144, 20);
        editorStyleLabel.TabIndex = 15;
        editorStyleLabel.Text = StringLookup.GetString(-1399750276);
        editorExtraCheck.Location = new System.Drawing.Point(10, 93);
        editorExtraCheck.Name = StringLookup.GetString(-1399748974);
        editorExtraCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        editorExtraCheck.Properties.Appearance.Options.UseFont = true;
        editorExtraCheck.Properties.Caption = StringLookup.GetString(-1399748936);
        editorExtraCheck.Size = new System.Drawing.Size(431, 21);
        editorExtraCheck.TabIndex = 14;
        editorThirdCheck.Location = new System.Drawing.Point(10, 66);
        editorThirdCheck.Name = StringLookup.GetString(-1399749120);
        editorThirdCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        editorThirdCheck.Properties.Appearance.Options.UseFont = true;
        editorThirdCheck.Properties.Caption = StringLookup.GetString(-1399749096);
        editorThirdCheck.Size = new System.Drawing.Size(288, 21);
        editorThirdCheck.TabIndex = 12;
        editorSecondCheck.Location = new System.Drawing.Point(10, 39);
        editorSecondCheck.Name = StringLookup.GetString(-1399749063);
        editorSecondCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        editorSecondCheck.Properties.Appearance.Options.UseFont = true;
        editorSecondCheck.Properties.Caption = StringLookup.GetString(-1399749036);
        editorSecondCheck.Size = new System.Drawing.Size(288, 21);
        editorSecondCheck.TabIndex = 11;
        editorFirstCheck.Location = new System.Drawing.Point(10, 12);
        editorFirstCheck.Name = StringLookup.GetString(-1399749009);
        editorFirstCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        editorFirstCheck.Properties.Appearance.Options.UseFont = true;
        editorFirstCheck.Properties.Caption = StringLookup.GetString(-1399748723);
        editorFirstCheck.Size = new System.Drawing.Size(288, 21);
        editorFirstCheck.TabIndex = 10;
        noteLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        noteLabel.Location = new System.Drawing.Point(12, 298);
        noteLabel.Name = StringLookup.GetString(-1399668227);
        noteLabel.Size = new System.Drawing.Size(429, 20);
        noteLabel.TabIndex = 13;
        noteLabel.Text = StringLookup.GetString(-1399668460);
        folderPage.Controls.Add(errorFolderPicker);
        folderPage.Controls.Add(errorFolderLabel);
        folderPage.Controls.Add(outputFolderPicker);
        folderPage.Controls.Add(inputFolderPicker);
        folderPage.Controls.Add(outputFolderLabel);
        folderPage.Controls.Add(inputFolderLabel);
        folderPage.ImageIndex = 2;
        folderPage.Name = StringLookup.GetString(-1399748691);
        folderPage.Size = new System.Drawing.Size(453, 347);
        folderPage.Text = StringLookup.GetString(-1399748668);
        errorFolderPicker.BackColor = System.Drawing.SystemColors.ControlLightLight;
        errorFolderPicker.SetPath(string.Empty);
        errorFolderPicker.Location = new System.Drawing.Point(155, 73);
        errorFolderPicker.Margin = new System.Windows.Forms.Padding(6);
        errorFolderPicker.Name = StringLookup.GetString(-1399748654);
        errorFolderPicker.Size = new System.Drawing.Size(285, 25);
        errorFolderPicker.TabIndex = 9;
        errorFolderLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        errorFolderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        errorFolderLabel.Location = new System.Drawing.Point(10, 72);
        errorFolderLabel.Name = StringLookup.GetString(-1399748628);
        errorFolderLabel.Size = new System.Drawing.Size(138, 20);
        errorFolderLabel.TabIndex = 8;
        errorFolderLabel.Text = StringLookup.GetString(-1399748610);
        outputFolderPicker.BackColor = System.Drawing.SystemColors.ControlLightLight;
        outputFolderPicker.SetPath(string.Empty);
        outputFolderPicker.Location = new System.Drawing.Point(155, 43);
        outputFolderPicker.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        outputFolderPicker.Name = StringLookup.GetString(-1399748843);
        outputFolderPicker.Size = new System.Drawing.Size(285, 25);
        outputFolderPicker.TabIndex = 7;
        inputFolderPicker.BackColor = System.Drawing.SystemColors.ControlLightLight;
        inputFolderPicker.SetPath(string.Empty);
        inputFolderPicker.Location = new System.Drawing.Point(155, 13);
        inputFolderPicker.Margin = new System.Windows.Forms.Padding(4);
        inputFolderPicker.Name = StringLookup.GetString(-1399748824);
        inputFolderPicker.Size = new System.Drawing.Size(285, 25);
        inputFolderPicker.TabIndex = 6;
        outputFolderLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        outputFolderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        outputFolderLabel.Location = new System.Drawing.Point(10, 42);
        outputFolderLabel.Name = StringLookup.GetString(-1399748800);
        outputFolderLabel.Size = new System.Drawing.Size(138, 20);
        outputFolderLabel.TabIndex = 3;
        outputFolderLabel.Text = StringLookup.GetString(-1399748773);
        inputFolderLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        inputFolderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        inputFolderLabel.Location = new System.Drawing.Point(10, 13);
        inputFolderLabel.Name = StringLookup.GetString(-1399748738);
        inputFolderLabel.Size = new System.Drawing.Size(138, 20);
        inputFolderLabel.TabIndex = 1;
        inputFolderLabel.Text = StringLookup.GetString(-1399749482);
        namesPage.Controls.Add(namesFilterCheck);
        namesPage.Controls.Add(namesModeCombo);
        namesPage.Controls.Add(namesModeLabel);
        namesPage.Controls.Add(namesStateCombo);
        namesPage.Controls.Add(namesStateLabel);
        namesPage.Controls.Add(namesSortCheck);
        namesPage.Controls.Add(namesHintLabel);
        namesPage.Controls.Add(removeNameButton);
        namesPage.Controls.Add(addNameButton);
        namesPage.Controls.Add(namesTree);
        namesPage.Controls.Add(namesLabel);
        namesPage.Controls.Add(namesFirstCheck);
        namesPage.Controls.Add(namesOptionCheck);
        namesPage.ImageIndex = 4;
        namesPage.Name = StringLookup.GetString(-1399749458);
        namesPage.Size = new System.Drawing.Size(453, 347);
        namesPage.Text = StringLookup.GetString(-1399749444);
        namesFilterCheck.Location = new System.Drawing.Point(10, 66);
        namesFilterCheck.Name = StringLookup.GetString(-1399749440);
        namesFilterCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesFilterCheck.Properties.Appearance.Options.UseFont = true;
        namesFilterCheck.Properties.Caption = StringLookup.GetString(-1399749401);
        namesFilterCheck.Size = new System.Drawing.Size(431, 21);
        namesFilterCheck.TabIndex = 2;
        namesModeCombo.Location = new System.Drawing.Point(304, 121);
        namesModeCombo.Name = StringLookup.GetString(-1399749625);
        namesModeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesModeCombo.Properties.Appearance.Options.UseFont = true;
        namesModeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesModeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        namesModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        namesModeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        namesModeCombo.Size = new System.Drawing.Size(56, 25);
        namesModeCombo.TabIndex = 5;
        namesModeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesModeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        namesModeLabel.Location = new System.Drawing.Point(263, 123);
        namesModeLabel.Name = StringLookup.GetString(-1399749603);
        namesModeLabel.Size = new System.Drawing.Size(35, 20);
        namesModeLabel.TabIndex = 4;
        namesModeLabel.Text = StringLookup.GetString(-1399749589);
        namesStateCombo.Location = new System.Drawing.Point(52, 121);
        namesStateCombo.Name = StringLookup.GetString(-1399749570);
        namesStateCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesStateCombo.Properties.Appearance.Options.UseFont = true;
        namesStateCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesStateCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        namesStateCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        namesStateCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        namesStateCombo.Size = new System.Drawing.Size(192, 25);
        namesStateCombo.TabIndex = 4;
        namesStateLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesStateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        namesStateLabel.Location = new System.Drawing.Point(12, 123);
        namesStateLabel.Name = StringLookup.GetString(-1399749548);
        namesStateLabel.Size = new System.Drawing.Size(35, 20);
        namesStateLabel.TabIndex = 2;
        namesStateLabel.Text = StringLookup.GetString(-1399749530);
        namesSortCheck.Location = new System.Drawing.Point(10, 39);
        namesSortCheck.Name = StringLookup.GetString(-1399749527);
        namesSortCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesSortCheck.Properties.Appearance.Options.UseFont = true;
        namesSortCheck.Properties.Caption = StringLookup.GetString(-1399749240);
        namesSortCheck.Size = new System.Drawing.Size(431, 21);
        namesSortCheck.TabIndex = 1;
        namesHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        namesHintLabel.Location = new System.Drawing.Point(12, 330);
        namesHintLabel.Name = StringLookup.GetString(-1399809537);
        namesHintLabel.Size = new System.Drawing.Size(429, 20);
        namesHintLabel.TabIndex = 28;
        namesHintLabel.Text = StringLookup.GetString(-1399749185);
        removeNameButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        removeNameButton.Appearance.Options.UseFont = true;
        removeNameButton.ImageIndex = 7;
        removeNameButton.ImageList = imageList;
        removeNameButton.Location = new System.Drawing.Point(420, 207);
        removeNameButton.Name = StringLookup.GetString(-1399749374);
        removeNameButton.Size = new System.Drawing.Size(21, 23);
        removeNameButton.TabIndex = 8;
        removeNameButton.ToolTip = StringLookup.GetString(-1399749339);
        addNameButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        addNameButton.Appearance.Options.UseFont = true;
        addNameButton.ImageIndex = 6;
        addNameButton.ImageList = imageList;
        addNameButton.Location = new System.Drawing.Point(420, 178);
        addNameButton.Name = StringLookup.GetString(-1399749307);
        addNameButton.Size = new System.Drawing.Size(21, 23);
        addNameButton.TabIndex = 7;
        addNameButton.ToolTip = StringLookup.GetString(-1399749283);
        namesTree.Appearance.HeaderPanel.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesTree.Appearance.HeaderPanel.Options.UseFont = true;
        namesTree.Appearance.Row.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesTree.Appearance.Row.Options.UseFont = true;
        namesTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { nameColumn });
        namesTree.Location = new System.Drawing.Point(12, 178);
        namesTree.Name = StringLookup.GetString(-1399749262);
        namesTree.OptionsBehavior.Editable = false;
        namesTree.OptionsLayout.AddNewColumns = false;
        namesTree.OptionsMenu.EnableColumnMenu = false;
        namesTree.OptionsMenu.EnableFooterMenu = false;
        namesTree.OptionsView.ShowRoot = false;
        namesTree.Size = new System.Drawing.Size(402, 146);
        namesTree.TabIndex = 6;
        namesTree.FocusedNodeChanged += (sender, e) =>
        {
            if (updateDepth > 0)
            {
                return;
            }
            closingHandler?.Invoke();
        };
        nameColumn.Caption = StringLookup.GetString(-1399719274);
        nameColumn.FieldName = StringLookup.GetString(-1399719274);
        nameColumn.Name = StringLookup.GetString(-1399719255);
        nameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        nameColumn.Visible = true;
        nameColumn.VisibleIndex = 0;
        nameColumn.Width = 186;
        namesLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        namesLabel.Location = new System.Drawing.Point(12, 152);
        namesLabel.Name = StringLookup.GetString(-1399811167);
        namesLabel.Size = new System.Drawing.Size(429, 20);
        namesLabel.TabIndex = 5;
        namesLabel.Text = StringLookup.GetString(-1399719220);
        namesFirstCheck.Location = new System.Drawing.Point(10, 12);
        namesFirstCheck.Name = StringLookup.GetString(-1399719191);
        namesFirstCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesFirstCheck.Properties.Appearance.Options.UseFont = true;
        namesFirstCheck.Properties.Caption = StringLookup.GetString(-1399719414);
        namesFirstCheck.Size = new System.Drawing.Size(431, 21);
        namesFirstCheck.TabIndex = 0;
        namesOptionCheck.Location = new System.Drawing.Point(10, 93);
        namesOptionCheck.Name = StringLookup.GetString(-1399719352);
        namesOptionCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        namesOptionCheck.Properties.Appearance.Options.UseFont = true;
        namesOptionCheck.Properties.Caption = StringLookup.GetString(-1399719317);
        namesOptionCheck.Size = new System.Drawing.Size(431, 21);
        namesOptionCheck.TabIndex = 3;
        contentCombo.Location = new System.Drawing.Point(139, 39);
        contentCombo.Name = StringLookup.GetString(-1399719023);
        contentCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        contentCombo.Properties.Appearance.Options.UseFont = true;
        contentCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        contentCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        contentCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        contentCombo.Properties.Items.AddRange(new object[] { StringLookup.GetString(-1399673872), StringLookup.GetString(-1399718994), StringLookup.GetString(-1399682123), StringLookup.GetString(-1399718986), StringLookup.GetString(-1399718977) });
        contentCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        contentCombo.Size = new System.Drawing.Size(53, 25);
        contentCombo.TabIndex = 1;
        contentComboLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        contentComboLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        contentComboLabel.Location = new System.Drawing.Point(12, 41);
        contentComboLabel.Name = StringLookup.GetString(-1399718976);
        contentComboLabel.Size = new System.Drawing.Size(122, 20);
        contentComboLabel.TabIndex = 0;
        contentComboLabel.Text = StringLookup.GetString(-1399718946);
        contentSuffixLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        contentSuffixLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        contentSuffixLabel.Location = new System.Drawing.Point(198, 41);
        contentSuffixLabel.Name = StringLookup.GetString(-1399718925);
        contentSuffixLabel.Size = new System.Drawing.Size(99, 20);
        contentSuffixLabel.TabIndex = 2;
        contentSuffixLabel.Text = StringLookup.GetString(-1399719159);
        formatPage.Controls.Add(statusCombo);
        formatPage.Controls.Add(statusLabel);
        formatPage.Controls.Add(formatKindCombo);
        formatPage.Controls.Add(formatKindLabel);
        formatPage.Controls.Add(formatPhaseCombo);
        formatPage.Controls.Add(formatPhaseLabel);
        formatPage.Controls.Add(formatSourceCombo);
        formatPage.Controls.Add(formatSourceLabel);
        formatPage.Controls.Add(formatColumnCombo);
        formatPage.Controls.Add(formatColumnLabel);
        formatPage.Controls.Add(formatHintLabel);
        formatPage.Controls.Add(formatLayoutCombo);
        formatPage.Controls.Add(formatLayoutLabel);
        formatPage.Controls.Add(formatGroup);
        formatPage.ImageIndex = 2;
        formatPage.Name = StringLookup.GetString(-1399719138);
        formatPage.Size = new System.Drawing.Size(453, 347);
        formatPage.Text = StringLookup.GetString(-1399719121);
        formatKindCombo.Location = new System.Drawing.Point(338, 218);
        formatKindCombo.Name = StringLookup.GetString(-1399719105);
        formatKindCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatKindCombo.Properties.Appearance.Options.UseFont = true;
        formatKindCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatKindCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        formatKindCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        formatKindCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        formatKindCombo.Size = new System.Drawing.Size(56, 25);
        formatKindCombo.TabIndex = 27;
        formatKindLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatKindLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        formatKindLabel.Location = new System.Drawing.Point(295, 220);
        formatKindLabel.Name = StringLookup.GetString(-1399719084);
        formatKindLabel.Size = new System.Drawing.Size(35, 20);
        formatKindLabel.TabIndex = 28;
        formatKindLabel.Text = StringLookup.GetString(-1399749589);
        formatPhaseCombo.Location = new System.Drawing.Point(67, 218);
        formatPhaseCombo.Name = StringLookup.GetString(-1399719067);
        formatPhaseCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatPhaseCombo.Properties.Appearance.Options.UseFont = true;
        formatPhaseCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatPhaseCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        formatPhaseCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        formatPhaseCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        formatPhaseCombo.Size = new System.Drawing.Size(212, 25);
        formatPhaseCombo.TabIndex = 26;
        formatPhaseLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatPhaseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        formatPhaseLabel.Location = new System.Drawing.Point(10, 220);
        formatPhaseLabel.Name = StringLookup.GetString(-1399719050);
        formatPhaseLabel.Size = new System.Drawing.Size(52, 20);
        formatPhaseLabel.TabIndex = 25;
        formatPhaseLabel.Text = StringLookup.GetString(-1399749530);
        formatSourceCombo.Location = new System.Drawing.Point(164, 187);
        formatSourceCombo.Name = StringLookup.GetString(-1399719801);
        formatSourceCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatSourceCombo.Properties.Appearance.Options.UseFont = true;
        formatSourceCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatSourceCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        formatSourceCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        formatSourceCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        formatSourceCombo.Size = new System.Drawing.Size(230, 25);
        formatSourceCombo.TabIndex = 24;
        formatSourceLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatSourceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        formatSourceLabel.Location = new System.Drawing.Point(10, 189);
        formatSourceLabel.Name = StringLookup.GetString(-1399719779);
        formatSourceLabel.Size = new System.Drawing.Size(148, 20);
        formatSourceLabel.TabIndex = 23;
        formatSourceLabel.Text = StringLookup.GetString(-1399719765);
        formatColumnCombo.Location = new System.Drawing.Point(164, 156);
        formatColumnCombo.Name = StringLookup.GetString(-1399719730);
        formatColumnCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatColumnCombo.Properties.Appearance.Options.UseFont = true;
        formatColumnCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatColumnCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        formatColumnCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        formatColumnCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        formatColumnCombo.Size = new System.Drawing.Size(230, 25);
        formatColumnCombo.TabIndex = 22;
        formatColumnLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatColumnLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        formatColumnLabel.Location = new System.Drawing.Point(10, 158);
        formatColumnLabel.Name = StringLookup.GetString(-1399719707);
        formatColumnLabel.Size = new System.Drawing.Size(148, 20);
        formatColumnLabel.TabIndex = 21;
        formatColumnLabel.Text = StringLookup.GetString(-1399661912);
        formatHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        formatHintLabel.Location = new System.Drawing.Point(10, 324);
        formatHintLabel.Name = StringLookup.GetString(-1399809964);
        formatHintLabel.Size = new System.Drawing.Size(431, 20);
        formatHintLabel.TabIndex = 20;
        formatHintLabel.Text = StringLookup.GetString(-1399719684);
        formatLayoutCombo.Location = new System.Drawing.Point(164, 125);
        formatLayoutCombo.Name = StringLookup.GetString(-1399719887);
        formatLayoutCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatLayoutCombo.Properties.Appearance.Options.UseFont = true;
        formatLayoutCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatLayoutCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        formatLayoutCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        formatLayoutCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        formatLayoutCombo.Size = new System.Drawing.Size(174, 25);
        formatLayoutCombo.TabIndex = 19;
        formatLayoutLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatLayoutLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        formatLayoutLabel.Location = new System.Drawing.Point(10, 127);
        formatLayoutLabel.Name = StringLookup.GetString(-1399719858);
        formatLayoutLabel.Size = new System.Drawing.Size(148, 20);
        formatLayoutLabel.TabIndex = 18;
        formatLayoutLabel.Text = StringLookup.GetString(-1399661827);
        formatGroup.BackColor = System.Drawing.SystemColors.ControlLightLight;
        formatGroup.Controls.Add(formatBottomCheck);
        formatGroup.Controls.Add(formatTopCheck);
        formatGroup.Controls.Add(formatRightCheck);
        formatGroup.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatGroup.Location = new System.Drawing.Point(10, 12);
        formatGroup.Name = StringLookup.GetString(-1399719845);
        formatGroup.Size = new System.Drawing.Size(431, 103);
        formatGroup.TabIndex = 17;
        formatGroup.TabStop = false;
        formatGroup.Text = StringLookup.GetString(-1399719819);
        formatBottomCheck.Location = new System.Drawing.Point(5, 76);
        formatBottomCheck.Name = StringLookup.GetString(-1399719551);
        formatBottomCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatBottomCheck.Properties.Appearance.Options.UseFont = true;
        formatBottomCheck.Properties.Caption = StringLookup.GetString(-1399719525);
        formatBottomCheck.Size = new System.Drawing.Size(363, 21);
        formatBottomCheck.TabIndex = 18;
        formatTopCheck.Location = new System.Drawing.Point(5, 49);
        formatTopCheck.Name = StringLookup.GetString(-1399719459);
        formatTopCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatTopCheck.Properties.Appearance.Options.UseFont = true;
        formatTopCheck.Properties.Caption = StringLookup.GetString(-1399719439);
        formatTopCheck.Size = new System.Drawing.Size(363, 21);
        formatTopCheck.TabIndex = 17;
        formatRightCheck.Location = new System.Drawing.Point(5, 22);
        formatRightCheck.Name = StringLookup.GetString(-1399719625);
        formatRightCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        formatRightCheck.Properties.Appearance.Options.UseFont = true;
        formatRightCheck.Properties.Caption = StringLookup.GetString(-1399719608);
        formatRightCheck.Size = new System.Drawing.Size(363, 21);
        formatRightCheck.TabIndex = 16;
        countPage.Controls.Add(countSuffixLabel);
        countPage.Controls.Add(countSpin);
        countPage.Controls.Add(countLabel);
        countPage.ImageIndex = 8;
        countPage.Name = StringLookup.GetString(-1399718270);
        countPage.Size = new System.Drawing.Size(453, 318);
        countPage.Text = StringLookup.GetString(-1399718245);
        countSuffixLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        countSuffixLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        countSuffixLabel.Location = new System.Drawing.Point(329, 12);
        countSuffixLabel.Name = StringLookup.GetString(-1399808366);
        countSuffixLabel.Size = new System.Drawing.Size(83, 20);
        countSuffixLabel.TabIndex = 6;
        countSuffixLabel.Text = StringLookup.GetString(-1399718221);
        countSpin.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
        countSpin.Location = new System.Drawing.Point(269, 10);
        countSpin.Name = StringLookup.GetString(-1399718203);
        countSpin.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        countSpin.Properties.Appearance.Options.UseFont = true;
        countSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        countSpin.Properties.EditFormat.FormatString = StringLookup.GetString(-1399663170);
        countSpin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        countSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        countSpin.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
        countSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        countSpin.Size = new System.Drawing.Size(54, 25);
        countSpin.TabIndex = 5;
        countLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        countLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        countLabel.Location = new System.Drawing.Point(10, 12);
        countLabel.Name = StringLookup.GetString(-1399718183);
        countLabel.Size = new System.Drawing.Size(245, 20);
        countLabel.TabIndex = 4;
        countLabel.Text = StringLookup.GetString(-1399718147);
        statusCombo.Location = new System.Drawing.Point(164, 249);
        statusCombo.Name = StringLookup.GetString(-1399718367);
        statusCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        statusCombo.Properties.Appearance.Options.UseFont = true;
        statusCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        statusCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        statusCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        statusCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        statusCombo.Size = new System.Drawing.Size(115, 25);
        statusCombo.TabIndex = 30;
        statusLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel.Location = new System.Drawing.Point(10, 251);
        statusLabel.Name = StringLookup.GetString(-1399718344);
        statusLabel.Size = new System.Drawing.Size(148, 20);
        statusLabel.TabIndex = 29;
        statusLabel.Text = StringLookup.GetString(-1399718313);
        ClientSize = new System.Drawing.Size(623, 422);
        HelpButton = true;
        Name = StringLookup.GetString(-1399718284);
        ((System.ComponentModel.ISupportInitialize)extraCheck.Properties).EndInit();
        ListPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)listCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bottomPanel).EndInit();
        bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
        mainPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)tabHostPanel).EndInit();
        tabHostPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)navigationPanel).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageList).EndInit();
        ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
        tabControl.ResumeLayout(false);
        contentPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        queryPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)queryOptionCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)queryLimitSpin.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)queryModeCombo.Properties).EndInit();
        editorPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)editorStyleCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editorExtraCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editorThirdCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editorSecondCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editorFirstCheck.Properties).EndInit();
        folderPage.ResumeLayout(false);
        namesPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)namesFilterCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)namesModeCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)namesStateCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)namesSortCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)namesTree).EndInit();
        ((System.ComponentModel.ISupportInitialize)namesFirstCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)namesOptionCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)contentCombo.Properties).EndInit();
        formatPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)formatKindCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)formatPhaseCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)formatSourceCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)formatColumnCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)formatLayoutCombo.Properties).EndInit();
        formatGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)formatBottomCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)formatTopCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)formatRightCheck.Properties).EndInit();
        countPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)countSpin.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)statusCombo.Properties).EndInit();
        ResumeLayout(false);
    }
}
