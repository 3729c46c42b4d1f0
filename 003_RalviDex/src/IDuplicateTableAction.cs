internal interface IDuplicateTableAction
{
	void Execute(IMongoStore collectionStore);
}
