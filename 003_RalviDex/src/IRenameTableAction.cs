internal interface IRenameTableAction
{
	void Execute(IMongoStore collectionStore);
}
