internal interface IEntityNamer
{
	void AssignName(IMongoStore collectionStore, string name);
}
