/*
 * Holds one collection's view state: the collection name, a plain document limit, an optional
 * query with projection, sort, limit and skip, the query panel layout, the last-shown page and a
 * list of recent FindOptions. SaveTo writes each value under a fixed key, and LoadFrom reads the
 * same keys back. For most keys LoadFrom passes the current value as the fallback, so on a fresh
 * instance the constructor defaults fill in any setting the store lacks.
 */
using System.Collections.Generic;

[ClassId(1)]
public class CollectionOptions2 : IEntityWriter
{
  private string collectionName;
  private int limit;
  private bool useQuery;
  private string query;
  private string projection;
  private string sort;
  private int queryLimit;
  private int querySkip;
  private bool showQueryPanel;
  private ActivePageKind recentPage;
  private int filterPanelHeight;
  private readonly List<FindOptions> recentQueries;

  /// <summary>
  /// The defaults are a limit of 100 documents, the empty filter "{}" for query, projection and
  /// sort, the query panel shown and the Documents page; on a fresh instance these are the
  /// fallbacks LoadFrom keeps for missing keys.
  /// </summary>
  public CollectionOptions2()
  {
    this.CollectionName = string.Empty;
    this.Limit = 100;
    this.UseQuery = false;
    this.Query = "{}";
    this.Projection = "{}";
    this.Sort = "{}";
    this.QueryLimit = 100;
    this.QuerySkip = 0;
    this.FilterPanelHeight = 0;
    this.ShowQueryPanel = true;
    this.recentQueries = new List<FindOptions>();
    this.RecentPage = ActivePageKind.Documents;
  }

  public void SaveTo(ISettingsWriter writer)
  {
    writer.WriteString("CollectionName", this.CollectionName, false);
    writer.WriteInt("Limit", this.Limit, false);
    writer.WriteBool("UseQuery", this.UseQuery);
    writer.WriteString("Query", this.Query, false);
    writer.WriteString("Projection", this.Projection, false);
    // The Sort value is stored under the key "Order", not "Sort", and LoadFrom reads that same
    // key, so the two must change together.
    writer.WriteString("Order", this.Sort, false);
    // The key "FilterPanelHeight2" has to match the key that LoadFrom reads, or the stored height
    // would be ignored on load.
    writer.WriteInt("FilterPanelHeight2", this.FilterPanelHeight, false);
    writer.WriteBool("ShowQueryPanel", this.ShowQueryPanel);
    writer.WriteObjectList<FindOptions>("RecentQueries", this.recentQueries);
    // The page is stored as a string key produced by SettingsSectionNames, not as a number, so the
    // stored value does not depend on how the enum is numbered.
    writer.WriteString("RecentPage", SettingsSectionNames.SectionToKey(this.RecentPage), false);
    writer.WriteInt("QueryLimit", this.QueryLimit, false);
    writer.WriteInt("QuerySkip", this.QuerySkip, false);
  }

  public void LoadFrom(ISettingsStore store, int version)
  {
    // Unlike the other scalar values, no fallback value is passed for the collection name.
    this.CollectionName = store.ReadString("CollectionName", false);
    this.Limit = store.ReadInt32("Limit", this.Limit);
    this.UseQuery = store.ReadBoolOrDefault("UseQuery", this.UseQuery);
    this.Query = store.ReadStringOrDefault("Query", this.Query, false);
    this.Projection = store.ReadStringOrDefault("Projection", this.Projection, false);
    this.Sort = store.ReadStringOrDefault("Order", this.Sort, false);
    this.FilterPanelHeight = store.ReadInt32("FilterPanelHeight2", this.FilterPanelHeight);
    this.ShowQueryPanel = store.ReadBoolOrDefault("ShowQueryPanel", this.ShowQueryPanel);
    // The list is filled in place because the field is readonly, so the RecentQueries property
    // keeps returning this same instance.
    store.ReadObjectList<FindOptions>(this.recentQueries, "RecentQueries");
    this.QueryLimit = store.ReadInt32("QueryLimit", this.QueryLimit);
    this.QuerySkip = store.ReadInt32("QuerySkip", this.QuerySkip);
    // An empty string here means the RecentPage key is missing. Example: with the key absent,
    // pageKey is "" and the method returns early, so RecentPage stays Documents; a key that
    // TrySectionFromKey does not recognise also leaves the current page unchanged.
    string pageKey = store.ReadStringOrDefault("RecentPage", string.Empty, false);
    ActivePageKind page;
    // The early return is the last step, so every other value is already loaded by then; anything
    // added after the assignment below would be skipped whenever the page key is missing or
    // unknown.
    if (!(pageKey != string.Empty) || !SettingsSectionNames.TrySectionFromKey(pageKey, out page))
      return;
    this.RecentPage = page;
  }

  public string CollectionName
  {
    get
    {
      return this.collectionName;
    }
    set
    {
      this.collectionName = value;
    }
  }

  public int Limit
  {
    get
    {
      return this.limit;
    }
    set
    {
      this.limit = value;
    }
  }

  public bool UseQuery
  {
    get
    {
      return this.useQuery;
    }
    set
    {
      this.useQuery = value;
    }
  }

  public string Query
  {
    get
    {
      return this.query;
    }
    set
    {
      this.query = value;
    }
  }

  public string Projection
  {
    get
    {
      return this.projection;
    }
    set
    {
      this.projection = value;
    }
  }

  public string Sort
  {
    get
    {
      return this.sort;
    }
    set
    {
      this.sort = value;
    }
  }

  public int QueryLimit
  {
    get
    {
      return this.queryLimit;
    }
    set
    {
      this.queryLimit = value;
    }
  }

  public int QuerySkip
  {
    get
    {
      return this.querySkip;
    }
    set
    {
      this.querySkip = value;
    }
  }

  public bool ShowQueryPanel
  {
    get
    {
      return this.showQueryPanel;
    }
    set
    {
      this.showQueryPanel = value;
    }
  }

  public ActivePageKind RecentPage
  {
    get
    {
      return this.recentPage;
    }
    set
    {
      this.recentPage = value;
    }
  }

  /// <summary>
  /// Returns the live list, not a copy, so changes made through this property are exactly what
  /// SaveTo writes.
  /// </summary>
  public List<FindOptions> RecentQueries
  {
    get
    {
      return this.recentQueries;
    }
  }

  public int FilterPanelHeight
  {
    get
    {
      return this.filterPanelHeight;
    }
    set
    {
      this.filterPanelHeight = value;
    }
  }
}
