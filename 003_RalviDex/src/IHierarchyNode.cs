/// <summary>
/// A node that attaches, detaches and removes styled controls, and that holds a settable parent and
/// a children array. Register takes a single connection descriptor, while SetRegistrations replaces
/// the whole descriptor array. Open, close and flush calls sit alongside opened and synced handler
/// pairs.
/// </summary>
internal interface IHierarchyNode {
    void Attach(IStyledControl control);
    void Detach(IStyledControl control);
    void Close();
    void Open();
    void Flush();
    void Remove(IStyledControl control);
    void Register(ConnectionDescriptor descriptor);
    ChangeNotifier Descriptor();
    IStyledControl Parent();
    void SetParent(IStyledControl parent);
    IStyledControl[] Children();
    ConnectionDescriptor[] Registrations();
    void SetRegistrations(ConnectionDescriptor[] registrations);
    void AddOpenedHandler(OpenedHandler handler);
    void RemoveOpenedHandler(OpenedHandler handler);
    void AddSyncedHandler(SyncedHandler handler);
    void RemoveSyncedHandler(SyncedHandler handler);
}
