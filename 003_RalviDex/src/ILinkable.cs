/// <summary>
/// Links, unlinks, locks, hides, shows and selects items, and can refresh, rebuild, flush or
/// restore from an ItemCollection3 snapshot.
/// </summary>
internal interface ILinkable {
    void Refresh();
    void Rebuild();
    void Flush();
    void Link(IItem source, IItem target);
    void Unlink(IItem item);
    void Lock(IItem item);
    void Unlock(IItem item);
    void HideItem(IItem item);
    void ShowItem(IItem item);
    void SelectItem(IItem item);
    void DeselectAll();
    void RestoreSnapshot(ItemCollection3 snapshot);
    void AddOpeningHandler(OpeningHandler handler);
    void RemoveOpeningHandler(OpeningHandler handler);
    /// <summary>
    /// Closing handlers use ExplorerChangedHandler, while closed handlers use ItemsSelectedHandler,
    /// so the two events take different delegate types.
    /// </summary>
    void AddClosingHandler(ExplorerChangedHandler handler);
    void RemoveClosingHandler(ExplorerChangedHandler handler);
    void AddClosedHandler(ItemsSelectedHandler handler);
    void RemoveClosedHandler(ItemsSelectedHandler handler);
}
