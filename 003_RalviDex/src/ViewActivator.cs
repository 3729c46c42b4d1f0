using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Keeps one open editor window per document reference, so reopening a document brings its window
/// forward.
/// </summary>
class ViewActivator : IScriptItemAction
{
    /// <summary>
    /// Static, so every instance shares the same map of open windows.
    /// </summary>
    private static readonly Hashtable _viewTable = new Hashtable();

    private readonly IDiContainer _diContainer;
    private readonly IPageNavigator _windowManager;

    public ViewActivator(IDiContainer diContainer, IPageNavigator windowManager)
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

    public void Execute(IEntityBinding documentRef)
    {
        IRelationEvents window = (IRelationEvents)_viewTable[documentRef];
        if (window != null)
        {
            this._windowManager.SetCurrentPage(window);
            return;
        }
        // No window exists yet. Create one, watch for its close, bind the document, show it, then
        // record it.
        IEditorPresenter wrapper = this._diContainer.imethod_4<IEditorPresenter>();
        wrapper.imethod_0().add_Clicked(new ClickedHandler2(ViewActivator.OnViewClosed));
        wrapper.imethod_0().AddLink(documentRef);
        this._windowManager.SetCurrentPage(wrapper.imethod_0());
        _viewTable.Add(documentRef, wrapper.imethod_0());
    }

    /// <summary>
    /// Hashtable.Add throws if this document reference is already registered.
    /// </summary>
    internal static void RegisterView(IEntityBinding documentRef, IRelationEvents view)
    {
        _viewTable.Add(documentRef, view);
        view.add_Clicked(new ClickedHandler2(ViewActivator.OnViewClosed));
    }

    /// <summary>
    /// Delegates to the same static method compare equal, so a new delegate removes the earlier
    /// subscription.
    /// </summary>
    private static void OnViewClosed(IColorSource window)
    {
        window.Clicked -= new ClickedHandler2(ViewActivator.OnViewClosed);
        // Reverse lookup by reference identity of the window, because the table is keyed by
        // document.
        IEntityBinding documentRef = _viewTable.Cast<DictionaryEntry>()
            .Where(entry => entry.Value == (object)window)
            .Select(entry => (IEntityBinding)entry.Key)
            .FirstOrDefault();
        _viewTable.Remove(documentRef);
    }
}
