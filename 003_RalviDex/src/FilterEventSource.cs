/*
 * Relays filter callbacks. NotifyEntityChanged attaches OnFilter to a newly resolved detail
 * binding only while it raises the named notification. OnFilter forwards each index to the
 * handlers added through AddChangeHandler.
 */
using System;
using System.Collections.Generic;

class FilterEventSource : IIndexPresenter
{
    private FilterHandler3 _changeHandler;
    private readonly IDiContainer _diContainer;

    public FilterEventSource(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this._diContainer = diContainer;
    }
    public void NotifyEntityChanged(IMongoStore collectionStore, string name)
    {
        IDetailBinding eventSource = _diContainer.Get<IDetailBinding>();
        eventSource.Subject().AddChangeHandler(new FilterHandler3(OnFilter));
        // The finally block detaches OnFilter even when RaiseNamed throws, so the handler never
        // stays attached after the call.
        try
        {
            eventSource.Subject().RaiseNamed(collectionStore, name);
        }
        finally
        {
            eventSource.Subject().RemoveChangeHandler(new FilterHandler3(OnFilter));
        }
    }
    private bool OnFilter(IndexModel index)
    {
        // The field is read once into a local so that a concurrent removal cannot null it between
        // the check and the call. With several combined handlers, the last one's result is
        // returned, and with none the result is false.
        FilterHandler3 handler = this._changeHandler;
        return handler != null && handler(index);
    }
    
    public void AddChangeHandler(FilterHandler3 handler)
    {
        FilterHandler3 current = this._changeHandler;
        FilterHandler3 previous;
        // Lock-free update: build the combined delegate from the value read and publish it only if
        // the field still holds that value; otherwise retry with the newer value.
        do
        {
            previous = current;
            FilterHandler3 value = (FilterHandler3)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<FilterHandler3>(ref this._changeHandler, value, previous);
        }
        while (current != previous);
    }

    public void RemoveChangeHandler(FilterHandler3 handler)
    {
        FilterHandler3 current = this._changeHandler;
        FilterHandler3 previous;
        do
        {
            previous = current;
            FilterHandler3 value = (FilterHandler3)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<FilterHandler3>(ref this._changeHandler, value, previous);
        }
        while (current != previous);
    }

}
