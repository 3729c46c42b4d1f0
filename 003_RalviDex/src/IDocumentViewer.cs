internal interface IDocumentViewer
{
	void Begin(IMongoRepository session);
}
