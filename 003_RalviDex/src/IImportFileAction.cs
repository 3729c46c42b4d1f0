internal interface IImportFileAction
{
	void Execute(IMongoRepository session, IMongoStore collectionStore);
}
