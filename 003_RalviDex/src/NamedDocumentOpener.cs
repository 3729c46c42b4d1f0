/*
 * Each Execute resolves a new report view binding, selects the session's item with the given title
 * (empty by default) on its subject, and hands that subject to the window manager as its parent.
 */
using System;

class NamedDocumentOpener : ICopyCollectionsAction
{
    private readonly IDiContainer _diContainer;
    private readonly IHierarchyNode _windowManager;

    public NamedDocumentOpener(IDiContainer diContainer, IHierarchyNode windowManager)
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

    public void Execute(IMongoRepository session, string title = "")
    {
        IReportViewBinding wrapper = this._diContainer.Get<IReportViewBinding>();
        wrapper.Subject().SelectItem(session, title);
        this._windowManager.SetParent(wrapper.Subject());
    }
}
