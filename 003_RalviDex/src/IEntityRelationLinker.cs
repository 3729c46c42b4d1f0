/// <summary>
/// Opens a document view for a database session, optionally on one collection.
/// </summary>
internal interface IEntityRelationLinker
{
	void LinkEntities(IMongoRepository session, IMongoStore collectionStore);

	void UnlinkEntities(IMongoRepository session);
}
