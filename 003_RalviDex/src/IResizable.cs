/// <summary>
/// Extends IGroupedItems with binding to a ConnectionProfile, a surface document, and add/remove
/// pairs for resizing and moved handlers.
/// </summary>
internal interface IResizable : IGroupedItems
{
	void BindTo(ConnectionProfile profile);

	IDocument Surface();

	void AddResizing(ResizingHandler handler);

	void RemoveResizing(ResizingHandler handler);

	void AddMoved(MovedHandler handler);

	void RemoveMoved(MovedHandler handler);
}
