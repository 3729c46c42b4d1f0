/// <summary>
/// Declares ListShards returning a concrete List of IndexInfo, so callers can count and index the
/// result directly.
/// </summary>
internal interface IListProvider
{
	System.Collections.Generic.List<IndexInfo> ListShards();
}
