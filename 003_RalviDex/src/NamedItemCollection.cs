/*
 * Keeps an ordered list of entities, each identified by a name and a key read through method_0 and
 * method_2. Entries are found or added on demand and later pruned by name or by key. The list is
 * persisted under "items" through the settings writer and store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
[DefaultMember("Item")]
public class NamedItemCollection<T> : IEnumerable, IEnumerable<T>, IEntityWriter where T : NamedEntity, new()
{
    private readonly List<T> items;
    public NamedItemCollection()
    {
        items = new List<T>();
    }
    public IEnumerator<T> GetEnumerator()
    {
        return items.GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
    /// <summary>
    /// Searches the list in order for an item that matches both name and key. When none matches, a
    /// new T is created, given the pair through method_1 and method_3, and appended, so repeated
    /// calls with the same pair return the same instance.
    /// </summary>
    public T FindOrCreate(string name, string key)
    {
        foreach (T current in items)
        {
            if (current.method_0() == name && current.method_2() == key)
            {
                return current;
            }
        }
        T t = Activator.CreateInstance<T>();
        t.method_1(name);
        t.method_3(key);
        T result = t;
        items.Add(result);
        return result;
    }
    public T FindOrCreateByName(string name)
    {
        return FindOrCreate(name, string.Empty);
    }
    public void RetainNames(IEnumerable<string> names)
    {
        List<string> list = new List<string>(names);
        int num = 0;
        // The index advances only when nothing was removed, because RemoveAt shifts the next item
        // into the current slot. For example, with names [a,b,c] and keep {c}, index 0 removes a,
        // then removes b, then keeps c.
        while (num < items.Count)
        {
            if (list.IndexOf(items[num].method_0()) == -1)
            {
                items.RemoveAt(num);
            }
            else
            {
                num++;
            }
        }
    }
    public void RemoveStaleKeys(string name, IEnumerable<string> keys)
    {
        List<string> list = new List<string>(keys);
        int num = 0;
        while (num < items.Count)
        {
            T t = items[num];
            // Only items under the given name are affected. An item with an empty key, such as one
            // made by FindOrCreateByName, is always kept.
            if (t.method_0() == name && t.method_2() != string.Empty && list.IndexOf(t.method_2()) == -1)
            {
                items.RemoveAt(num);
            }
            else
            {
                num++;
            }
        }
    }
    public virtual void SaveTo(ISettingsWriter writer)
    {
        writer.WriteObjectList<T>("items", items);
    }
    public virtual void LoadFrom(ISettingsStore store, int version)
    {
        store.ReadObjectList<T>(items, "items");
    }
    public int GetCount()
    {
        return items.Count;
    }
    public T GetItemAt(int index)
    {
        return items[index];
    }
}
