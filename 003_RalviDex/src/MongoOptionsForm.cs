/*
 * Connects the options dialog's editors to binding objects made by an injected IControlBinder, and
 * hands those bindings out through getter methods and through explicit IScheduleView members that
 * forward to the getters. The binding fields are filled only by the factory constructor, after
 * InitializeComponent has created the controls they wrap. A second path manages the JavaScript
 * library list in tlJavaScriptLibraries: callers fill, add, remove and select entries, and the
 * user's focus changes are passed on to focusedNodeChanged subscribers. The shared updatesLocked
 * counter silences that notification while the form itself edits the list. OptionsPage or
 * SortOrder values choose the tab to show, and the selected tab picks the help topic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

public partial class MongoOptionsForm : OptionsForm, IScheduleView
{
    /// <summary>
    /// This constructor only builds the controls, so every binding field stays null and every
    /// getter below returns null on an instance made this way.
    /// </summary>
    public MongoOptionsForm()
    {
        InitializeComponent();
    }

    public MongoOptionsForm(IControlBinder factory)
        : base(factory)
    {
        // Must run before any binding is created, because each Create call receives a control that
        // InitializeComponent instantiates; called earlier, the factory would get null controls.
        InitializeComponent();

        documentLimitSetting = factory.CreateSpinEditBinding(edDocumentLimit, null);
        defaultTabSetting = factory.CreateComboEditBinding(edDefaultTab, null);

        hideSystemCollectionsSetting = factory.CreateCheckBinding(edHideSystemCollections, null);
        hideShardsSetting = factory.CreateCheckBinding(edHideShards, null);
        hideReplicaSetsSetting = factory.CreateCheckBinding(edHideReplicaSets, null);
        // The servers-order binding goes to the base class through SetExtraChoiceBinding and is
        // not kept in a field, so this class has no getter for it.
        SetExtraChoiceBinding(factory.CreateComboEditBinding(edServersOrder, null));

        // Binds the inner editor, not the FolderEditControl itself.
        mongoDumpPathSetting = factory.CreateTextEditBinding(edPathToMongoDump.GetFolderEditor(), null);
        mongoRestorePathSetting = factory.CreateTextEditBinding(edPathToMongoRestore.GetFolderEditor(), null);
        mongoTopPathSetting = factory.CreateTextEditBinding(edPathToTop.GetFolderEditor(), null);

        shellAbortOnErrorSetting = factory.CreateCheckBinding(ceShellAbortExecutionOnError, null);

        showArrayCaptionSetting = factory.CreateCheckBinding(edShowArrayCaption, null);
        showDocumentCaptionSetting = factory.CreateCheckBinding(edShowDocumentCaption, null);
        showBinaryCaptionSetting = factory.CreateCheckBinding(edShowBinaryCaption, null);

        expandCollectionsOnConnectionSetting = factory.CreateCheckBinding(edExpandCollectionsOnConnection, null);
        dataFontSetting = factory.CreateComboEditBinding(edDataFont, null);
        dataFontSizeSetting = factory.CreateComboEditBinding(edDataFontSize, null);

        checkUpdatesSetting = factory.CreateComboEditBinding(edCheckUpdates, null);
        uuidEncodingSetting = factory.CreateComboEditBinding(edUuidEncoding, null);

        dateTimeFormatSetting = factory.CreateComboEditBinding(edDateTimeFormat, null);
        fieldsOrderBySetting = factory.CreateComboEditBinding(edFieldsOrderBy, null);

        dontLoadDocumentsAutomaticallySetting = factory.CreateCheckBinding(edDontLoadDocumnetsAutomatically, null);

        // "Shell"
        useF5ToExecuteSetting = factory.CreateCheckBinding(edUseF5ToExecuteSelected, null);
        dontOutputWarningsSetting = factory.CreateCheckBinding(edDontOutputWarnings, null);
        dontOutputCommandDetailsSetting = factory.CreateCheckBinding(edDontOutputCommandDetails, null);
        // The two buttons are bound as actions and exposed as IColumnView through
        // GetAddJavaScriptLibAction and GetRemoveJavaScriptLibAction.
        addJavaScriptLibAction = factory.CreateSimpleButtonBinding(bAddJavaScriptLib);
        removeJavaScriptLibAction = factory.CreateSimpleButtonBinding(bRemoveJavaScriptLib);
        shellFontNameSetting = factory.CreateComboEditBinding(edShellFontName, null);
        shellFontSizeSetting = factory.CreateComboEditBinding(edShellFontSize, null);

        autoRefreshIntervalSetting = factory.CreateSpinEditBinding(edAutoRefreshInterval, null);
        
        // Runs after every binding is created, as the constructor's last step.
        PopulatePageTree();
    }


    public void ShowOptionsPage(OptionsPage page)
    {
        // OptionsPage.MongoUtilities and OptionsPage.ExternalTools both open tpMongoUtilities. No
        // case selects tpDBExplorer or tpConfirmations, and any value without a case throws.
        switch (page)
        {
            case OptionsPage.General:
                SelectPageNode(xtraTabPage1);
                break;

            case OptionsPage.CollectionEditor:
                SelectPageNode(tpCollectionEditor);
                break;

            case OptionsPage.Shell:
                SelectPageNode(tpShell);
                break;

            case OptionsPage.MongoUtilities:
            case OptionsPage.ExternalTools:
                SelectPageNode(tpMongoUtilities);
                break;

            case OptionsPage.DataView:
                SelectPageNode(tpDataView);
                break;

            case OptionsPage.OperationMonitor:
                SelectPageNode(tpOperationMonitor);
                break;

            default:
                throw new ArgumentOutOfRangeException("page");
        }
    }
    /// <summary>
    /// Returns the help topic for the selected page. Pages not listed, such as
    /// tpOperationMonitor, fall back to 570.
    /// </summary>
    protected override int GetHelpTopicId()
    {
        // Each test compares tab page references and returns on the first match. For example, with
        // tpShell selected the first five tests fail and 660 is returned.
        if (tcPages.SelectedTabPage == xtraTabPage1)
            return 600;
        if (tcPages.SelectedTabPage == tpConfirmations)
            return 160;
        if (tcPages.SelectedTabPage == tpCollectionEditor)
            return 120;
        if (tcPages.SelectedTabPage == tpDBExplorer)
            return 280;
        if (tcPages.SelectedTabPage == tpMongoUtilities)
            return 520;
        if (tcPages.SelectedTabPage == tpShell)
            return 660;
        if (tcPages.SelectedTabPage == tpDataView)
            return 260;
        return 570;
    }


    /// <summary>
    /// Readonly, so each binding is set once in the factory constructor and the same instance is
    /// returned on every later get.
    /// </summary>
    private readonly INumericBinding documentLimitSetting;
    private readonly ITaggable defaultTabSetting;
    private readonly ICheckBinding hideSystemCollectionsSetting;
    private readonly ICheckBinding hideShardsSetting;
    private readonly ICheckBinding hideReplicaSetsSetting;
    private readonly ITextBinding mongoDumpPathSetting;
    private readonly ITextBinding mongoRestorePathSetting;
    private readonly ITextBinding mongoTopPathSetting;
    private readonly ICheckBinding shellAbortOnErrorSetting;
    private readonly ICheckBinding showArrayCaptionSetting;
    private readonly ICheckBinding showDocumentCaptionSetting;
    private readonly ICheckBinding showBinaryCaptionSetting;
    private readonly ICheckBinding expandCollectionsOnConnectionSetting;
    private readonly ITaggable checkUpdatesSetting;
    private readonly ITaggable uuidEncodingSetting;
    private readonly ITaggable dateTimeFormatSetting;
    private readonly ITaggable fieldsOrderBySetting;
    private readonly ITaggable dataFontSetting;
    private readonly ITaggable dataFontSizeSetting;
    private readonly ICheckBinding dontLoadDocumentsAutomaticallySetting;
    private readonly ICheckBinding dontOutputCommandDetailsSetting;
    private readonly ICheckBinding useF5ToExecuteSetting;
    private readonly ICheckBinding dontOutputWarningsSetting;
    private readonly INumericBinding autoRefreshIntervalSetting;
    private readonly ITaggable shellFontNameSetting;
    private readonly ITaggable shellFontSizeSetting;
    private readonly IColumnView addJavaScriptLibAction;
    private readonly IColumnView removeJavaScriptLibAction;

    /// <summary>
    /// Private, so outside code subscribes only through AddFocusedNodeChangedHandler and
    /// RemoveFocusedNodeChangedHandler. It is raised only from
    /// tlJavaScriptLibraries_FocusedNodeChanged.
    /// </summary>
    private event ChangeHandler focusedNodeChanged;

    public INumericBinding GetDocumentLimitSetting()
    {
        return documentLimitSetting;
    }

    public ITaggable GetDefaultTabSetting()
    {
        return defaultTabSetting;
    }

    public ICheckBinding GetHideSystemCollectionsSetting()
    {
        return hideSystemCollectionsSetting;
    }

    public ICheckBinding GetHideShardsSetting()
    {
        return hideShardsSetting;
    }

    public ICheckBinding GetHideReplicaSetsSetting()
    {
        return hideReplicaSetsSetting;
    }

    public ITextBinding GetMongoDumpPathSetting()
    {
        return mongoDumpPathSetting;
    }

    public ITextBinding GetMongoRestorePathSetting()
    {
        return mongoRestorePathSetting;
    }

    public ITextBinding GetMongoTopPathSetting()
    {
        return mongoTopPathSetting;
    }

    public ICheckBinding GetShellAbortOnErrorSetting()
    {
        return shellAbortOnErrorSetting;
    }

    public ICheckBinding GetShowArrayCaptionSetting()
    {
        return showArrayCaptionSetting;
    }

    public ICheckBinding GetShowDocumentCaptionSetting()
    {
        return showDocumentCaptionSetting;
    }

    public ICheckBinding GetShowBinaryCaptionSetting()
    {
        return showBinaryCaptionSetting;
    }

    public ICheckBinding GetExpandCollectionsOnConnectionSetting()
    {
        return expandCollectionsOnConnectionSetting;
    }

    public ITaggable GetCheckUpdatesSetting()
    {
        return checkUpdatesSetting;
    }

    public ITaggable GetUuidEncodingSetting()
    {
        return uuidEncodingSetting;
    }

    public ITaggable GetDateTimeFormatSetting()
    {
        return dateTimeFormatSetting;
    }

    public ITaggable GetFieldsOrderBySetting()
    {
        return fieldsOrderBySetting;
    }

    public ITaggable GetDataFontSetting()
    {
        return dataFontSetting;
    }

    public ITaggable GetDataFontSizeSetting()
    {
        return dataFontSizeSetting;
    }

    public ICheckBinding GetDontLoadDocumentsAutomaticallySetting()
    {
        return dontLoadDocumentsAutomaticallySetting;
    }

    public ICheckBinding GetDontOutputCommandDetailsSetting()
    {
        return dontOutputCommandDetailsSetting;
    }

    public ICheckBinding GetUseF5ToExecuteSetting()
    {
        return useF5ToExecuteSetting;
    }

    public ICheckBinding GetDontOutputWarningsSetting()
    {
        return dontOutputWarningsSetting;
    }

    public INumericBinding GetAutoRefreshIntervalSetting()
    {
        return autoRefreshIntervalSetting;
    }

    public ITaggable GetShellFontNameSetting()
    {
        return shellFontNameSetting;
    }

    public ITaggable GetShellFontSizeSetting()
    {
        return shellFontSizeSetting;
    }

    public IColumnView GetAddJavaScriptLibAction()
    {
        return addJavaScriptLibAction;
    }

    public IColumnView GetRemoveJavaScriptLibAction()
    {
        return removeJavaScriptLibAction;
    }

    public void SetJavaScriptLibraries(IEnumerable<string> jsLibraries)
    {
        // The lock covers the clear and every add, so changes the form makes to the list are not
        // reported as user focus changes. AddJavaScriptLibrary raises the counter again, so it
        // goes 0→1→2→1 per entry and ends at 0.
        updatesLocked++;
        try
        {
            // Clearing first makes the list reflect exactly the given sequence. An empty sequence
            // leaves it empty; a null one throws from foreach after the clear, and the finally
            // still restores the counter.
            tlJavaScriptLibraries.Nodes.Clear();
            foreach (string jsLibrary in jsLibraries)
            {
                AddJavaScriptLibrary(jsLibrary);
            }
        }
        finally
        {
            updatesLocked--;
        }

    }

    public void AddJavaScriptLibrary(string file)
    {
        updatesLocked++;
        try
        {
            // Appends a new node and stores the file name in the list's single column; the lock
            // keeps any focus change during the append from reaching subscribers.
            TreeListNode node = tlJavaScriptLibraries.AppendNode(null, null);
            node.SetValue(tlJavaScriptFileName, file);
        }
        finally
        {
            updatesLocked--;
        }
    }

    public void RemoveJavaScriptLibrary(string file)
    {
        // The lookup happens before the lock because it only reads the list. If the same name
        // appears twice, only the first matching node is removed.
        TreeListNode node = GetJsLibraryNode(file);
        updatesLocked++;
        try
        {
            tlJavaScriptLibraries.Nodes.Remove(node);
        }
        finally
        {
            updatesLocked--;
        }
    }

    public string GetSelectedJavaScriptLibrary()
    {
        // Returns string.Empty rather than null when no node has focus.
        if (tlJavaScriptLibraries.FocusedNode == null)
            return string.Empty;
        
        return (string)tlJavaScriptLibraries.FocusedNode.GetValue(tlJavaScriptFileName);
    }

    private TreeListNode GetJsLibraryNode(string file)
    {
        // Scans nodes in list order and returns the first whose column value equals file. String
        // == is ordinal and case-sensitive, so "a.js" does not match "A.js"; with no match the
        // result is null.
        foreach (TreeListNode node in tlJavaScriptLibraries.Nodes)
        {
            if ((string) node.GetValue(tlJavaScriptFileName) == file)
                return node;
        }
        return null;
    }


    public void SelectJavaScriptLibrary(string file)
    {
        // Changing focus in code would otherwise raise the user-selection notification, so the
        // lock suppresses it here.
        updatesLocked++;
        try
        {
            TreeListNode node = GetJsLibraryNode(file);
            tlJavaScriptLibraries.SetFocusedNode(node);
        }
        finally
        {
            updatesLocked--;
        }
    }

    public void AddFocusedNodeChangedHandler(ChangeHandler handler)
    {
        focusedNodeChanged += handler;
    }

    public void RemoveFocusedNodeChangedHandler(ChangeHandler handler)
    {
        focusedNodeChanged -= handler;
    }

    private void tlJavaScriptLibraries_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        // Any positive count means the change came from one of the form's own list updates, so it
        // is not reported.
        if (updatesLocked > 0)
            return;

        // Copying the delegate to a local first means a handler removed between the null check and
        // the call cannot turn the call into a null invocation.
        ChangeHandler handler = focusedNodeChanged;
        if (handler != null)
            handler();
    }

    // IScheduleView, by the names SettingsFormBinder uses (in the order of the getters above).
    void IScheduleView.Status(SortOrder order)
    {
        // Each SortOrder value opens one options page: SortOrder.Count and SortOrder.Created lead
        // to different OptionsPage values that both open tpMongoUtilities. An unmapped value
        // throws before ShowOptionsPage is reached.
        switch (order)
        {
            case SortOrder.None:
                ShowOptionsPage(OptionsPage.General);
                break;
            case SortOrder.Name:
                ShowOptionsPage(OptionsPage.CollectionEditor);
                break;
            case SortOrder.Size:
                ShowOptionsPage(OptionsPage.Shell);
                break;
            case SortOrder.Count:
                ShowOptionsPage(OptionsPage.MongoUtilities);
                break;
            case SortOrder.Created:
                ShowOptionsPage(OptionsPage.ExternalTools);
                break;
            case SortOrder.Modified:
                ShowOptionsPage(OptionsPage.DataView);
                break;
            case SortOrder.Type:
                ShowOptionsPage(OptionsPage.OperationMonitor);
                break;
            default:
                throw new ArgumentOutOfRangeException("order");
        }
    }

    /// <summary>
    /// These explicit implementations are reachable only through an IScheduleView reference and
    /// forward to the public getters, so both paths return the same binding instance.
    /// </summary>
    INumericBinding IScheduleView.Range() => GetDocumentLimitSetting();
    ITaggable IScheduleView.Slot() => GetDefaultTabSetting();
    ICheckBinding IScheduleView.Index() => GetHideSystemCollectionsSetting();
    ICheckBinding IScheduleView.Cursor2() => GetHideShardsSetting();
    ICheckBinding IScheduleView.Pointer() => GetHideReplicaSetsSetting();
    ITextBinding IScheduleView.Bounds() => GetMongoDumpPathSetting();
    ITextBinding IScheduleView.Span() => GetMongoRestorePathSetting();
    ITextBinding IScheduleView.Extent() => GetMongoTopPathSetting();
    ICheckBinding IScheduleView.Start() => GetShellAbortOnErrorSetting();
    ICheckBinding IScheduleView.Stop() => GetShowArrayCaptionSetting();
    ICheckBinding IScheduleView.Begin() => GetShowDocumentCaptionSetting();
    ICheckBinding IScheduleView.End() => GetShowBinaryCaptionSetting();
    ICheckBinding IScheduleView.Finish() => GetExpandCollectionsOnConnectionSetting();
    ITaggable IScheduleView.Minimum() => GetCheckUpdatesSetting();
    ITaggable IScheduleView.Maximum() => GetUuidEncodingSetting();
    ITaggable IScheduleView.Lowest() => GetDateTimeFormatSetting();
    ITaggable IScheduleView.Highest() => GetFieldsOrderBySetting();
    ITaggable IScheduleView.Floor() => GetDataFontSetting();
    ITaggable IScheduleView.Ceiling() => GetDataFontSizeSetting();
    ICheckBinding IScheduleView.Offset() => GetDontLoadDocumentsAutomaticallySetting();
    ICheckBinding IScheduleView.Shift() => GetDontOutputCommandDetailsSetting();
    ICheckBinding IScheduleView.Step() => GetUseF5ToExecuteSetting();
    ICheckBinding IScheduleView.Stride() => GetDontOutputWarningsSetting();
    /// <summary>
    /// Import, Export and Transfer forward to the list-editing methods, so they inherit their
    /// locking and their first-match removal.
    /// </summary>
    void IScheduleView.Import(IEnumerable<string> items) => SetJavaScriptLibraries(items);
    void IScheduleView.Export(string path) => AddJavaScriptLibrary(path);
    void IScheduleView.Transfer(string target) => RemoveJavaScriptLibrary(target);
    INumericBinding IScheduleView.Zone() => GetAutoRefreshIntervalSetting();
    ITaggable IScheduleView.Sector() => GetShellFontNameSetting();
    ITaggable IScheduleView.Region() => GetShellFontSizeSetting();
    IColumnView IScheduleView.Grade() => GetAddJavaScriptLibAction();
    IColumnView IScheduleView.Rank() => GetRemoveJavaScriptLibAction();
    /// <summary>
    /// The getter and setter overloads of Token read and set the focused library; the setter does
    /// not notify focusedNodeChanged subscribers.
    /// </summary>
    string IScheduleView.Token() => GetSelectedJavaScriptLibrary();
    void IScheduleView.Token(string value) => SelectJavaScriptLibrary(value);
    /// <summary>
    /// Refreshed adds a handler and Refreshed2 removes it; both act on focusedNodeChanged.
    /// </summary>
    void IScheduleView.Refreshed(ChangeHandler handler) => AddFocusedNodeChangedHandler(handler);
    void IScheduleView.Refreshed2(ChangeHandler handler) => RemoveFocusedNodeChangedHandler(handler);

    /// <summary>
    /// Counts nested list updates in progress. Every increment is paired with a decrement in a
    /// finally block, so an exception cannot leave notifications suppressed.
    /// </summary>
    private int updatesLocked;
}
