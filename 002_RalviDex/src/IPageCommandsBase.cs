/// <summary>
/// Extends IPageActions with due and immediate checks, a version string, and update listeners.
/// </summary>
internal interface IPageCommandsBase : IPageActions
{
	void CheckIfDue();

	void CheckNow();

	string GetVersion();

	void AddUpdateListener(BeginHandler handler);

	void RemoveUpdateListener(BeginHandler handler);
}
