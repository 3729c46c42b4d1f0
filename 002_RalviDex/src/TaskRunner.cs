using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Splits script text into statements on a worker task and hands each statement to the export
/// targets as it is found (the script-file run of the query console).
/// </summary>
internal sealed class TaskRunner : IAsyncExporter
{
	private readonly IFilterSource2 splitter;

	private ResultSetHandler targets;

	public TaskRunner(IFilterSource2 splitter)
	{
		this.splitter = splitter ?? throw new ArgumentNullException(nameof(splitter));
	}

	public void AddExportTarget(ResultSetHandler target)
	{
		targets = (ResultSetHandler)Delegate.Combine(targets, target);
	}

	public void RemoveExportTarget(ResultSetHandler target)
	{
		targets = (ResultSetHandler)Delegate.Remove(targets, target);
	}

	public Task ExportAsync(string text, CancellationToken token)
	{
		return Task.Run(() =>
		{
			splitter.GetFilters(text, state =>
			{
				token.ThrowIfCancellationRequested();
				targets?.Invoke(state);
			});
		}, token);
	}
}
