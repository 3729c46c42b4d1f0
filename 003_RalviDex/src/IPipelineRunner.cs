/*
 * Collects IMongoStore collections through Add and runs them with Run. It exposes two settings
 * objects, the stage state, a result set and whether it is running.
 */
using System.Runtime.CompilerServices;

internal interface IPipelineRunner
{
	void Add(IMongoStore collection);

	void Run();

	[SpecialName]
	BoolSetting GetSettings();

	[SpecialName]
	BoolSetting GetOptions();

	[SpecialName]
	ObservableState GetStage();

	[SpecialName]
	IResultSet GetResultHandler();

	[SpecialName]
	bool IsRunning();

	/// <summary>
	/// Run and stage subscriptions are add/remove pairs that use StartingHandler and StatusHandler.
	/// </summary>
	[SpecialName]
	void AddRunHandler(StartingHandler handler);

	[SpecialName]
	void RemoveRunHandler(StartingHandler handler);

	[SpecialName]
	void AddStageHandler(StatusHandler handler);

	[SpecialName]
	void RemoveStageHandler(StatusHandler handler);
}
