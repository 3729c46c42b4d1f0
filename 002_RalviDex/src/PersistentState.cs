/// <summary>
/// Holds a list of named references, a list of messages, a title and a limit, and writes them to
/// and reads them from settings after the base class has done its part. A new instance starts with
/// an empty title and a limit of 100, and these values act as defaults while loading. LoadFrom
/// branches on the stored version, so the keys it reads for current versions must match those
/// SaveTo writes.
/// </summary>
[Priority(3)]
internal sealed class PersistentState : StatefulBase2 {
    private string title;
    private int limit;
    private readonly System.Collections.Generic.List<NamedReference2> entries;
    private readonly System.Collections.Generic.List<Message2> links;

    public PersistentState() {
        entries = new System.Collections.Generic.List<NamedReference2>();
        links = new System.Collections.Generic.List<Message2>();
        SetTitle(string.Empty);
        SetLimit(100);
    }

    public override void SaveTo(ISettingsWriter setter) {
        base.SaveTo(setter);
        setter.WriteList<NamedReference2>(StringLookup.GetString(-1399710407), entries);
        setter.WriteList<Message2>(StringLookup.GetString(-1399710392), links);
        setter.SetStringFlag(StringLookup.GetString(-1399710373), GetTitle(), false);
        setter.SetIntFlag(StringLookup.GetString(-1399710352), GetLimit(), false);
    }

    public override void LoadFrom(ISettingsStore reader, int version) {
        base.LoadFrom(reader, version);
        // Version 1 stored only names: each becomes a NamedReference2 numbered from 1, because
        // index = index + 1 yields the new value, with an empty third argument, appended to
        // entries; links stay untouched.
        if(version == 1) {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            reader.ReadStringList(names, StringLookup.GetString(-1399713145));
            int index = 0;
            foreach(string name in names) {
                entries.Add(new NamedReference2(index = index + 1, name, string.Empty));
            }
        } else {
            reader.ReadObjectList<NamedReference2>(entries, StringLookup.GetString(-1399710407));
            reader.ReadObjectList<Message2>(links, StringLookup.GetString(-1399710392));
        }

        // Titles exist only from version 3 onward; earlier data keeps the current title.
        if(version >= 3) {
            SetTitle(reader.GetString(StringLookup.GetString(-1399710373), GetTitle(), false));
        }

        // Read for every version, falling back to the current limit.
        SetLimit(reader.GetInt(StringLookup.GetString(-1399710352), GetLimit()));
    }

    public System.Collections.Generic.ICollection<NamedReference2> Entries() {
        return entries;
    }

    public System.Collections.Generic.ICollection<Message2> Links() {
        return links;
    }

    public string GetTitle() {
        return title;
    }

    public void SetTitle(string value) {
        title = value;
    }

    public int GetLimit() {
        return limit;
    }

    public void SetLimit(int value) {
        limit = value;
    }
}
