/// <summary>
/// Movable element with captions, bounds, end nodes and a move notification.
/// </summary>
internal interface IMovable {
    ITaggable Caption();
    INumericBinding Bounds();
    ITextBinding StartNode();
    ITextBinding EndNode();
    INumericBinding Extent();
    ITaggable Label();
    /// <summary>
    /// The move subscription uses the DatabaseListRetriever delegate type.
    /// </summary>
    void AddMovedHandler(DatabaseListRetriever handler);
    void RemoveMovedHandler(DatabaseListRetriever handler);
}
