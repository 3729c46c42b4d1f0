internal interface IFileManagerAction
{
	void Edit(IMongoRepository session, string text = "");
}
