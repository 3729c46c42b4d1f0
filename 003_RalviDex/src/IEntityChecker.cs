internal interface IEntityChecker
{
	void Check(IMongoRepository session, string title = "");
}
