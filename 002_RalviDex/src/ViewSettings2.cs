/// <summary>
/// Holds three view settings, a title, a maximum item count and an enabled flag. They are saved to
/// and loaded from a settings store, and a change event fires when one is set to a new value.
/// Setters skip equal values, so a no-op assignment fires nothing. Loading assigns the fields
/// directly and raises no event.
/// </summary>
internal sealed class ViewSettings2 : IEntityWriter
{
    public void SaveTo(ISettingsWriter writer)
    {
        writer.SetStringFlag(StringLookup.GetString(-1399656368), title, false);
        writer.SetIntFlag(StringLookup.GetString(-1399656350), maxItems, false);
        writer.SetBoolFlag(StringLookup.GetString(-1399656335), enabled);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        title = reader.GetString(StringLookup.GetString(-1399656368), title, false);
        // Title and count pass their current values to the reader, while the enabled flag passes
        // false.
        maxItems = reader.GetInt(StringLookup.GetString(-1399656350), maxItems);
        enabled = reader.GetBool(StringLookup.GetString(-1399656335), false);
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        if (title == value)
        {
            return;
        }

        title = value;
        // Handlers run synchronously on the caller's thread, after the field already holds the new
        // value.
        changed?.Invoke();
    }

    public int GetMaxItems()
    {
        return maxItems;
    }

    public void SetMaxItems(int value)
    {
        if (maxItems == value)
        {
            return;
        }

        maxItems = value;
        changed?.Invoke();
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        if (enabled == value)
        {
            return;
        }

        enabled = value;
        changed?.Invoke();
    }

    public void AddChanged(PageCompleteHandler handler)
    {
        PageCompleteHandler current = changed;
        PageCompleteHandler previous;

        // Lock-free add: combine the handler onto a snapshot and retry if another thread replaced
        // the field in between.
        do
        {
            previous = current;
            var combined = (PageCompleteHandler)System.Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref changed, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveChanged(PageCompleteHandler handler)
    {
        PageCompleteHandler current = changed;
        PageCompleteHandler previous;

        do
        {
            // Same retry loop as AddChanged; removing a handler that was never added leaves the
            // list unchanged.
            previous = current;
            var remaining = (PageCompleteHandler)System.Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref changed, remaining, previous);
        }
        while (current != previous);
    }

    public ViewSettings2()
    {
        // Defaults: the host key as the title, 10 items, disabled.
        title = SettingKeys.HostKey();
        maxItems = 10;
        enabled = false;
    }

    private PageCompleteHandler changed;
    private string title;
    private int maxItems;
    private bool enabled;
}
