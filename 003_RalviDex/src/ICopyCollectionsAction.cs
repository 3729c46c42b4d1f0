internal interface ICopyCollectionsAction
{
	void Execute(IMongoRepository session, string title = "");
}
