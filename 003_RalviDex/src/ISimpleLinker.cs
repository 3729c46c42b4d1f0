/// <summary>
/// Declares CreateCollection from a CollectionInfo and DropCollection by name string.
/// </summary>
internal interface ISimpleLinker
{
	void CreateCollection(CollectionInfo collection);

	void DropCollection(string name);
}
