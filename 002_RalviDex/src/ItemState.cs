internal sealed class ItemState
{
    private BsonKind kind;

    private int index;

    public ItemState(BsonKind kind)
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
