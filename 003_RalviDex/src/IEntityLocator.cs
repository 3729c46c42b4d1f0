internal interface IEntityLocator
{
	void LocateEntity(IMongoRepository session);
}
