using System;

/// <summary>
/// A tool window run by DelegatedWindowPresenter: start, stop and log commands, and the run's
/// output, messages and duration.
/// </summary>
public interface ITimedOperation : IWidget
{
	IColumnView StartButton();

	IColumnView StopButton();

	IColumnView LogButton();

	void BeginRun();

	void AppendOutput(string text);

	void AppendMessage(string text);

	/// <summary>
	/// Takes a TimeSpan, so the unit comes from the caller's TimeSpan, and TimeSpan.Zero is a valid
	/// argument.
	/// </summary>
	void ShowRunDuration(TimeSpan delay);

	void EndRun();
}
