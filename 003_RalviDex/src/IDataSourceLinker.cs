/// <summary>
/// Links, relinks, unlinks or attaches widgets, exposes source and target cells and rows as text
/// edits, and publishes linked and unlinked events.
/// </summary>
public interface IDataSourceLinker
{
	void Link(IWidget control);

	void Relink(IWidget control);

	void Unlink(IWidget control);

	void Attach(IWidget control);

	ITextEdit GetSourceCell();

	ITextEdit GetTargetCell();

	ITextEdit GetSourceRow();

	ITextEdit GetTargetRow();

	void AddLinkedHandler(GDelegate125 handler);

	void RemoveLinkedHandler(GDelegate125 handler);

	void AddUnlinkedHandler(GDelegate126 handler);

	void RemoveUnlinkedHandler(GDelegate126 handler);
}
