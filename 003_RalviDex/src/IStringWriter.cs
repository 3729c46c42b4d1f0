/// <summary>
/// Declares CreateIndex2 by collection name and IndexModel, and DropIndex, which takes an
/// IMongoStore and an index name.
/// </summary>
internal interface IStringWriter
{
	void CreateIndex2(string collectionName, IndexModel index);

	void DropIndex(IMongoStore store, string indexName);
}
