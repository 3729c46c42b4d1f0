/// <summary>
/// Takes a SnapshotRecord, the same signature that IUserStore declares.
/// </summary>
internal interface IRenderable {
    void ApplySnapshot(SnapshotRecord record);
}
