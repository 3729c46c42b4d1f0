/*
 * Persists a list of ReportOptions under one lookup key and treats Title as the key. FindItem
 * returns the first item with a matching title, or null. SetItem replaces a match in place or
 * appends.
 */
using System.Collections.Generic;

#nullable disable
[Priority(1)]
internal sealed class ItemStore : StatefulBase2
{
  private readonly List<ReportOptions> items;

  public ItemStore()
  {
    this.items = new List<ReportOptions>();
  }

  public override void SaveTo(ISettingsWriter aOwner)
  {
    base.SaveTo(aOwner);
    aOwner.WriteList<ReportOptions>(StringLookup.GetString(-1399712952), this.items);
  }

  public override void LoadFrom(ISettingsStore aOwner, int aVersion)
  {
    base.LoadFrom(aOwner, aVersion);
    // The existing items list is passed in to be filled, so the list instance never changes.
    aOwner.ReadObjectList<ReportOptions>(this.items, StringLookup.GetString(-1399712952));
  }

  public ReportOptions FindItem(string name)
  {
    return this.items.Find(item => item.Title == name);
  }

  public void SetItem(ReportOptions item)
  {
    // A replacement keeps the item's position in the list. Titles are compared with ==, which is
    // ordinal and case-sensitive.
    int index = this.items.FindIndex(existing => existing.Title == item.Title);
    if (index != -1)
    {
      this.items[index] = item;
      return;
    }
    this.items.Add(item);
  }
}
