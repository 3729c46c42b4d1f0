using System;
using System.Collections.Generic;

/// <summary>
/// One list window per criteria, shared across instances through a static dictionary.
/// </summary>
class WindowRegistry : IEntityVisitor
{
    /// <summary>
    /// Lookup uses the Equals and GetHashCode of IEntityCriteria, so equal criteria reuse one
    /// window.
    /// </summary>
    private static readonly Dictionary<IEntityCriteria, IColorSource> _windows = new Dictionary<IEntityCriteria, IColorSource>();

    private readonly IDiContainer _diContainer;
    private readonly IPageNavigator _windowManager;

    public WindowRegistry(IDiContainer diContainer, IPageNavigator windowManager)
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

    public void Visit(IEntityCriteria criteria)
    {
        IColorSource windowModel;
        if (_windows.TryGetValue(criteria, out windowModel))
        {
            this._windowManager.SetCurrentPage(windowModel);
            return;
        }
        IListScreen listScreen = _diContainer.imethod_4<IListScreen>();
        listScreen.imethod_0().add_Clicked(new ClickedHandler2(WindowRegistry.OnWindowClosed));
        listScreen.imethod_0().AssignFilter(criteria);
        _windowManager.SetCurrentPage(listScreen.imethod_0());
        _windows.Add(criteria, (IColorSource)listScreen.imethod_0());
    }

    private static void OnWindowClosed(IColorSource window)
    {
        window.Clicked -= new ClickedHandler2(OnWindowClosed);
        foreach (var entry in _windows)
        {
            if (entry.Value != window)
                continue;

            // Removing during foreach invalidates the enumerator. The break stops the loop before
            // it moves on.
            _windows.Remove(entry.Key);
            break;
        }
    }
    /// <summary>
    /// Dictionary.Add throws if these criteria already have a window.
    /// </summary>
    internal static void RegisterWindow(IEntityCriteria criteria, IRoleEditor2 window)
    {
        _windows.Add(criteria, (IColorSource)window);
        window.Clicked += new ClickedHandler2(OnWindowClosed);
    }
}
