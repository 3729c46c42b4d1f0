internal interface IEntityMapper
{
	void MapEntity(IMongoStore store, IRecordEntry index);
}
