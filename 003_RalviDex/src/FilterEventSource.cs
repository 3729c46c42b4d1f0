using System;
using System.Collections.Generic;

class FilterEventSource : IEventNotifier
{
    private FilterHandler2 _changeHandler;
    private readonly IDiContainer _diContainer;

    public FilterEventSource(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this._diContainer = diContainer;
    }
    /// <summary>
    /// OnFilter is attached only while this call runs. The finally block detaches it even when the
    /// call throws.
    /// </summary>
    public void NotifyEntityChanged(ICollectionStore collectionStore, string name)
    {
        IEventSource2 eventSource = _diContainer.imethod_4<IEventSource2>();
        eventSource.imethod_0().imethod_30(new FilterDelegate(OnFilter));
        try
        {
            eventSource.imethod_0().imethod_11(collectionStore, name);
        }
        finally
        {
            eventSource.imethod_0().imethod_31(new FilterDelegate(OnFilter));
        }
    }
    /// <summary>
    /// With several handlers attached, only the last handler's result is returned.
    /// </summary>
    private bool OnFilter(IndexModel index)
    {
        return this._changeHandler(index);
    }
    
    /// <summary>
    /// Lock-free add: retry until no other thread swapped the field between the read and the write.
    /// </summary>
    public void AddChangeHandler(FilterHandler2 handler)
    {
        FilterHandler2 current = this._changeHandler;
        FilterHandler2 previous;
        do
        {
            previous = current;
            FilterHandler2 value = (FilterHandler2)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<FilterHandler2>(ref this._changeHandler, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Same retry loop for removal. Removing a handler that is not attached leaves the field
    /// unchanged.
    /// </summary>
    public void RemoveChangeHandler(FilterHandler2 handler)
    {
        FilterHandler2 current = this._changeHandler;
        FilterHandler2 previous;
        do
        {
            previous = current;
            FilterHandler2 value = (FilterHandler2)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<FilterHandler2>(ref this._changeHandler, value, previous);
        }
        while (current != previous);
    }

}
