/*
 * Runs a caller-supplied work delegate as a separate Task and relays its life cycle back to the
 * thread that started it. Subscribe captures the current SynchronizationContext, resets the
 * per-run flags and schedules OnTaskCompleted on that context. Messages the work writes through
 * IWriterHandle.Write are marshalled to that same context. Flush either asks a running job to stop
 * or asks the host to close, and the work sees a stop request through IWriterHandle.IsOpen. When
 * the task ends, OnTaskCompleted raises the failure and finish callbacks and, under the rules
 * traced there, the close request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

internal class BackgroundJob : IWriterHandle, IWindowHost
{
    private SimpleCallback started;

    private SimpleCallback cancelling;

    private SimpleCallback finished;

    private JobMessageCallback messageReported;

    private JobErrorCallback failed;

    private SimpleCallback closeRequested;

    /// <summary>
    /// Set only by OnTaskCompleted; Flush uses it to tell a running job from a finished one.
    /// </summary>
    private bool isCompleted;

    /// <summary>
    /// Exception thrown by the work, written on the task's thread and read by OnTaskCompleted after
    /// the task has ended.
    /// </summary>
    private Exception error;

    /// <summary>
    /// Stop request set by Flush and handed to the work through IWriterHandle.IsOpen.
    /// </summary>
    private bool cancelRequested;

    private bool enabled;

    private bool visible;

    /// <summary>
    /// Snapshot of cancelRequested taken when the task completes; IsReadOnly reports it.
    /// </summary>
    private bool cancelled;

    /// <summary>
    /// Context captured by Subscribe; Write compares the calling thread's context against it to
    /// decide whether to marshal.
    /// </summary>
    private SynchronizationContext syncContext;

    /// <summary>
    /// Becomes true once an error message has reached the handlers, and then blocks the automatic
    /// close on completion.
    /// </summary>
    private bool hadErrorMessage;

    /// <summary>
    /// Must be called on a thread that has a SynchronizationContext, because
    /// TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException when there
    /// is none. The flags are reset first so the same object can run another job.
    /// </summary>
    public void Subscribe(JobWork work)
    {
        syncContext = SynchronizationContext.Current;
        cancelled = false;
        cancelRequested = false;
        isCompleted = false;
        error = null;
        hadErrorMessage = false;
        // Exceptions from the work are caught and stored instead of faulting the task, so the
        // continuation reads the failure from error rather than from the task.
        Task task = new Task(delegate
        {
            try
            {
                work(this);
            }
            catch (Exception ex)
            {
                error = ex;
            }
        });
        TaskScheduler taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
        // The continuation is attached before Start, so OnTaskCompleted runs on the captured
        // context once the work ends.
        task.ContinueWith(OnTaskCompleted, taskScheduler);
        task.Start();

        // started fires on the calling thread after Start, so the work may already be running when
        // these handlers execute.
        if (started != null)
        {
            started();
        }
    }

    /// <summary>
    /// There are two outcomes. A disabled job that is still running gets a stop request and the
    /// cancelling callback, and it is not closed. In every other case closeRequested fires, and
    /// cancelRequested records whether the job was still running at that moment (true) or had
    /// already finished (false).
    /// </summary>
    public void Flush()
    {
        if (!enabled && !isCompleted)
        {
            cancelRequested = true;

            cancelling();

            return;
        }
        cancelRequested = !isCompleted;

        closeRequested();
    }

    /// <summary>
    /// With no messageReported handler the message is dropped and hadErrorMessage stays false. A
    /// call from another thread is marshalled with Send, which blocks the work until the handlers
    /// on the captured context return.
    /// </summary>
    void IWriterHandle.Write(string message, bool isError)
    {
        if (messageReported == null) return;
        if (syncContext != SynchronizationContext.Current)
        {
            syncContext.Send(delegate
            {
                ReportCore(message, isError);
            }, null);
            return;
        }
        ReportCore(message, isError);
    }

    /// <summary>
    /// Records an error message before notifying handlers, so OnTaskCompleted keeps the host open
    /// after any error message.
    /// </summary>
    private void ReportCore(string message, bool isError)
    {
        if (isError)
        {
            hadErrorMessage = true;
        }
        messageReported(message, isError);
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public bool IsVisible()
    {
        return visible;
    }

    public void SetVisible(bool value)
    {
        visible = value;
    }

    /// <summary>
    /// Returns cancelled, which stays false until a run completes after a stop request.
    /// </summary>
    public bool IsReadOnly()
    {
        return cancelled;
    }

    /// <summary>
    /// Gives the work, which receives this object as its argument, the stop request set by Flush.
    /// </summary>
    bool IWriterHandle.IsOpen()
    {
        return cancelRequested;
    }

    /// <summary>
    /// Adds to started with a lock-free compare-and-swap loop. If another thread replaced the
    /// delegate between the read and the exchange, the loop retries with the newer value so no
    /// registration is lost. Every other Add and Remove method here uses the same loop on its own
    /// field.
    /// </summary>
    public void AddOpened(SimpleCallback handler)
    {
        SimpleCallback current = started;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback combined = (SimpleCallback)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref started, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Delegate.Remove leaves the list unchanged when the handler is absent, and yields null when
    /// the last handler is removed.
    /// </summary>
    public void RemoveOpened(SimpleCallback handler)
    {
        SimpleCallback current = started;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback remaining = (SimpleCallback)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref started, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Handlers go into cancelling, which Flush raises for a disabled job that is still running.
    /// </summary>
    public void AddClosing(SimpleCallback handler)
    {
        SimpleCallback current = cancelling;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback combined = (SimpleCallback)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cancelling, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveClosing(SimpleCallback handler)
    {
        SimpleCallback current = cancelling;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback remaining = (SimpleCallback)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cancelling, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Handlers go into finished, which OnTaskCompleted raises on every completion, after any
    /// failure callback.
    /// </summary>
    public void AddResized(SimpleCallback handler)
    {
        SimpleCallback current = finished;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback combined = (SimpleCallback)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref finished, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveResized(SimpleCallback handler)
    {
        SimpleCallback current = finished;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback remaining = (SimpleCallback)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref finished, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Handlers go into messageReported; while it is empty, Write drops messages.
    /// </summary>
    public void AddMoved(JobMessageCallback handler)
    {
        JobMessageCallback current = messageReported;
        JobMessageCallback previous;
        do
        {
            previous = current;
            JobMessageCallback combined = (JobMessageCallback)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref messageReported, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveMoved(JobMessageCallback handler)
    {
        JobMessageCallback current = messageReported;
        JobMessageCallback previous;
        do
        {
            previous = current;
            JobMessageCallback remaining = (JobMessageCallback)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref messageReported, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Handlers go into failed, which receives the exception the work threw.
    /// </summary>
    public void AddDropped(JobErrorCallback handler)
    {
        JobErrorCallback current = failed;
        JobErrorCallback previous;
        do
        {
            previous = current;
            JobErrorCallback combined = (JobErrorCallback)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref failed, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveDropped(JobErrorCallback handler)
    {
        JobErrorCallback current = failed;
        JobErrorCallback previous;
        do
        {
            previous = current;
            JobErrorCallback remaining = (JobErrorCallback)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref failed, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Handlers go into closeRequested, which is raised by Flush and by the automatic close on
    /// completion.
    /// </summary>
    public void AddActivated(SimpleCallback handler)
    {
        SimpleCallback current = closeRequested;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback combined = (SimpleCallback)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref closeRequested, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveActivated(SimpleCallback handler)
    {
        SimpleCallback current = closeRequested;
        SimpleCallback previous;
        do
        {
            previous = current;
            SimpleCallback remaining = (SimpleCallback)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref closeRequested, remaining, previous);
        }
        while (current != previous);
    }

    private void OnTaskCompleted(Task task)
    {
        // isCompleted is set first so that a Flush from a handler below takes the close path.
        // cancelled then freezes the stop request as it stood when the work ended.
        isCompleted = true;
        cancelled = cancelRequested;
        if (error != null)
        {
            failed?.Invoke(error);
        }

        finished?.Invoke();

        // Closes when the job was cancelled, or after a clean visible run. For example, a visible
        // run with no exception and only messages with isError false closes at once. A single
        // error message or an exception leaves the host open, and a hidden job is closed only if
        // it was cancelled.
        if (cancelled || (error == null && visible && !hadErrorMessage))
        {
            closeRequested?.Invoke();
        }
    }
}
