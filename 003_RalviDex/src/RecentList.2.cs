/*
 * Keeps up to ten recent strings, newest first, and saves or loads them as one string list under
 * the name given at construction.
 */
using System;
using System.Collections.Generic;

/// <summary>
///     Represents configuration for recent values.
/// </summary>
public class RecentList : IEnumerable<string>, System.Collections.IEnumerable, IEntityWriter
{
    private readonly List<string> items;
    private readonly string name;
    private const int MaxCount = 10;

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

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public void SaveTo(ISettingsWriter writer)
    {
        writer.WriteStringList(name, items);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        reader.ReadStringList(items, name);
    }

    public string Latest()
    {
        // With no entries an empty string is returned instead of throwing.
        if (items.Count == 0)
        {
            return string.Empty;
        }
        return items[0];
    }

    public void AddRecent(string value)
    {
        // Only the empty string is skipped; a null value is not equal to it and is stored.
        if (value == string.Empty)
        {
            return;
        }
        // An existing copy is removed before inserting at the front, so no value appears twice:
        // [a, b, c] plus b gives [b, a, c], and an eleventh distinct value drops the oldest one
        // from the end.
        int index = items.IndexOf(value);
        if (index != -1)
        {
            items.RemoveAt(index);
        }
        items.Insert(0, value);
        while (items.Count > MaxCount)
        {
            items.RemoveAt(items.Count - 1);
        }
    }

    public int Count()
    {
        return items.Count;
    }

    public string GetItem(int index)
    {
        return items[index];
    }
}
