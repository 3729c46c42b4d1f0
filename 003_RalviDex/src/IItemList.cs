/// <summary>
/// A list of items that loads from a workspace and fills through Place, Insert or AddRange. Clear
/// empties it. It exposes the items, a current item and per-item locking, with paired added and
/// removed handlers.
/// </summary>
internal interface IItemList {
    void Load(IWorkspaceBase workspace);
    void Place(IItem item, ConnectionEventKind kind);
    void Insert(ActionContext context);
    void Clear();
    void AddRange(IItem[] items);
    System.Collections.Generic.IEnumerable<IItem> Items();
    IItem Current();
    void SetLocked(IItem item, bool locked);
    void AddAddedHandler(AddedHandler handler);
    void RemoveAddedHandler(AddedHandler handler);
    void AddRemovedItemHandler(ExplorerChangedHandler handler);
    void RemoveRemovedItemHandler(ExplorerChangedHandler handler);
}
