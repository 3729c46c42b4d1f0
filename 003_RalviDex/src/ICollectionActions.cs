internal interface ICollectionActions
{
	void Execute(IDocumentStore view);
}
