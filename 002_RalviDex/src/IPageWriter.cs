/// <summary>
/// Subscribes the entry under the given name.
/// </summary>
internal interface IPageWriter
{
	void Subscribe(IDocumentEntry entry, string name);
}
