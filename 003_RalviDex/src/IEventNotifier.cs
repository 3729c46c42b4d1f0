/// <summary>
/// Declares LoadAll plus a subscribe and unsubscribe pair for LoadProgressHandler2; IPaintSource
/// creates these through CreateQuery and passes them to QueryChildren.
/// </summary>
public interface IEventNotifier
{
	void LoadAll();

	[System.Runtime.CompilerServices.SpecialName]
	void AddProgressHandler(LoadProgressHandler2 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveProgressHandler(LoadProgressHandler2 handler);
}
