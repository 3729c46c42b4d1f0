/// <summary>
/// Writes an IDocumentEntry under a given name.
/// </summary>
internal interface IPageWriter
{
	void Write(IDocumentEntry entry, string name);
}
