/// <summary>
/// Declares a source that is bound to an IMongoStore through SetTable and can be stopped with
/// Cancel. It exposes BooleanValue-typed Loading and CancelEnabled, a ChangeNotifier, an
/// IDocumentBatch and a plain IsRunning flag. Callers subscribe through paired Starting and
/// Completed methods, which take StartingHandler and StatusHandler respectively.
/// </summary>
internal interface IChangeSource
{
	void SetTable(IMongoStore store);

	void Cancel();

	[System.Runtime.CompilerServices.SpecialName]
	BooleanValue Loading();

	[System.Runtime.CompilerServices.SpecialName]
	BooleanValue CancelEnabled();

	[System.Runtime.CompilerServices.SpecialName]
	ChangeNotifier RefreshControl();

	[System.Runtime.CompilerServices.SpecialName]
	IDocumentBatch DataViewerModel();

	[System.Runtime.CompilerServices.SpecialName]
	bool IsRunning();

	/// <summary>
	/// Each Add method has a Remove counterpart that takes the same handler type, so a handler
	/// should be removed through the pair it was added with.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void AddStarting(StartingHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveStarting(StartingHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddCompleted(StatusHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveCompleted(StatusHandler handler);
}
