/// <summary>
/// Pairs a FieldItem with an integer Index; both fields remain writable after construction.
/// </summary>
internal class IndexedItem
{
    internal FieldItem Item;
    internal int Index;

    internal IndexedItem(FieldItem item, int index)
    {
        this.Item = item;
        this.Index = index;
    }
}
