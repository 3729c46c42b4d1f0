/// <summary>
/// Four unsigned edges, stored in the order left, top, right, bottom.
/// </summary>
internal struct Quad
{
    public uint Left;
    public uint Top;
    public uint Right;
    public uint Bottom;
}
