/// <summary>
/// Action run on one index of a collection.
/// </summary>
internal interface IEntityMapper
{
	void MapEntity(IMongoStore store, IOwnedNode index);
}
