internal interface IDocumentReader
{
	void ReadDocument(ServerProperties profile);
}
