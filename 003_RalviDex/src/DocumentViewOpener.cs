/*
 * Opens a document view: Execute resolves a fresh document presenter, binds the session and
 * collection store to its subject and hands that subject to the window manager as its parent.
 */
using System;

class DocumentViewOpener : IImportFileAction
{
    private readonly IDiContainer _diContainer;
    private readonly IHierarchyNode _windowManager;

    public DocumentViewOpener(IDiContainer diContainer, IHierarchyNode windowManager)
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
        IDocumentPresenter wrapper = this._diContainer.Get<IDocumentPresenter>();
        wrapper.Subject().Bind(session, collectionStore);
        this._windowManager.SetParent(wrapper.Subject());
    }

    public void UnlinkEntities(IMongoRepository session)
    {
        // Same path as Execute, with null passed to Bind as the collection store.
        this.Execute(session, null);
    }
}
