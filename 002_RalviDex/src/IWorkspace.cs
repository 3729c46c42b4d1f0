/// <summary>
/// PushState plus accessors for an IServerContract model and an IPageView view.
/// </summary>
internal interface IWorkspace2
{
    void PushState();
    IServerContract Model();
    IPageView View();
}
