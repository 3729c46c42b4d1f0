internal interface IEntityUpdater
{
	void Update(IMongoStore collectionStore);
}
