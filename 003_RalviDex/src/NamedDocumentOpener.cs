using System;

class NamedDocumentOpener : ICopyCollectionsAction
{
    private readonly IDiContainer _diContainer;
    private readonly IPageNavigator _windowManager;

    public NamedDocumentOpener(IDiContainer diContainer, IPageNavigator windowManager)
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

    /// <summary>
    /// Each call opens a new page. The title defaults to empty.
    /// </summary>
    public void Execute(IMongoRepository session, string title = "")
    {
        INamedDocumentService wrapper = this._diContainer.imethod_4<INamedDocumentService>();
        wrapper.imethod_0().imethod_14(session, title);
        this._windowManager.SetCurrentPage(wrapper.imethod_0());
    }
}
