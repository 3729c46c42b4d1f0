/*
 * Keeps one object editor per entity binding in a static Hashtable shared by all instances.
 * Execute re-parents a stored editor, or creates, subscribes, shows and records a new one.
 * ApplySaved records an editor created elsewhere, and a recorded editor's executed event runs
 * OnViewClosed, which removes its entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

class ObjectEditorHelper : IScriptItemAction
{
    private static readonly Hashtable _viewTable = new Hashtable();

    private readonly IDiContainer _diContainer;
    private readonly IHierarchyNode _windowManager;

    public ObjectEditorHelper(IDiContainer diContainer, IHierarchyNode windowManager)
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
        // The cast yields null when the key is absent, which leads to the creation path.
        IFunctionEditorPresenter window = (IFunctionEditorPresenter)_viewTable[documentRef];
        if (window != null)
        {
            this._windowManager.SetParent(window);
            return;
        }
        IObjectEditorPresenter wrapper = this._diContainer.Get<IObjectEditorPresenter>();
        wrapper.Subject().AddExecuted(new ModelChangedHandler(ObjectEditorHelper.OnViewClosed));
        wrapper.Subject().SetFunction(documentRef);
        this._windowManager.SetParent(wrapper.Subject());
        // Hashtable.Add throws if the binding is already a key, so Execute and ApplySaved must not
        // register the same binding twice.
        _viewTable.Add(documentRef, wrapper.Subject());
    }

    internal static void ApplySaved(IEntityBinding documentRef, IFunctionEditorPresenter view)
    {
        _viewTable.Add(documentRef, view);
        view.AddExecuted(new ModelChangedHandler(ObjectEditorHelper.OnViewClosed));
    }

    private static void OnViewClosed(IStyledControl window)
    {
        window.RemoveExecuted(new ModelChangedHandler(ObjectEditorHelper.OnViewClosed));
        // Reverse lookup by reference finds the key for the closed editor.
        IEntityBinding documentRef = _viewTable.Cast<DictionaryEntry>()
            .Where(entry => entry.Value == window)
            .Select(entry => (IEntityBinding)entry.Key)
            .FirstOrDefault();
        _viewTable.Remove(documentRef);
    }
}
