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
    /// The move subscription uses the DatabaseListHandler delegate type.
    /// </summary>
    void AddMovedHandler(DatabaseListHandler handler);
    void RemoveMovedHandler(DatabaseListHandler handler);
}
