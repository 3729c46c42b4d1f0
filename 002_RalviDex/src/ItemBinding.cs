/*
 * Binds a filter node to a priority item. On initialize, the filter count is copied into the
 * item's priority and two handlers are subscribed, and DetachHandlers removes the same two. Loaded
 * performance samples are converted into status samples and added to the item, and error messages
 * are stored as the item's owner.
 */
using System.Collections.Generic;
using System.Linq;

internal sealed class ItemBinding : ViewPresenterBase<IFilterNode, IPriorityItem>, IServerStatusBinding, IPresenterBinding<IFilterNode, IPriorityItem>, IBindingSource<IFilterNode, IPriorityItem>
{
    public ItemBinding(IFilterNode filterNode, IPriorityItem priorityItem, ViewContext context) : base(filterNode, priorityItem, context)
    {
    }

    protected override void OnInitialize()
    {
        this.GetSecond().SetPriority(this.GetFirst().GetFilterCount());
        this.GetFirst().AddTag(this.OnSamplesLoaded);
        this.GetFirst().AddErrorHandler(this.OnError);
    }

    protected override void DetachHandlers()
    {
        this.GetFirst().RemoveTag(this.OnSamplesLoaded);
        this.GetFirst().RemoveErrorHandler(this.OnError);
    }

    private void OnError(string message)
    {
        this.GetSecond().SetOwner(message);
    }

    private void OnSamplesLoaded(IEnumerable<PerformanceSample> samples)
    {
        // Select is deferred, so the conversion runs only when AddItems enumerates the sequence,
        // and again on each further enumeration.
        this.GetSecond().AddItems(samples.Select(sample => this.ToStatusSample(sample)));
    }

    /// <summary>
    /// Each source counter goes to a differently named target field: reads into inserts, writes
    /// into updates, and so on down the list. The pairing is fixed by the order of these lines, not
    /// by matching names, so changes must keep both sides aligned.
    /// </summary>
    private ServerStatusSample ToStatusSample(PerformanceSample sample)
    {
        ServerStatusSample statusSample = new ServerStatusSample(sample.GetTimestamp());
        statusSample.SetInserts(sample.GetReads());
        statusSample.SetUpdates(sample.GetWrites());
        statusSample.SetDeletes(sample.GetSeeks());
        statusSample.SetQueries(sample.GetFlushes());
        statusSample.SetGetMores(sample.GetAllocations());
        statusSample.SetCommands(sample.GetFrees());
        statusSample.SetConnections(sample.GetCommits());
        statusSample.SetFaults(sample.GetRollbacks());
        statusSample.SetFlushes(sample.GetLocks());
        statusSample.SetReads(sample.GetWaits());
        statusSample.SetWrites(sample.GetRetries());
        statusSample.SetPages(sample.GetTimeouts());
        return statusSample;
    }
}
