/// <summary>
/// Pairs a BSON kind, fixed at construction, with a settable index and maps the kind to a display
/// name.
/// </summary>
internal sealed class ItemState2
{
    private BsonKind kind;

    private int index;

    public ItemState2(BsonKind kind)
    {
        SetItem(kind);
    }

    internal BsonKind GetItem()
    {
        return kind;
    }

    private void SetItem(BsonKind value)
    {
        kind = value;
    }

    internal string GetItemName()
    {
        // The name is looked up each time from the kind through BsonTypeMapper.
        return BsonTypeMapper.GetTypeName(GetItem());
    }

    internal int GetIndex()
    {
        return index;
    }

    internal void SetIndex(int value)
    {
        index = value;
    }
}
