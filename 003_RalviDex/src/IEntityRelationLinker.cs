internal interface IEntityRelationLinker
{
	void LinkEntities(IMongoRepository session, IMongoStore collectionStore);
}
