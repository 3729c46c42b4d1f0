/// <summary>
/// Generates a unique endpoint name from the user store, then finds the matching document through
/// the storage service and marks it selected in the editor. The store arrives through Handle, which
/// calls NotifyIfReady. CanRefresh reads from the store, so it needs Handle to have run first.
/// ApplyChanges reports any failure to the error logger instead of throwing.
/// </summary>
internal sealed class PathRunner : StatefulBase, IEndpointSource, IPageActions
{
    public PathRunner(IStorageService storageService, IDocumentCollectionEditor editor, IErrorLogger2 errorLogger)
    {
        if (storageService == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399397927));
        }

        if (editor == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399397908));
        }

        if (errorLogger == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399397897));
        }

        this.storageService = storageService;
        this.editor = editor;
        this.errorLogger = errorLogger;
    }

    protected override bool CanRefresh()
    {
        // The name is made unique among the store's users and saved before returning true, so
        // ApplyChanges looks up exactly this name.
        endpoint = userStore.GetUsers()
                 .GenerateUniqueName(StringLookup.GetString(-1399397894), false);

        return true;
    }

    public override void ApplyChanges()
    {
        try
        {
            var document = storageService.FindByReference(userStore, new NamedReference(endpoint));

            if (document != null)
            {
                editor.SetDocumentSelected(document, true);
            }

            // CompleteLoad runs whether or not a document was found, but is skipped if the lookup
            // throws.
            CompleteLoad();
        }
        catch (System.Exception ex)
        {
            errorLogger.ShowError(ex);
        }
    }

    public void Handle(IUserStore store)
    {
        userStore = store;
        NotifyIfReady();
    }

    bool IEndpointSource.IsOpen()
    {
        // Open means any value other than the empty string.
        return endpoint != string.Empty;
    }

    string IEndpointSource.GetEndpoint()
    {
        return endpoint;
    }

    void IEndpointSource.SetEndpoint(string value)
    {
        endpoint = value;
    }
    private string endpoint;
    private IUserStore userStore;
    private readonly IStorageService storageService;
    private readonly IDocumentCollectionEditor editor;
    private readonly IErrorLogger2 errorLogger;
}
