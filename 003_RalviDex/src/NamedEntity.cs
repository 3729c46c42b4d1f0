// Base of the settings kept per name and key in ItemCollection<T> / NamedItemCollection<T> (StoragePaths,
// QueryOptionsList, PathSettings, CollectionSettings, ScriptSettings); written from those callers.
public abstract class NamedEntity : IEntityWriter
{
    private string name;
    private string key;

    protected NamedEntity()
    {
        name = string.Empty;
        key = string.Empty;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public string GetKey()
    {
        return key;
    }

    public void SetKey(string value)
    {
        key = value;
    }

    public virtual void SaveTo(ISettingsWriter writer)
    {
        writer.WriteString("Name", name, false);
        writer.WriteString("Key", key, false);
    }

    public virtual void LoadFrom(ISettingsStore store, int version)
    {
        name = store.ReadStringOrDefault("Name", name, false);
        key = store.ReadStringOrDefault("Key", key, false);
    }
}
