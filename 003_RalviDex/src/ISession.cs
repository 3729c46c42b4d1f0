/// <summary>
/// A session that applies connection info, imports from a menu node, and has Begin and Commit
/// calls. It reports its owner, label, policy, key and priority, and raises flushed, started and
/// stopped events through paired handler methods.
/// </summary>
internal interface ISession {
    void Apply(IConnectionInfo connectionInfo);
    void Import(MenuNode context);
    ItemList CreateSnapshot();
    void Begin();
    void Commit();
    INodeBase Owner();
    string Label();
    WindowState Policy();
    string Key();
    int Priority();
    void AddFlushedHandler(PageEntryListHandler handler);
    void RemoveFlushedHandler(PageEntryListHandler handler);
    void AddStartedHandler(RefreshAllHandler handler);
    void RemoveStartedHandler(RefreshAllHandler handler);
    void AddStoppedHandler(CancelCallback handler);
    void RemoveStoppedHandler(CancelCallback handler);
}
