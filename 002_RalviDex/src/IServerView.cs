/// <summary>
/// Contract with a target setter, command sending, Start and Stop, and a component-handle factory.
/// It also has readers for identity, target name, snapshot, status text, retry count and readiness,
/// plus three handler pairs. Nothing here fixes the order in which Start, Stop and SetTarget must
/// be called.
/// </summary>
internal interface IServerContract
{
    void SetTarget(IPageInfo target);
    void SendCommand(MenuNode command);
    ItemList CreateComponentHandle();
    void Stop();
    void Start();
    INodeBase GetIdentity();
    string GetTargetName();
    WindowState GetSnapshot();
    string GetStatusText();
    int GetRetryCount();
    bool IsReady();
    void AddStateChangedHandler(PageEntryListHandler handler);
    void RemoveStateChangedHandler(PageEntryListHandler handler);
    void AddStatusChangedHandler(RefreshAllHandler handler);
    void RemoveStatusChangedHandler(RefreshAllHandler handler);
    void AddCompletedHandler(CancelCallback handler);
    void RemoveCompletedHandler(CancelCallback handler);
}
