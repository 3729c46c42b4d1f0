/// <summary>
/// Subscribes to either an IUserStore or an IDocumentEntry.
/// </summary>
internal interface IValueAssigner
{
	void Subscribe(IUserStore store);

	void Subscribe(IDocumentEntry entry);
}
