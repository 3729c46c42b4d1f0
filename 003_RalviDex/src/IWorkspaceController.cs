/// <summary>
/// Opens, saves, reverts and closes a workspace, and swaps, pins, locks, hides or shows individual
/// tree nodes. Pin, lock and show each come paired with an inverse. Raises document opened, saved
/// and closed events.
/// </summary>
public interface IWorkspaceController
{
	void Open();

	void Save();

	void Revert();

	void Swap(ITreeNode formBase, ITreeNode targetForm);

	void Pin(ITreeNode form);

	void Unpin(ITreeNode form);

	void Lock(ITreeNode form);

	void Unlock(ITreeNode form);

	void Hide(ITreeNode form);

	void Show(ITreeNode form);

	void Close();

	void InitMenu(InitWindowsMenu window);

	void AddDocumentOpenedHandler(ItemEventHandler2 handler);

	void RemoveDocumentOpenedHandler(ItemEventHandler2 handler);

	void AddDocumentSavedHandler(ItemActivatedHandler handler);

	void RemoveDocumentSavedHandler(ItemActivatedHandler handler);

	void AddDocumentClosedHandler(ItemsEventHandler handler);

	void RemoveDocumentClosedHandler(ItemsEventHandler handler);
}
