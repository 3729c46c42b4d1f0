/*
 * Declares a command that runs a string with a cancellation token, reports whether it is running,
 * and raises Completed.
 */
using System.Threading;

public interface IAsyncCommand
{
	void ExecuteAsync(string command, CancellationToken cancellationToken);
	bool IsRunning { get; }

	event CompletedHandler5 Completed;
}
