/// <summary>
/// A collection of WindowInfo items that is also an IColorSource. Items are read as an array and
/// added or removed one at a time. It exposes pinned, preview, backup, template and draft
/// documents, item details, notes and metadata brushes, and an item key. Item added and item
/// removed notifications are each attached and detached in pairs.
/// </summary>
public interface IItemCollection3 : IColorSource
{
    /// <summary>
    /// GetItems returns an array rather than a live list, so callers add and remove items through
    /// AddItem and RemoveItem rather than through the array.
    /// </summary>
    WindowInfo[] GetItems();

    void AddItem(WindowInfo item);

    void RemoveItem(WindowInfo item);

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetPinnedDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetPreviewDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetBackupDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetTemplateDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetDraftDocument();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetItemDetails();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetItemNotes();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetItemMetadata();

    [System.Runtime.CompilerServices.SpecialName]
    string GetItemKey();

    /// <summary>
    /// Added and removed notifications use different handler types, ItemAddedHandler2 and
    /// ItemRemovedHandler, so one handler method cannot be attached to both.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddItemAddedHandler(ItemAddedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveItemAddedHandler(ItemAddedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddItemRemovedHandler(ItemRemovedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveItemRemovedHandler(ItemRemovedHandler handler);
}
