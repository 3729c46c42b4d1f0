/*
 * Declares a runnable control on top of IStyledControl, aimed at a server and a database
 * repository. It exposes run state as a bool and a TimeSpan, and start, stop and log buttons as
 * IToggleControl. Callers follow a run through four subscription pairs, one each for start,
 * finish, output and messages.
 */
using System;

/// <summary>
/// Inherits Execute, RaiseCompleted and the Completed, Executed and NameChanged subscriptions from
/// IStyledControl, so implementers must supply both sets of members.
/// </summary>
internal interface IExtendedStyledControl : IStyledControl
{
	/// <summary>
	/// SetProject supplies the server, SetConfiguration the database repository the control runs
	/// against.
	/// </summary>
	void SetProject(IServer server);

	void SetConfiguration(IMongoRepository repository);

	[System.Runtime.CompilerServices.SpecialName]
	bool GetIsRunning();

	/// <summary>
	/// The duration is a TimeSpan, so callers format it themselves for display.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	TimeSpan GetRunDuration();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl GetStartButton();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl GetStopButton();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl GetLogButton();

	/// <summary>
	/// Each Add has a Remove counterpart with the same handler type: PrimaryActionHandler for run
	/// start, then RunFinishedHandler, OutputHandler and MessageHandler3 below.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void AddRunStarted(PrimaryActionHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveRunStarted(PrimaryActionHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddRunFinished(RunFinishedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveRunFinished(RunFinishedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddOutputReceived(OutputHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveOutputReceived(OutputHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddMessageReceived(MessageHandler3 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveMessageReceived(MessageHandler3 handler);
}
