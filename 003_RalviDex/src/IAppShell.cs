/// <summary>
/// Contract for an application shell. It binds to a status source, accepts menu commands, creates a
/// menu and can be shown or hidden. It also exposes a root tree node, a title, window placement
/// settings, a version string and a count. Opened, closed and resized notifications each use their
/// own handler type, and each is added and removed through a matching Add/Remove pair.
/// </summary>
public interface IAppShell
{
    void Bind(IStatusInfo status);

    void Attach(MenuCommand command);

    InitWindowsMenu CreateMenu();

    void Show();

    void Hide();

    [System.Runtime.CompilerServices.SpecialName]
    ITreeNode GetRoot();

    [System.Runtime.CompilerServices.SpecialName]
    string GetTitle();

    [System.Runtime.CompilerServices.SpecialName]
    WindowPlacement GetAppSettings();

    [System.Runtime.CompilerServices.SpecialName]
    string GetVersion();

    [System.Runtime.CompilerServices.SpecialName]
    int GetCount();

    [System.Runtime.CompilerServices.SpecialName]
    void AddOpenedHandler(OpenedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveOpenedHandler(OpenedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddClosedHandler(ClosedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClosedHandler(ClosedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddResizedHandler(ResizedHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveResizedHandler(ResizedHandler3 handler);
}
