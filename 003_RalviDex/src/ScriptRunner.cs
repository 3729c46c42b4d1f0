/*
 * Runs a script's statements on the thread pool, raises Completed once for each line
 * ParseStatements reports and tells whether that work is still running.
 */
using MongoDB.Driver;
using System;
using System.Threading;
using System.Threading.Tasks;

internal class ScriptRunner : IAsyncCommand
{
    private Task task;

    private CancellationToken cancellationToken;

    public event CompletedHandler5 Completed;

    public void ExecuteAsync(string script, CancellationToken token)
    {
        if (script == null) throw new ArgumentNullException("script");

        cancellationToken = token;
        var session = new ScriptSession();
        task = Task.Run(() => session.ParseStatements(script, OnScriptLine), token);
    }

    private void OnScriptLine(string line)
    {
        // Cancellation is checked once per reported line, throwing OperationCanceledException
        // before Completed fires for that line.
        cancellationToken.ThrowIfCancellationRequested();
        Completed?.Invoke(line);
    }

    public bool IsRunning
    {
        get
        {
            // False before the first ExecuteAsync and after the task finishes, faults or is
            // cancelled.
            return task != null && !task.IsCompleted;
        }
    }
}
