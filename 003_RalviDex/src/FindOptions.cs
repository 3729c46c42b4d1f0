/*
 * Stores a query's filter, projection and sort text plus its row limit and skip count, and writes
 * and reads them under fixed keys through the same settings writer and store interfaces.
 */
using JetBrains.Annotations;

[ClassId(1)]
public class FindOptions : IEntityWriter
{
  [NotNull]
  private string query;
  [NotNull]
  private string projection;
  [NotNull]
  private string order;
  private int limit;
  private int skip;

  /// <summary>
  /// The three text fields start as "{}", an empty JSON document, with Limit at 100 and Skip at 0.
  /// </summary>
  public FindOptions()
  {
    this.Query = "{}";
    this.Projection = "{}";
    this.Order = "{}";
    this.Limit = 100;
    this.Skip = 0;
  }

  public void SaveTo([NotNull] ISettingsWriter writer)
  {
    writer.WriteString("Query", this.Query, false);
    writer.WriteString("Projection", this.Projection, false);
    writer.WriteString("Order", this.Order, false);
    writer.WriteInt("Limit", this.Limit, false);
    writer.WriteInt("Skip", this.Skip, false);
  }

  /// <summary>
  /// Each read falls back to the property's current value, so keys missing from the store keep the
  /// constructor defaults; version is not consulted.
  /// </summary>
  public void LoadFrom([NotNull] ISettingsStore store, int version)
  {
    this.Query = store.ReadStringOrDefault("Query", this.Query, false);
    this.Projection = store.ReadStringOrDefault("Projection", this.Projection, false);
    this.Order = store.ReadStringOrDefault("Order", this.Order, false);
    this.Limit = store.ReadInt32("Limit", this.Limit);
    this.Skip = store.ReadInt32("Skip", this.Skip);
  }

  [NotNull]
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

  [NotNull]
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

  [NotNull]
  public string Order
  {
    get
    {
      return this.order;
    }
    set
    {
      this.order = value;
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

  public int Skip
  {
    get
    {
      return this.skip;
    }
    set
    {
      this.skip = value;
    }
  }
}
