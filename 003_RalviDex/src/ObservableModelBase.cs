using global::MongoDB.Bson.Serialization.Conventions;
using System;

public abstract class ObservableModelBase : IGroupedItems
{
    private readonly IDocument handle;

    private readonly IDocument worker;

    public event ModelProgressHandler Progress;

    public event FinishedHandler2 Finished;

    protected ObservableModelBase()
    {
        // Handle runs the subclass's Pause and Worker runs Stop, so the base class decides only
        // the wiring, not the action.
        this.handle = new ObservableState(this.Pause);
        this.worker = new ObservableState(this.Stop);
    }

    public void Start()
    {
        // The hook runs before subscribers hear Progress, so they see its effects.
        OnStarting();
        this.Progress?.Invoke();
    }

    public void Stop()
    {
        OnFinishing();
        this.Finished?.Invoke();
    }

    public abstract void Pause();

    protected virtual void OnStarting()
    {
    }

    protected virtual void OnFinishing()
    {
    }

    /// <summary>
    /// Always true unless a subclass overrides it.
    /// </summary>
    public virtual bool IsActive
    {
        get
        {
            return true;
        }
    }

    public IDocument Handle
    {
        get
        {
            return this.handle;
        }
    }

    public IDocument Worker
    {
        get
        {
            return this.worker;
        }
    }
}
