using System.Collections.Generic;
using System.Linq;

internal sealed class ItemBinding : ViewPresenterBase<IFilterNode, IPriorityItem>, IServerStatusBinding, IPresenterBinding<IFilterNode, IPriorityItem>, IBindingSource<IFilterNode, IPriorityItem>
{
    public ItemBinding(IFilterNode filterNode, IPriorityItem priorityItem, ViewContext context) : base(filterNode, priorityItem, context)
    {
    }

    /// <summary>
    /// Priority is seeded from the current filter count before sample and error handlers are
    /// attached.
    /// </summary>
    protected override void OnInitialize()
    {
        this.GetSecond().SetPriority(this.GetFirst().GetFilterCount());
        this.GetFirst().AddTag(this.OnSamplesLoaded);
        this.GetFirst().AddErrorHandler(this.OnError);
    }

    /// <summary>
    /// Must remove exactly the handlers added in OnInitialize.
    /// </summary>
    protected override void DetachHandlers()
    {
        this.GetFirst().RemoveTag(this.OnSamplesLoaded);
        this.GetFirst().RemoveErrorHandler(this.OnError);
    }

    private void OnError(string message)
    {
        this.GetSecond().SetOwner(message);
    }

    /// <summary>
    /// The projection is lazy. Samples are converted only when AddItems enumerates them.
    /// </summary>
    private void OnSamplesLoaded(IEnumerable<PerformanceSample> samples)
    {
        this.GetSecond().AddItems(samples.Select(sample => this.ToStatusSample(sample)));
    }

    private ServerStatusSample ToStatusSample(PerformanceSample sample)
    {
        ServerStatusSample statusSample = new ServerStatusSample(sample.GetTimestamp());
        statusSample.SetReads(sample.GetReads());
        statusSample.SetWrites(sample.GetWrites());
        statusSample.SetSeeks(sample.GetSeeks());
        statusSample.SetFlushes(sample.GetFlushes());
        statusSample.SetAllocations(sample.GetAllocations());
        statusSample.SetFrees(sample.GetFrees());
        statusSample.SetCommits(sample.GetCommits());
        statusSample.SetRollbacks(sample.GetRollbacks());
        statusSample.SetLocks(sample.GetLocks());
        statusSample.SetWaits(sample.GetWaits());
        statusSample.SetRetries(sample.GetRetries());
        statusSample.SetTimeouts(sample.GetTimeouts());
        return statusSample;
    }
}
