/*
 * Most-recently-used list of strings, newest first and capped at MaxCount entries. It is saved and
 * loaded as a string list under the name given to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
[DefaultMember("Item")]
public class RecentList : IEnumerable<string>, IEnumerable, IEntityWriter
{
    private readonly List<string> items;
    private readonly string name;
    private const int MaxCount = 10;
    /// <summary>
    /// A null or empty name is rejected, because SaveTo and LoadFrom use it as the settings key.
    /// </summary>
    public RecentList(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            throw new ArgumentNullException("name");
        }
        this.name = name;
        items = new List<string>();
    }
    public IEnumerator<string> GetEnumerator()
    {
        return items.GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
    public void SaveTo(ISettingsWriter writer)
    {
        writer.WriteStringList(name, items);
    }
    public void LoadFrom(ISettingsStore store, int version)
    {
        store.ReadStringList(items, name);
    }
    public string GetMostRecent()
    {
        if (items.Count == 0)
        {
            return string.Empty;
        }
        return items[0];
    }
    /// <summary>
    /// Empty strings are ignored. An existing entry is moved rather than duplicated, so adding b to
    /// [a,b,c] gives [b,a,c]. After the insert at the front, entries past the tenth are dropped
    /// from the end.
    /// </summary>
    public void AddRecent(string item)
    {
        if (item == string.Empty)
        {
            return;
        }
        int index = items.IndexOf(item);
        if (index != -1)
        {
            items.RemoveAt(index);
        }
        items.Insert(0, item);
        while (items.Count > MaxCount)
        {
            items.RemoveAt(items.Count - 1);
        }
    }
    public int GetCount()
    {
        return items.Count;
    }
    public string GetItemAt(int index)
    {
        return items[index];
    }
}
