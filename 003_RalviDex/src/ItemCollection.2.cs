using System;
using System.Collections.Generic;

/// <summary>
///     Represents a collection of items.
/// </summary>
internal class ItemCollection<T> : System.Collections.IEnumerable, IEnumerable<T>, IEntityWriter where T : NamedEntity, new()
{
    /// <summary>
    /// Each item is identified by the pair of its GetName and GetKey values; an empty GetKey
    /// stands for an item without a group.
    /// </summary>
    private readonly List<T> items;

    public ItemCollection()
    {
        items = new List<T>();
    }

    public IEnumerator<T> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    ///     Gets item by id, group id.
    /// </summary>
    public T FindOrCreate(string id, string groupId)
    {
        // Linear search by exact, case-sensitive string comparison; the first match wins.
        foreach (T local in items)
        {
            if ((local.GetName() == id) && (local.GetKey() == groupId))
            {
                return local;
            }
        }
        // When nothing matches, a new item is created, keyed and appended, so this never returns
        // null.
        T item = Activator.CreateInstance<T>();
        item.SetName(id);
        item.SetKey(groupId);
        items.Add(item);
        return item;
    }

    public T FindOrCreate(string id)
    {
        return FindOrCreate(id, string.Empty);
    }

    /// <summary>
    ///     Removes all items missing in ids.
    /// </summary>
    public void KeepOnly(IEnumerable<string> ids)
    {
        List<string> list = new List<string>(ids);
        int index = 0;
        // The index advances only when an item is kept, because RemoveAt shifts the following
        // items down into the current slot.
        while (index < items.Count)
        {
            // An empty ids sequence removes every item.
            if (list.IndexOf(items[index].GetName()) == -1)
            {
                list.Count.ToString();
                items.RemoveAt(index);
            }
            else
            {
                index++;
            }
        }
    }

    /// <summary>
    ///     Removes items of the id whose group ids are missing in group ids.
    /// </summary>
    public void RemoveUnlisted(string id, IEnumerable<string> groupIds)
    {
        List<string> list = new List<string>(groupIds);
        int index = 0;
        while (index < items.Count)
        {
            T local = items[index];
            // Items of this id without a group are always kept, even when groupIds is empty; items
            // of other ids are never touched.
            if (((local.GetName() == id) && (local.GetKey() != string.Empty)) && (list.IndexOf(local.GetKey()) == -1))
            {
                items.RemoveAt(index);
            }
            else
            {
                index++;
            }
        }
    }

    public virtual void SaveTo(ISettingsWriter writer)
    {
        writer.WriteObjectList<T>("items", items);
    }

    public virtual void LoadFrom(ISettingsStore reader, int version)
    {
        reader.ReadObjectList<T>(items, "items");
    }

    public int Count()
    {
        return items.Count;
    }

    public T GetAt(int index)
    {
        return items[index];
    }
}
