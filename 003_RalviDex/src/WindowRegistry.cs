/*
 * Execute looks editors up by IDatabaseSource in the static dictionary. It re-parents a stored
 * editor, or creates one through the container, subscribes OnWindowClosed, displays the source and
 * records the editor. ApplySaved records an editor made elsewhere, and OnWindowClosed drops the
 * entry for the window that raised the event.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One role editor window per role, shared across instances through a static dictionary.
/// </summary>
class TableEditorHelper : IOpenTableAction
{
    private static readonly Dictionary<IDatabaseSource, IRenderContext> _windows = new Dictionary<IDatabaseSource, IRenderContext>();

    private readonly IDiContainer _diContainer;
    private readonly IHierarchyNode _windowManager;

    public TableEditorHelper(IDiContainer diContainer, IHierarchyNode windowManager)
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

    public void Execute(IDatabaseSource criteria)
    {
        IRenderContext windowModel;
        if (_windows.TryGetValue(criteria, out windowModel))
        {
            this._windowManager.SetParent(windowModel);
            return;
        }
        ITableEditorPresenter listScreen = _diContainer.Get<ITableEditorPresenter>();
        listScreen.Subject().AddExecuted(new ModelChangedHandler(TableEditorHelper.OnWindowClosed));
        listScreen.Subject().Display(criteria);
        _windowManager.SetParent(listScreen.Subject());
        // Dictionary.Add throws on a key already present, so the same source must not also go
        // through ApplySaved while its editor is recorded.
        _windows.Add(criteria, listScreen.Subject());
    }

    private static void OnWindowClosed(IStyledControl window)
    {
        window.RemoveExecuted(new ModelChangedHandler(OnWindowClosed));
        foreach (var entry in _windows)
        {
            if (entry.Value != window)
                continue;

            // Breaking right after Remove stops the loop from advancing over a dictionary changed
            // under its enumerator.
            _windows.Remove(entry.Key);
            break;
        }
    }
    internal static void ApplySaved(IDatabaseSource criteria, IRenderContext window)
    {
        _windows.Add(criteria, window);
        window.AddExecuted(new ModelChangedHandler(OnWindowClosed));
    }
}
