/// <summary>
/// Keeps a list of named entry groups plus a revision number that callers set and read.
/// GetOrAddItem finds a group by exact name or appends a new one.
/// </summary>
internal sealed class ItemCollection32
{
    private int revision;
    private System.Collections.Generic.List<EntryGroup> items = new System.Collections.Generic.List<EntryGroup>();

    internal EntryGroup GetOrAddItem(string name)
    {
        var filter = new NameFilter();
        filter.name = name;
        // Linear search by ordinal string equality, so a second call with the same name returns
        // the group created by the first and adds no duplicate.
        var item = GetItems().Find(filter.MatchesName);

        if (item == null)
        {
            item = new EntryGroup(filter.name);
            GetItems().Add(item);
        }

        return item;
    }

    internal System.Collections.Generic.List<EntryGroup> GetItems()
    {
        return items;
    }

    private void SetItems(System.Collections.Generic.List<EntryGroup> value)
    {
        items = value;
    }

    internal int GetRevision()
    {
        return revision;
    }

    internal void SetRevision(int value)
    {
        revision = value;
    }

    private sealed class NameFilter
    {
        public string name;

        internal bool MatchesName(EntryGroup group)
        {
            return group.GetName() == name;
        }
    }
}
