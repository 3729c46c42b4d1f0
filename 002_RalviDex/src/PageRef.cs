/// <summary>
/// Pairs an item record with an integer index; both fields stay mutable after construction.
/// </summary>
internal sealed class PageRef
{
    internal ItemRecord page;
    internal int index;

    internal PageRef(ItemRecord page, int index)
    {
        this.page = page;
        this.index = index;
    }
}
