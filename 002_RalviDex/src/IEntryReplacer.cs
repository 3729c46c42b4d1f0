/// <summary>
/// Inserts a document from CollectionOptions3 and drops a named one if present.
/// </summary>
internal interface IEntryReplacer
{
	void InsertDocument(CollectionOptions3 options);

	void DropIfExists(string name);
}
