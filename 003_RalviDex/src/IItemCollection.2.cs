/// <summary>
/// A styled control whose start page items are read back as an array and added one at a time, with
/// five toggles, theme, style and format values and a name.
/// </summary>
public interface IItemCollection : IStyledControl {
    StartPageItem[] GetItems();
    void AddItem(StartPageItem item);
    IToggleControl Primary();
    IToggleControl Secondary();
    IToggleControl Pending();
    IToggleControl Archive();
    IToggleControl Backup();
    StringValue Theme();
    StringValue Style();
    StringValue Format();
    string Name();
    void AddUpdatedHandler(ContentChangedHandler handler);
    void RemoveUpdatedHandler(ContentChangedHandler handler);
    /// <summary>
    /// Removed events use LayoutChangedHandler, while updates use ContentChangedHandler.
    /// </summary>
    void AddRemovedHandler(LayoutChangedHandler handler);
    void RemoveRemovedHandler(LayoutChangedHandler handler);
}
