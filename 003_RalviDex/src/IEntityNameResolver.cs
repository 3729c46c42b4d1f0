internal interface IEntityNameResolver
{
	void ResolveName(IMongoRepository session, string text = "");
}
