/// <summary>
/// Declares Refresh2, Execute and Refreshed, a CanExecute check, and primary and secondary
/// IToggleControl commands. Its subscription pairs are Refreshing, which takes RefreshingHandler,
/// and Refreshed, which takes PushHandler. IExtendedPipeline builds on it.
/// </summary>
public interface IRequestPipeline
{
	void Refresh2();

	void Execute();

	void Refreshed();

	/// <summary>
	/// CanExecute lets callers test whether Execute is allowed before calling it.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	bool CanExecute();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl PrimaryCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl SecondaryCommand();

	[System.Runtime.CompilerServices.SpecialName]
	void AddRefreshing(RefreshingHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveRefreshing(RefreshingHandler handler);

	/// <summary>
	/// This pair takes PushHandler, the same type that IExtendedPipeline uses for its Pushed pair,
	/// so one handler can serve both.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void AddRefreshed(PushHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveRefreshed(PushHandler handler);
}
