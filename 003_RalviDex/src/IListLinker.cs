/// <summary>
/// Adds and deletes indexes.
/// </summary>
internal interface IListLinker
{
	void Add(IndexInfo index);

	void Delete(IListNode node);
}
