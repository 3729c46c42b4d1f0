/// <summary>
/// Receives all of its items at once as an INodeBase array.
/// </summary>
internal interface IPageCollectionBase
{
	void SetItems(INodeBase[] items);
}
