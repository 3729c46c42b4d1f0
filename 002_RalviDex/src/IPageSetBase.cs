/// <summary>
/// Covariant collection base whose GetItems returns its items as a typed array.
/// </summary>
internal interface IPageSetBase<out TItem> : IPageCollectionBase where TItem : class, INodeBase
{
	TItem[] GetItems();
}
