/// <summary>
/// Holds left, top, right and bottom edges as unsigned integers, so none can be negative.
/// </summary>
internal struct Rect {
    public uint Left;
    public uint Top;
    public uint Right;
    public uint Bottom;
}
