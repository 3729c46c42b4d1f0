/*
 * Exposes change observers and, on NotifyChange, lets them answer a change raised for a store. A
 * binding resolved from the container raises the change, and OnFilter forwards each index to the
 * registered observers for the duration of that call. Observers are added and removed with
 * lock-free compare-and-swap loops, so concurrent registrations do not lose each other.
 */
using System;

internal class CommandRunner : INewIndexService
{
	/// <summary>
	/// Multicast delegate holding the registered observers; it is null while none is registered.
	/// </summary>
	private FilterHandler3 changeObservers;

	private readonly IDiContainer diContainer;

	public CommandRunner(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	/// <summary>
	/// OnFilter is attached only while RaiseChanged runs, and finally detaches it even if that call
	/// throws.
	/// </summary>
	public void NotifyChange(IMongoStore store)
	{
		IDetailBinding eventSource = this.diContainer.Get<IDetailBinding>();
		eventSource.Subject().AddChangeHandler(new FilterHandler3(this.OnFilter));
		try
		{
			eventSource.Subject().RaiseChanged(store);
		}
		finally
		{
			eventSource.Subject().RemoveChangeHandler(new FilterHandler3(this.OnFilter));
		}
	}

	private bool OnFilter(IndexModel index)
	{
		// With several observers the multicast call returns only the last observer's result; with
		// none the field is null and the call throws.
		return this.changeObservers(index);
	}

    [System.Runtime.CompilerServices.SpecialName]
	public void AddChangeObserver(FilterHandler3 observer)
	{
		// Combines the observer into a new delegate and publishes it only if the field still holds
		// the snapshot; otherwise CompareExchange returns the newer value and the loop retries
		// with it.
		FilterHandler3 current = this.changeObservers;
		FilterHandler3 expected;
		do
		{
			expected = current;
			FilterHandler3 value = 
                (FilterHandler3)Delegate.Combine(expected, observer);
            current = System.Threading.Interlocked.CompareExchange<FilterHandler3>(ref this.changeObservers, value, expected);
		}
		while (current != (object)expected);
	}

    [System.Runtime.CompilerServices.SpecialName]
	public void RemoveChangeObserver(FilterHandler3 observer)
	{
        FilterHandler3 current = this.changeObservers;
		FilterHandler3 expected;
		do
		{
			expected = current;
			// Same retry loop as adding; removing an observer that is not registered leaves the
			// delegate unchanged.
			FilterHandler3 value = 
                (FilterHandler3)Delegate.Remove(expected, observer);
            current = System.Threading.Interlocked.CompareExchange<FilterHandler3>(ref this.changeObservers, value, expected);
		}
		while (current != (object)expected);
	}
}
