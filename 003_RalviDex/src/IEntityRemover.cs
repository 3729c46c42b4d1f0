internal interface IEntityRemover
{
	void Remove(IMongoStore collectionStore);
}
