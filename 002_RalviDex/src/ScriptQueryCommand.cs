/// <summary>
/// A page command that creates a new item under a chosen document entry. AddUser stores the entry
/// and signals readiness, and CanRefresh generates a unique name from the entry's bindings.
/// ApplyChanges then builds a ScriptBuilder from that name, creates it through the storage service,
/// selects the resulting node and completes loading. AddUser must run before CanRefresh, because
/// CanRefresh reads the entry.
/// </summary>
sealed class ScriptQueryCommand : StatefulBase, IUserInfo, IPageActions
{
    private string userName;
    private IDocumentEntry entry;
    private readonly IStorageService storageService;
    private readonly IDocumentCollectionEditor collectionEditor;
    private readonly IErrorLogger2 errorLogger;
    public ScriptQueryCommand(IStorageService storage, IDocumentCollectionEditor editor, IErrorLogger2 logger)
    {
        if(storage == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399398124));
        }
        if(editor == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399398113));
        }
        if(logger == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399398110));
        }
        storageService = storage;
        collectionEditor = editor;
        errorLogger = logger;
    }

    /// <summary>
    /// Any failure during creation or selection goes to the error logger instead of propagating,
    /// and CompleteLoad is then skipped.
    /// </summary>
    public override void ApplyChanges()
    {
        try
        {
            ScriptBuilder builder = new ScriptBuilder(GetUserName());
            BindingNode node = storageService.CreateForeignKey(entry, builder);
            collectionEditor.SetDocumentSelected(node, true);
            CompleteLoad();
        }
        catch(System.Exception ex)
        {
            errorLogger.ShowError(ex);
        }
    }

    public void AddUser(IDocumentEntry documentEntry)
    {
        entry = documentEntry;
        NotifyIfReady();
    }

    public bool IsUserActive() => GetUserName() != string.Empty;

    protected override bool CanRefresh()
    {
        // Overwrites any previous name with a fresh unique one on each refresh, and always allows
        // the refresh.
        SetUserName(entry.GetBindings().GenerateUniqueName(StringLookup.GetString(-1399398091), true));
        return true;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetUserName() => userName;

    [System.Runtime.CompilerServices.SpecialName]
    public void SetUserName(string value) => userName = value;

    /// <summary>
    /// Display name and drop text are rebuilt from the current name on every call, so they follow
    /// later SetUserName changes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public string GetUserDisplayName() => new ScriptBuilder(GetUserName()).BuildCreateScript();

    [System.Runtime.CompilerServices.SpecialName]
    public string GetDropScript() => new ScriptBuilder(GetUserName()).BuildDropScript();
}
