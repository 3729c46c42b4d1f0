using System;

/// <summary>
/// Opens a document view for a session, creating a fresh one each time with no reuse of earlier
/// views.
/// </summary>
class DocumentViewOpener : IImportFileAction
{
    private readonly IDiContainer _diContainer;
    private readonly IPageNavigator _windowManager;

    public DocumentViewOpener(IDiContainer diContainer, IPageNavigator windowManager)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        if (windowManager == null)
        {
            throw new ArgumentNullException("windowManager");
        }
        this._diContainer = diContainer;
        this._windowManager = windowManager;
    }

    public void Execute(IMongoRepository session, IMongoStore collectionStore)
    {
        IDocumentViewService wrapper = this._diContainer.imethod_4<IDocumentViewService>();
        wrapper.imethod_0().imethod_14(session, collectionStore);
        this._windowManager.SetCurrentPage(wrapper.imethod_0());
    }

    /// <summary>
    /// Opens the same view with no collection store.
    /// </summary>
    public void UnlinkEntities(IMongoRepository session)
    {
        this.Execute(session, null);
    }
}
