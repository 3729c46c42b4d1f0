/*
 * Holds one value of type T plus three bool flags, and raises a callback whenever one of them
 * actually changes. Each setter compares the new state with the stored one and returns early when
 * nothing differs, so handlers see only real transitions and receive the new state. Clear raises
 * its own callback without touching the value or the flags. Handlers are added and removed with a
 * lock-free compare-and-swap loop.
 */
using System;
using System.Threading;

public class ValueHolder<T> : IValueHolder5<T>
{
    private ValueChangedHandler<T> valueChanged;

    private BoolChangedHandler loadedChanged;

    private BoolChangedHandler2 busyChanged;

    private BoolChangedHandler3 dirtyChanged;

    private RefreshHandler2 cleared;

    /// <summary>
    /// Starts as default(T), for example null for reference types, until SetCurrent stores
    /// something else.
    /// </summary>
    private T value;

    private bool isLoaded;

    private bool isBusy;

    private bool isDirty;

    /// <summary>
    /// The starting flags are isLoaded and isBusy true and isDirty false; no callback fires for
    /// these starting values.
    /// </summary>
    public ValueHolder()
    {
        isLoaded = true;
        isBusy = true;
        isDirty = false;
    }

    /// <summary>
    /// Only raises cleared; the value and the flags are left as they are.
    /// </summary>
    public void Clear()
    {
        cleared?.Invoke();
    }

    public T Current()
    {
        return value;
    }

    /// <summary>
    /// Equality uses object.Equals, which handles null and calls the Equals override of T; value
    /// types are boxed for the comparison. For example, with value "a", SetCurrent("a") does
    /// nothing, while SetCurrent("b") stores "b" and passes it to the handlers.
    /// </summary>
    public void SetCurrent(T newValue)
    {
        if (object.Equals(value, newValue))
        {
            return;
        }
        value = newValue;

        valueChanged?.Invoke(value);
    }

    public bool IsLoaded()
    {
        return isLoaded;
    }

    /// <summary>
    /// Sets isLoaded, the flag IsLoaded returns, and raises loadedChanged only when the flag
    /// actually changes.
    /// </summary>
    public void SetIsVisible(bool newValue)
    {
        if (isLoaded == newValue)
        {
            return;
        }
        isLoaded = newValue;

        loadedChanged?.Invoke(isLoaded);
    }

    public bool IsBusy()
    {
        return isBusy;
    }

    /// <summary>
    /// Because isBusy starts true, SetBusy(true) on a new holder raises nothing, and the first
    /// SetBusy(false) raises busyChanged(false).
    /// </summary>
    public void SetBusy(bool newValue)
    {
        if (isBusy == newValue)
        {
            return;
        }
        isBusy = newValue;

        busyChanged?.Invoke(isBusy);
    }

    public bool IsDirty()
    {
        return isDirty;
    }

    /// <summary>
    /// A new holder starts with isDirty false, so SetDirty(false) raises nothing until
    /// SetDirty(true) has run.
    /// </summary>
    public void SetDirty(bool newValue)
    {
        if (isDirty == newValue)
        {
            return;
        }
        isDirty = newValue;

        dirtyChanged?.Invoke(newValue);
    }

    /// <summary>
    /// Retries the compare-and-swap until the field still holds the delegate it read, so concurrent
    /// adds and removes are not lost. Adding the same handler twice makes it run twice.
    /// </summary>
    public void AddChanging(ValueChangedHandler<T> handler)
    {
        ValueChangedHandler<T> current = valueChanged;
        ValueChangedHandler<T> previous;
        do
        {
            previous = current;
            ValueChangedHandler<T> combined = (ValueChangedHandler<T>)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref valueChanged, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Removes the last registration of the handler. The field becomes null once no handlers
    /// remain, and the ?. in SetCurrent then skips the call.
    /// </summary>
    public void RemoveChanging(ValueChangedHandler<T> handler)
    {
        ValueChangedHandler<T> current = valueChanged;
        ValueChangedHandler<T> previous;
        do
        {
            previous = current;
            ValueChangedHandler<T> remaining = (ValueChangedHandler<T>)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref valueChanged, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Registers for loadedChanged, which SetIsVisible raises.
    /// </summary>
    public void AddChanged(BoolChangedHandler handler)
    {
        BoolChangedHandler current = loadedChanged;
        BoolChangedHandler previous;
        do
        {
            previous = current;
            BoolChangedHandler combined = (BoolChangedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref loadedChanged, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveChanged(BoolChangedHandler handler)
    {
        BoolChangedHandler current = loadedChanged;
        BoolChangedHandler previous;
        do
        {
            previous = current;
            BoolChangedHandler remaining = (BoolChangedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref loadedChanged, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Registers for busyChanged, which SetBusy raises.
    /// </summary>
    public void AddLoading(BoolChangedHandler2 handler)
    {
        BoolChangedHandler2 current = busyChanged;
        BoolChangedHandler2 previous;
        do
        {
            previous = current;
            BoolChangedHandler2 combined = (BoolChangedHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref busyChanged, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveLoading(BoolChangedHandler2 handler)
    {
        BoolChangedHandler2 current = busyChanged;
        BoolChangedHandler2 previous;
        do
        {
            previous = current;
            BoolChangedHandler2 remaining = (BoolChangedHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref busyChanged, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Registers for dirtyChanged, which SetDirty raises.
    /// </summary>
    public void AddLoadedValue(BoolChangedHandler3 handler)
    {
        BoolChangedHandler3 current = dirtyChanged;
        BoolChangedHandler3 previous;
        do
        {
            previous = current;
            BoolChangedHandler3 combined = (BoolChangedHandler3)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref dirtyChanged, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveLoadedValue(BoolChangedHandler3 handler)
    {
        BoolChangedHandler3 current = dirtyChanged;
        BoolChangedHandler3 previous;
        do
        {
            previous = current;
            BoolChangedHandler3 remaining = (BoolChangedHandler3)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref dirtyChanged, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Registers for cleared, which Clear raises.
    /// </summary>
    public void AddSaving(RefreshHandler2 handler)
    {
        RefreshHandler2 current = cleared;
        RefreshHandler2 previous;
        do
        {
            previous = current;
            RefreshHandler2 combined = (RefreshHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref cleared, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveSaving(RefreshHandler2 handler)
    {
        RefreshHandler2 current = cleared;
        RefreshHandler2 previous;
        do
        {
            previous = current;
            RefreshHandler2 remaining = (RefreshHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref cleared, remaining, previous);
        }
        while (current != previous);
    }
}
