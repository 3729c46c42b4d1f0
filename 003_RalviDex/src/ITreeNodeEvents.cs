/// <summary>
/// Gives combo, check, editor and numeric bindings for a node's owner, left and right sides, label,
/// tag, data and state, and raises selected and collapsed events.
/// </summary>
public interface ITreeNodeEvents
{
	IComboEdit GetNodeOwner();

	ICheckBinding GetNodeLeft();

	ICheckBinding GetNodeRight();

	IEditorBinding GetNodeLabel();

	IEditorBinding GetNodeTag();

	INumericBinding GetNodeData();

	IComboEdit GetNodeState();

	void AddNodeSelectedHandler(RetrieveServersHandler handler);

	void RemoveNodeSelectedHandler(RetrieveServersHandler handler);

	void AddNodeCollapsedHandler(PrimaryItemsRequestHandler handler);

	void RemoveNodeCollapsedHandler(PrimaryItemsRequestHandler handler);
}
