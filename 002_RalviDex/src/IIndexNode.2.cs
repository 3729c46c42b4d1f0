/// <summary>
/// Binds the LINQ query page to its database and the collection it starts on; called once, before
/// any query runs.
/// </summary>
internal partial interface IIndexNode
{
	void AddIndexUser(IDocumentEntry entry, string userName);
}
