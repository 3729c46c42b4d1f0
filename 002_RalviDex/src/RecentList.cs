/*
 * Keeps a most-recent-first list of up to ten non-empty strings. It saves and loads that list as a
 * string list under the key given at construction.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using MongoDB.Driver;

#endregion

internal sealed class RecentList: IEntityWriter, IEnumerable<string>
{
    private readonly List<string> items;

    private readonly string key;


    public RecentList(string name)
    {
        // A null or empty key throws.
        if (string.IsNullOrEmpty(name)) {
            throw new ArgumentNullException(StringLookup.GetString(-1399679328));
        }
        key = name;
        items = new List<string>();
    }

	public IEnumerator<string> GetEnumerator()
    {
        return items.GetEnumerator();
    }

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }


    public void SaveTo(ISettingsWriter setter)
    {
        setter.SetStringList(key, items);
    }


    public void LoadFrom(IConfigReader reader, int index)
    {
        reader.ReadStringList(items, key);
    }


    public string GetMostRecent()
    {
        if (items.Count == 0) {
            // An empty list yields an empty string rather than throwing.
            return string.Empty;
        }
        return items[0];
    }


    public void Add(string value)
    {
        // Empty values are ignored, and a value already present is moved to the front rather than
        // duplicated. For example, adding b to [a, b, c] gives [b, a, c].
        if (value == string.Empty) {
            return;
        }
        int index = items.IndexOf(value);
        if (index != -1) {
            items.RemoveAt(index);
        }
        items.Insert(0, value);
        // Anything beyond ten entries drops off the end, where the oldest entries sit.
        while (items.Count > 10) {
            items.RemoveAt(items.Count - 1);
        }
    }


    public int GetCount()
    {
        return items.Count;
    }


    [IndexerName("Item")]
    public string this[int index]
    {
        get
        {
            return items[index];
        }
    }
}
