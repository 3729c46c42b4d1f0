/// <summary>
/// Holds a caption, a filter text and an integer limit that are saved to settings and loaded back
/// under three looked-up keys. A new instance starts with an empty caption, an empty filter and a
/// limit of 300. LoadFrom passes each current value along with its key.
/// </summary>
[Priority(1)]
internal sealed class FilterOptions : StatefulBase2
{
    private string caption;

    public FilterOptions()
    {
        SetCaption(string.Empty);
        SetFilter(string.Empty);
        SetLimit(300);
    }

    public override void SaveTo(ISettingsWriter setter)
    {
        // The base class writes its own state before these three fields, which matches the
        // base-first order in LoadFrom.
        base.SaveTo(setter);
        // The three keys must match those read in LoadFrom, or saved values are lost.
        setter.SetStringFlag(StringLookup.GetString(-1399708327), GetCaption(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399708308), GetFilter(), false);
        setter.SetIntFlag(StringLookup.GetString(-1399684401), GetLimit(), false);
    }

    public override void LoadFrom(ISettingsStore reader, int version)
    {
        // Base state is read first, just as SaveTo writes it first.
        base.LoadFrom(reader, version);
        SetCaption(reader.GetString(StringLookup.GetString(-1399708327), GetCaption(), false));
        SetFilter(reader.GetString(StringLookup.GetString(-1399708308), GetFilter(), false));
        SetLimit(reader.GetInt(StringLookup.GetString(-1399684401), GetLimit()));
    }

    public string GetCaption()
    {
        return caption;
    }

    public void SetCaption(string value)
    {
        caption = value;
    }

    private string filter;

    public string GetFilter()
    {
        return filter;
    }

    public void SetFilter(string value)
    {
        filter = value;
    }

    private int limit;

    public int GetLimit()
    {
        return limit;
    }

    public void SetLimit(int value)
    {
        limit = value;
    }
}
