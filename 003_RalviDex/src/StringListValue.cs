/*
 * Extends a string value with a list of strings and a callback that fires when the list is
 * replaced. The constructor copies the source sequence into a new array. SetItems stores the array
 * it is given and then notifies handlers.
 */
using System;
using System.Linq;
using System.Threading;

internal class StringListValue : StringValue
{
    private ItemsChangedHandler itemsChanged;

    private string[] items;

    public StringListValue(string value, System.Collections.Generic.IEnumerable<string> source) : base(value)
    {
        // Select(item => item).ToArray() builds a new array, so later changes to source are not
        // seen here; a null source throws ArgumentNullException.
        items = source.Select(item => item).ToArray();
    }

    /// <summary>
    /// Starts with an empty list; the base constructor still rejects a null value.
    /// </summary>
    public StringListValue(string value) : this(value, new string[0])
    {
    }

    public string[] GetItems()
    {
        return items;
    }

    /// <summary>
    /// Handlers fire on every call, even when the same array is passed again, unlike SetCurrent,
    /// which skips equal values.
    /// </summary>
    public void SetItems(string[] newItems)
    {
        items = newItems;

        itemsChanged?.Invoke();
    }

    /// <summary>
    /// Uses the same compare-and-swap registration loop as ValueHolder.
    /// </summary>
    public void AddItemsChanged(ItemsChangedHandler handler)
    {
        ItemsChangedHandler current = itemsChanged;
        ItemsChangedHandler previous;
        do
        {
            previous = current;
            ItemsChangedHandler combined = (ItemsChangedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref itemsChanged, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveItemsChanged(ItemsChangedHandler handler)
    {
        ItemsChangedHandler current = itemsChanged;
        ItemsChangedHandler previous;
        do
        {
            previous = current;
            ItemsChangedHandler remaining = (ItemsChangedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref itemsChanged, remaining, previous);
        }
        while (current != previous);
    }
}
