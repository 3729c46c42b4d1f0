/// <summary>
/// Gives combo, numeric and editor bindings for a node's parent, children, text, icon and root,
/// plus expansion events.
/// </summary>
public interface ITreeNodeAccessor
{
	IComboEdit GetParentNode();

	INumericBinding GetChildNodes();

	IEditorBinding GetNodeText();

	IEditorBinding GetNodeIcon();

	INumericBinding GetNodeChildren();

	IComboEdit GetNodeRoot();

	void AddNodeExpandedHandler(DatabaseListHandler handler);

	void RemoveNodeExpandedHandler(DatabaseListHandler handler);
}
