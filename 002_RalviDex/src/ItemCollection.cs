/*
 * Keeps an ordered list of items keyed by a primary and secondary text pair, creating items on
 * demand and pruning those whose keys are no longer listed. The list is persisted under the "docs"
 * key through the settings writer and store. Lookups compare text linearly, so each key pair
 * appears once as long as items enter only through FindOrAdd.
 */
using System.Collections;
using System.Collections.Generic;

internal sealed class ItemCollection4<T> : IEntityWriter, IEnumerable<T> where T : StatefulBase2, new()
{
  private readonly List<T> items;

  public ItemCollection4()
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

  public T FindOrAdd(string fpath, string name)
  {
    foreach (T obj in items)
    {
      if (obj.GetPrimaryText() == fpath && obj.GetSecondaryText() == name)
        return obj;
    }

    var doc = new T();
    doc.SetPrimaryText(fpath);
    doc.SetSecondaryText(name);

      items.Add(doc);
    return doc;
  }

  public T FindOrAdd(string path)
  {
    return FindOrAdd(path, string.Empty);
  }

  public void RetainKeys(IEnumerable<string> keys)
  {
    // The keys are copied once so the enumerable is read a single time; each item check is then a
    // linear IndexOf.
    List<string> list = new List<string>(keys);
    int index = 0;
    // The index advances only when nothing was removed, because RemoveAt shifts the next item into
    // the current slot.
    while (index < items.Count)
    {
      if (list.IndexOf(items[index].GetPrimaryText()) == -1)
        items.RemoveAt(index);
      else
        ++index;
    }
  }

  public void RetainNamesFor(string fpath, IEnumerable<string> names)
  {
    List<string> list = new List<string>(names);
    int index = 0;
    while (index < items.Count)
    {
      T obj = items[index];
      // Items with an empty secondary text are kept, so the path's own entry created by
      // FindOrAdd(path) survives pruning.
      if (obj.GetPrimaryText() == fpath && obj.GetSecondaryText() != string.Empty && list.IndexOf(obj.GetSecondaryText()) == -1)
        items.RemoveAt(index);
      else
        ++index;
    }
  }

  public void SaveTo(ISettingsWriter setter)
  {
    setter.WriteList<T>("docs", items);
  }

  public void LoadFrom(ISettingsStore reader, int version)
  {
    reader.ReadObjectList<T>(items, "docs");
  }

  public void RenameKey(string path, string newPath)
  {
    foreach (var d in items)
    {
      if (d.GetPrimaryText() == path)
        d.SetPrimaryText(newPath);
    }
  }

  public int GetCount()
  {
    return items.Count;
  }

  public T this[int index]
  {
    get
    {
      return items[index];
    }
  }
}
