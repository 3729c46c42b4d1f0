/*
 * Keeps one document window per session in an instance Hashtable. Check re-parents a stored window
 * or builds a new one through the container, records it and shows it. OnWindowClosed is subscribed
 * on each new window and drops that window's entry when it raises its executed event.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

class DocumentWindowCache : IEntityChecker
{
    private readonly IDiContainer _diContainer;
    private readonly IHierarchyNode _windowManager;
    private readonly Hashtable _windowManagerTable;

    public DocumentWindowCache(IDiContainer diContainer, IHierarchyNode windowManagerModel)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        if (windowManagerModel == null)
        {
            throw new ArgumentNullException("windowManagerModel");
        }
        this._diContainer = diContainer;
        this._windowManager = windowManagerModel;
        this._windowManagerTable = new Hashtable();
    }

    public void Check(IMongoRepository session, string title = "")
    {
        // A stored window is only re-parented, and the title argument is ignored on this path.
        if (this._windowManagerTable[session] is IMenuButton windowManagerModel)
        {
            this._windowManager.SetParent(windowManagerModel);
            return;
        }

        IDocumentWindowFactory wrapper = _diContainer.Get<IDocumentWindowFactory>();
        _diContainer.Get<IFunctionStore>().Bind(wrapper.Subject().Menu(), wrapper.Provider().Viewer);
        _windowManagerTable.Add(session, wrapper.Subject());
        // The handler is an instance method of this object, so RemoveExecuted in OnWindowClosed
        // matches it with a newly created delegate for the same target and method.
        wrapper.Subject().AddExecuted(new ModelChangedHandler(OnWindowClosed));
        wrapper.Subject().ConfigureOwner(session, title);
        this._windowManager.SetParent(wrapper.Subject());
    }
    private void OnWindowClosed(IStyledControl window)
    {
        window.RemoveExecuted(new ModelChangedHandler(OnWindowClosed));

        // Reverse lookup by reference: find the key whose value is the window that raised the
        // event.
        IMongoRepository session = _windowManagerTable.Cast<DictionaryEntry>()
            .Where(entry => entry.Value == window)
            .Select(entry => (IMongoRepository)entry.Key)
            .FirstOrDefault();
        _windowManagerTable.Remove(session);
    }
}
