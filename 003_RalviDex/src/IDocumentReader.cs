internal interface IDocumentReader
{
	void ReadDocument(ConnectionProfile profile);
}
