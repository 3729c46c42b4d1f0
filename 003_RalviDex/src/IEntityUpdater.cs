/// <summary>
/// Action run on one collection.
/// </summary>
internal interface IEntityUpdater
{
	void Update(IMongoStore collectionStore);
}
