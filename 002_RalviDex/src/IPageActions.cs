/// <summary>
/// Readiness contract: IsReady and NotifyIfReady, steps to apply changes and complete loading, two
/// stage states, and Add and Remove pairs for ready and completed callbacks.
/// </summary>
internal interface IPageActions
{
	void NotifyIfReady();

	void ApplyChanges();

	void CompleteLoad();

	bool IsReady();

	IEditorState PrimaryStage();

	IEditorState SecondaryStage();

	void AddReadyHandler(ReadyCallback handler);

	void RemoveReadyHandler(ReadyCallback handler);

	void AddCompletedHandler(NotifyHandler2 handler);

	void RemoveCompletedHandler(NotifyHandler2 handler);
}
