/*
 * Ties an application shell to a window controller. The constructor registers two shell handlers
 * and three window handlers. Initialize then pushes the title, menu, settings, version and count
 * into the window and shows it. When the window closes, its settings are written back into the
 * shell's settings. The shell's Closed event removes all five handlers and hides the window, so
 * the presenter receives nothing afterwards.
 */
using System;
using System.Linq;

public class EventPresenter : IPanelProvider
{
    private readonly IAppShell model;
    private readonly IWindowController view;

    public EventPresenter(IAppShell shell, IWindowController windowController)
    {
        if (shell == null)
        {
            throw new ArgumentNullException("model");
        }
        if (windowController == null)
        {
            throw new ArgumentNullException("view");
        }
        model = shell;
        model.AddOpenedHandler(OnShellEvent);
        model.AddResizedHandler(OnShellResized);
        view = windowController;
        view.AddWindowClosedHandler(OnWindowClosed);
        view.AddWindowOpenedHandler(OnWindowOpened);
        view.AddWindowActivatedHandler(OnWindowActivated);
    }

    /// <summary>
    /// Must be called explicitly, because the constructor never shows the view. The seven settings
    /// fields are copied one by one into a new DisplaySettings, so the view works on its own object
    /// rather than on the one the shell returns.
    /// </summary>
    public void Initialize()
    {
        view.SetWindowTitle(model.GetTitle());
        view.InitMenu(model.CreateMenu());
        DisplaySettings settings = new DisplaySettings();
        settings.Left(model.GetAppSettings().Left());
        settings.Top(model.GetAppSettings().Top());
        settings.Height(model.GetAppSettings().Height());
        settings.IsVisible(model.GetAppSettings().IsVisible());
        settings.Caption(model.GetAppSettings().Caption());
        settings.Width(model.GetAppSettings().Width());
        settings.Index(model.GetAppSettings().Index());
        view.SetWindowModel(settings);
        view.SetStatusText(model.GetVersion());
        view.SetWindowState(model.GetCount());
        view.Show();
    }

    public IAppShell GetPanel()
    {
        return model;
    }

    public IWindowController GetPanelContent()
    {
        return view;
    }

    private void OnWindowOpened()
    {
        view.SetActiveItem(model.GetRoot());
        model.Show();
    }

    /// <summary>
    /// Mirror of Initialize: the seven fields are read from the view's settings object and written
    /// back into the shell's settings before the shell is hidden.
    /// </summary>
    private void OnWindowClosed()
    {
        DisplaySettings settings = view.GetWindowModel();
        model.GetAppSettings().Left(settings.Left());
        model.GetAppSettings().Top(settings.Top());
        model.GetAppSettings().Height(settings.Height());
        model.GetAppSettings().IsVisible(settings.IsVisible());
        model.GetAppSettings().Caption(settings.Caption());
        model.GetAppSettings().Width(settings.Width());
        model.GetAppSettings().Index(settings.Index());
        model.Hide();
    }

    private void OnWindowActivated(MenuCommand command)
    {
        model.Attach(command);
    }

    /// <summary>
    /// Opened re-selects the root node and Updated is ignored. Any other value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private void OnShellEvent(UpdateEventType eventType)
    {
        switch (eventType)
        {
            default:
                throw new ArgumentOutOfRangeException("eventType");
            case UpdateEventType.Opened:
                view.SetActiveItem(model.GetRoot());
                return;
            case UpdateEventType.Updated:
                return;
            // This is the only place the handlers registered in the constructor are removed.
            case UpdateEventType.Closed:
                model.RemoveOpenedHandler(OnShellEvent);
                model.RemoveResizedHandler(OnShellResized);
                view.RemoveWindowClosedHandler(OnWindowClosed);
                view.RemoveWindowOpenedHandler(OnWindowOpened);
                view.RemoveWindowActivatedHandler(OnWindowActivated);
                view.Hide();
                return;
        }
    }

    /// <summary>
    /// GetPanel and GetPanelContent return the model and view fields, so this refreshes the status
    /// text and window state with the current version and count.
    /// </summary>
    private void OnShellResized()
    {
        GetPanelContent().SetStatusText(GetPanel().GetVersion());
        GetPanelContent().SetWindowState(GetPanel().GetCount());
    }
}
