/// <summary>
/// Starts the server monitor on the store; false when monitoring is refused and nothing starts.
/// </summary>
internal partial interface IFilterNode
{
	bool ContainsFilterItem(IUserStore store);
}
