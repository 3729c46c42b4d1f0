/// <summary>
/// Persistable settings with a title, an integer limit and two object lists, defaulting to an empty
/// title, a limit of 100 and empty lists. SaveTo and LoadFrom call the base first and then use the
/// same four lookup keys, so a key changed in one must also change in the other. GetItems and
/// GetGroups return the stored lists themselves, so callers edit them in place.
/// </summary>
[Priority(1)]
internal sealed class ScanSettings : StatefulBase2
{
    private string title;

    private int limit;

    /// <summary>
    /// Readonly references: loading passes these same lists to ReadObjectList instead of replacing
    /// them, so references obtained from GetItems and GetGroups stay the ones that get loaded into.
    /// </summary>
    private readonly System.Collections.Generic.List<NamedReference2> items;

    private readonly System.Collections.Generic.List<Message2> groups;

    public ScanSettings()
    {
        this.items = new System.Collections.Generic.List<NamedReference2>();
        this.groups = new System.Collections.Generic.List<Message2>();
        this.SetTitle(string.Empty);
        this.SetLimit(100);
    }

    public override void SaveTo(ISettingsWriter setter)
    {
        base.SaveTo(setter);
        setter.WriteList<NamedReference2>(StringLookup.GetString(-1399713145), this.items);
        setter.WriteList<Message2>(StringLookup.GetString(-1399710392), this.groups);
        setter.SetStringFlag(StringLookup.GetString(-1399710373), this.GetTitle(), false);
        setter.SetIntFlag(StringLookup.GetString(-1399710352), this.GetLimit(), false);
    }

    public override void LoadFrom(ISettingsStore reader, int version)
    {
        base.LoadFrom(reader, version);
        reader.ReadObjectList<NamedReference2>(this.items, StringLookup.GetString(-1399713145));
        reader.ReadObjectList<Message2>(this.groups, StringLookup.GetString(-1399710392));
        this.SetTitle(reader.GetString(StringLookup.GetString(-1399710373), this.GetTitle(), false));
        this.SetLimit(reader.GetInt32(StringLookup.GetString(-1399710352), this.GetLimit()));
    }

    public System.Collections.Generic.ICollection<NamedReference2> GetItems()
    {
        return this.items;
    }

    public System.Collections.Generic.ICollection<Message2> GetGroups()
    {
        return this.groups;
    }

    public string GetTitle()
    {
        return this.title;
    }

    public void SetTitle(string title)
    {
        this.title = title;
    }

    public int GetLimit()
    {
        return this.limit;
    }

    public void SetLimit(int limit)
    {
        this.limit = limit;
    }
}
