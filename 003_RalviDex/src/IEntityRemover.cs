/// <summary>
/// Action run on one collection.
/// </summary>
internal interface IEntityRemover
{
	void Remove(IMongoStore collectionStore);
}
