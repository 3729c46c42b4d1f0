/// <summary>
/// Tracks document views. It adds, activates, removes and closes IWidget views, exposes add,
/// remove, edit and close commands, and pairs subscriptions for closing and item events.
/// </summary>
internal interface IPageEvents
{
	void AddDocument(IWidget view);

	void ActivateDocument2(IWidget view);

	void RemoveDocument(IWidget view);

	void CloseDocument(IWidget view);

	IColumnView GetAddCommand();

	IColumnView GetRemoveCommand();

	IColumnView GetEditCommand();

	IColumnView GetCloseCommand();

	void AddDocumentClosingHandler(ConnectionHandler handler);

	void RemoveDocumentClosingHandler(ConnectionHandler handler);

	void AddItemHandler(ItemHandler4 handler);

	void RemoveItemHandler(ItemHandler4 handler);
}
