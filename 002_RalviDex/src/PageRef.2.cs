/// <summary>
/// Pairs a record with a load number; result-tree nodes carry it as their tag, and nodes from older
/// loads are deleted.
/// </summary>
internal sealed class PageRef
{
	public ItemRecord page;

	public int index;

	public PageRef(ItemRecord page, int index)
	{
		this.page = page;
		this.index = index;
	}
}
