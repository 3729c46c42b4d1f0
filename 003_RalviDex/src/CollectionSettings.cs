/*
 * Keeps a list of CollectionOptions2 entries, one per collection name, and persists it as an
 * object list after the NamedEntity base fields. FindCollection looks up an entry by name, and
 * SaveCollection either replaces the entry with the same name or appends a new one.
 */
using System.Collections.Generic;
using System;

[ClassId(1)]
public class CollectionSettings : NamedEntity
{
  private readonly List<CollectionOptions2> collectionOptions;

  public CollectionSettings()
  {
    this.collectionOptions = new List<CollectionOptions2>();
  }

  public override void SaveTo(ISettingsWriter writer)
  {
    base.SaveTo(writer);
    writer.WriteObjectList<CollectionOptions2>("CollectionOptions", this.collectionOptions);
  }

  public override void LoadFrom(ISettingsStore store, int version)
  {
    base.LoadFrom(store, version);
    store.ReadObjectList<CollectionOptions2>(this.collectionOptions, "CollectionOptions");
  }

  /// <summary>
  /// Returns the first entry whose CollectionName equals the argument under case-sensitive string
  /// ==, or null when List.Find finds no match.
  /// </summary>
  public CollectionOptions2 FindCollection(string collectionName)
  {
    CollectionSettings.NameFinder finder = new CollectionSettings.NameFinder();
    finder.name = collectionName;
    return this.collectionOptions.Find(new Predicate<CollectionOptions2>(finder.Matches));
  }

  /// <summary>
  /// Updates or inserts by name, where FindIndex returns -1 when no entry shares the name. Example:
  /// with entries "a" and "b", saving options named "b" overwrites index 1 and saving "c" appends
  /// at index 2. The passed instance itself is stored.
  /// </summary>
  public void SaveCollection(CollectionOptions2 options)
  {
    CollectionSettings.DuplicateFinder finder = new CollectionSettings.DuplicateFinder();
    finder.options = options;
    int index = this.collectionOptions.FindIndex(new Predicate<CollectionOptions2>(finder.Matches));
    if (index != -1)
      this.collectionOptions[index] = finder.options;
    else
      this.collectionOptions.Add(finder.options);
  }

  private sealed class NameFinder
  {
    public string name;

    internal bool Matches(CollectionOptions2 options)
    {
      return options.CollectionName == this.name;
    }
  }

  private sealed class DuplicateFinder
  {
    public CollectionOptions2 options;

    internal bool Matches(CollectionOptions2 other)
    {
      return other.CollectionName == this.options.CollectionName;
    }
  }
}
