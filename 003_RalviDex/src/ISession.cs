/// <summary>
/// Session contract: connection setup, import, snapshot, begin/commit, and flush, start and stop
/// notifications.
/// </summary>
internal interface ISession {
    void Apply(IConnectionInfo connectionInfo);
    void Import(ActionContext context);
    /// <summary>
    /// The snapshot type matches what IProgressTracker.Restore and ILinkable.RestoreSnapshot
    /// accept.
    /// </summary>
    ItemCollection3 CreateSnapshot();
    /// <summary>
    /// Begin and Commit are separate calls, so work between them can be grouped.
    /// </summary>
    void Begin();
    void Commit();
    IItem Owner();
    string Label();
    WindowState Policy();
    string Key();
    int Priority();
    void AddFlushedHandler(FlushedHandler handler);
    void RemoveFlushedHandler(FlushedHandler handler);
    void AddStartedHandler(StartedHandler handler);
    void RemoveStartedHandler(StartedHandler handler);
    void AddStoppedHandler(StoppedHandler handler);
    void RemoveStoppedHandler(StoppedHandler handler);
}
