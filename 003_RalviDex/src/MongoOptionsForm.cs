using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

public partial class MongoOptionsForm : OptionsForm, IDetailView, INode, IBindableNode
{
    /// <summary>
    /// This constructor binds no settings and leaves every setting field null. Only the factory
    /// constructor wires the controls.
    /// </summary>
    public MongoOptionsForm()
    {
        InitializeComponent();
    }

    public MongoOptionsForm(IControlFactory factory)
        : base(factory)
    {
        InitializeComponent();

        // The designer limits this spin edit to integers from 1 to 100000.
        documentLimitSetting = factory.CreateSpinEdit(edDocumentLimit, null);
        defaultTabSetting = factory.CreateComboEdit(edDefaultTab, null);

        hideSystemCollectionsSetting = factory.CreateCheckEdit(edHideSystemCollections, null);
        hideShardsSetting = factory.CreateCheckEdit(edHideShards, null);
        hideReplicaSetsSetting = factory.CreateCheckEdit(edHideReplicaSets, null);
        // The server order combo has no field or getter. Its binding goes only to
        // SetExtraChoiceBinding.
        SetExtraChoiceBinding(new ComboBoxEditAdapter(edServersOrder, null));

        // Binds the inner editor, not the FolderEditControl itself.
        mongoDumpPathSetting = factory.CreateTextEdit(edPathToMongoDump.GetFolderEditor(), null);
        mongoRestorePathSetting = factory.CreateTextEdit(edPathToMongoRestore.GetFolderEditor(), null);
        mongoTopPathSetting = factory.CreateTextEdit(edPathToTop.GetFolderEditor(), null);

        // This stays bound even though the designer sets the check box to hidden.
        shellAbortOnErrorSetting = factory.CreateCheckEdit(ceShellAbortExecutionOnError, null);

        showArrayCaptionSetting = factory.CreateCheckEdit(edShowArrayCaption, null);
        showDocumentCaptionSetting = factory.CreateCheckEdit(edShowDocumentCaption, null);
        showBinaryCaptionSetting = factory.CreateCheckEdit(edShowBinaryCaption, null);

        expandCollectionsOnConnectionSetting = factory.CreateCheckEdit(edExpandCollectionsOnConnection, null);
        dataFontSetting = factory.CreateComboEdit(edDataFont, null);
        dataFontSizeSetting = factory.CreateComboEdit(edDataFontSize, null);

        // The combo offers a fixed list of day counts: 1, 5, 10, 30 and 90.
        checkUpdatesSetting = factory.CreateComboEdit(edCheckUpdates, null);
        uuidEncodingSetting = factory.CreateComboEdit(edUuidEncoding, null);

        dateTimeFormatSetting = factory.CreateComboEdit(edDateTimeFormat, null);
        fieldsOrderBySetting = factory.CreateComboEdit(edFieldsOrderBy, null);

        dontLoadDocumentsAutomaticallySetting = factory.CreateCheckEdit(edDontLoadDocumnetsAutomatically, null);

        // "Shell"
        useF5ToExecuteSetting = factory.CreateCheckEdit(edUseF5ToExecuteSelected, null);
        dontOutputWarningsSetting = factory.CreateCheckEdit(edDontOutputWarnings, null);
        dontOutputCommandDetailsSetting = factory.CreateCheckEdit(edDontOutputCommandDetails, null);
        addJavaScriptLibAction = factory.CreateSimpleButton(bAddJavaScriptLib);
        removeJavaScriptLibAction = factory.CreateSimpleButton(bRemoveJavaScriptLib);
        shellFontNameSetting = factory.CreateComboEdit(edShellFontName, null);
        shellFontSizeSetting = factory.CreateComboEdit(edShellFontSize, null);

        // Same 1 to 100000 integer range as the document limit. The unit shown beside the field is
        // seconds.
        autoRefreshIntervalSetting = factory.CreateSpinEdit(edAutoRefreshInterval, null);
        
        // Called last, after InitializeComponent has created every tab page.
        PopulatePageTree();
    }


    public void ShowOptionsPage(OptionsPage page)
    {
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

            // Two enum values share the utilities page.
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
                // Any OptionsPage value without its own case lands here and throws.
                throw new ArgumentOutOfRangeException("page");
        }
    }
    /// <summary>
    /// Returns the help topic for the selected page. Pages not listed, such as
    /// tpOperationMonitor, fall back to 570.
    /// </summary>
    protected override int GetHelpTopicId()
    {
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


    private readonly INumericBinding documentLimitSetting;
    private readonly IComboEdit defaultTabSetting;
    private readonly ICheckBinding hideSystemCollectionsSetting;
    private readonly ICheckBinding hideShardsSetting;
    private readonly ICheckBinding hideReplicaSetsSetting;
    private readonly IEditorBinding mongoDumpPathSetting;
    private readonly IEditorBinding mongoRestorePathSetting;
    private readonly IEditorBinding mongoTopPathSetting;
    private readonly ICheckBinding shellAbortOnErrorSetting;
    private readonly ICheckBinding showArrayCaptionSetting;
    private readonly ICheckBinding showDocumentCaptionSetting;
    private readonly ICheckBinding showBinaryCaptionSetting;
    private readonly ICheckBinding expandCollectionsOnConnectionSetting;
    private readonly IComboEdit checkUpdatesSetting;
    private readonly IComboEdit uuidEncodingSetting;
    private readonly IComboEdit dateTimeFormatSetting;
    private readonly IComboEdit fieldsOrderBySetting;
    private readonly IComboEdit dataFontSetting;
    private readonly IComboEdit dataFontSizeSetting;
    private readonly ICheckBinding dontLoadDocumentsAutomaticallySetting;
    private readonly ICheckBinding dontOutputCommandDetailsSetting;
    private readonly ICheckBinding useF5ToExecuteSetting;
    private readonly ICheckBinding dontOutputWarningsSetting;
    private readonly INumericBinding autoRefreshIntervalSetting;
    private readonly IComboEdit shellFontNameSetting;
    private readonly IComboEdit shellFontSizeSetting;
    private readonly ITextEdit addJavaScriptLibAction;
    private readonly ITextEdit removeJavaScriptLibAction;

    /// <summary>
    /// Listeners are reached only through AddFocusedNodeChangedHandler and
    /// RemoveFocusedNodeChangedHandler.
    /// </summary>
    private event ChangeHandler focusedNodeChanged;

    public INumericBinding GetDocumentLimitSetting()
    {
        return documentLimitSetting;
    }

    public IComboEdit GetDefaultTabSetting()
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

    public IEditorBinding GetMongoDumpPathSetting()
    {
        return mongoDumpPathSetting;
    }

    public IEditorBinding GetMongoRestorePathSetting()
    {
        return mongoRestorePathSetting;
    }

    public IEditorBinding GetMongoTopPathSetting()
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

    public IComboEdit GetCheckUpdatesSetting()
    {
        return checkUpdatesSetting;
    }

    public IComboEdit GetUuidEncodingSetting()
    {
        return uuidEncodingSetting;
    }

    public IComboEdit GetDateTimeFormatSetting()
    {
        return dateTimeFormatSetting;
    }

    public IComboEdit GetFieldsOrderBySetting()
    {
        return fieldsOrderBySetting;
    }

    public IComboEdit GetDataFontSetting()
    {
        return dataFontSetting;
    }

    public IComboEdit GetDataFontSizeSetting()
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

    public IComboEdit GetShellFontNameSetting()
    {
        return shellFontNameSetting;
    }

    public IComboEdit GetShellFontSizeSetting()
    {
        return shellFontSizeSetting;
    }

    public ITextEdit GetAddJavaScriptLibAction()
    {
        return addJavaScriptLibAction;
    }

    public ITextEdit GetRemoveJavaScriptLibAction()
    {
        return removeJavaScriptLibAction;
    }

    public void SetJavaScriptLibraries(IEnumerable<string> jsLibraries)
    {
        // A counter rather than a flag, because AddJavaScriptLibrary raises it again while this
        // method holds it. Listeners stay silent until both levels are released.
        updatesLocked++;
        try
        {
            // Replaces the whole list. An empty sequence leaves the list empty.
            tlJavaScriptLibraries.Nodes.Clear();
            foreach (string jsLibrary in jsLibraries)
            {
                AddJavaScriptLibrary(jsLibrary);
            }
        }
        finally
        {
            // Released in finally, so an exception thrown by the enumerator or the tree cannot
            // leave notifications muted for good.
            updatesLocked--;
        }

    }

    public void AddJavaScriptLibrary(string file)
    {
        updatesLocked++;
        try
        {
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
        // The lookup runs before the update lock is taken. With duplicate names, only the first
        // matching node is removed.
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
        // Returns an empty string rather than null when nothing is focused.
        if (tlJavaScriptLibraries.FocusedNode == null)
            return string.Empty;
        
        return (string)tlJavaScriptLibraries.FocusedNode.GetValue(tlJavaScriptFileName);
    }

    /// <summary>
    /// Compares with ordinal, case-sensitive string equality and returns the first match. Returns
    /// null when no node holds the name.
    /// </summary>
    private TreeListNode GetJsLibraryNode(string file)
    {
        foreach (TreeListNode node in tlJavaScriptLibraries.Nodes)
        {
            if ((string) node.GetValue(tlJavaScriptFileName) == file)
                return node;
        }
        return null;
    }


    /// <summary>
    /// The focus move made here never raises focusedNodeChanged, because the update lock is held
    /// around it.
    /// </summary>
    public void SelectJavaScriptLibrary(string file)
    {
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
        // Suppresses focus changes that the list methods make themselves. Only focus moves made
        // while no update is in progress reach focusedNodeChanged.
        if (updatesLocked > 0)
            return;

        // The delegate is read once into a local, so a handler removed after the null check cannot
        // make the call fail.
        ChangeHandler handler = focusedNodeChanged;
        if (handler != null)
            handler();
    }

    /// <summary>
    /// Greater than zero while SetJavaScriptLibraries, AddJavaScriptLibrary,
    /// RemoveJavaScriptLibrary or SelectJavaScriptLibrary is changing the list.
    /// </summary>
    private int updatesLocked;
}
