/// <summary>
/// Declares a widget that opens and closes, creates and deletes named items, and changes a named
/// item's limit. It exposes related editors, a version and a view writer.
/// </summary>
public interface INamedItemEditor : IWidget
{
	void Open();

	void CreateItem(string name, string value, bool flag);

	void ChangeLimit(string name, int limit);

	void Close();

	void DeleteItem(string name);

	ITextEdit Parent { get; }

	ITextEdit Source { get; }

	ITextEdit Target { get; }

	IEditorBinding Description { get; }

	IEditorBinding Alias { get; }

	int Version { get; set; }

	IDocumentWriter View { get; }
}
