/// <summary>
/// Adds a document from CollectionOptions and sets a document name.
/// </summary>
internal interface IDocumentSink
{
	void AddDocument(CollectionOptions options);

	void SetDocumentName(string name);
}
