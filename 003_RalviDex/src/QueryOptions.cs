/// <summary>
/// Version 1; LoadFrom ignores the version, and each key falls back to its current value when
/// absent.
/// </summary>
[ClassId(1)]
class QueryOptions : IEntityWriter
{
    private string _querytext;
    private string _projectiontext;
    private string _sorttext;
    private int _limit;

    /// <summary>
    /// Query, projection and order default to the empty document "{}" and the limit to 100;
    /// LoadFrom falls back to these values for keys the store lacks.
    /// </summary>
    public QueryOptions()
    {
        Query = "{}";
        Projection = "{}";
        Order = "{}";
        Limit = 100;
    }

    /// <summary>
    /// Writes the same four keys that LoadFrom reads; the Order property is stored under the key
    /// "Order".
    /// </summary>
    public void SaveTo(ISettingsWriter info)
    {
        info.SetString("Query", Query, false);
        info.SetString("Projection", Projection, false);
        info.SetString("Order", Order, false);
        info.SetInt("Limit", Limit, false);
    }

    /// <summary>
    /// The version argument is ignored. Each Get call passes the property's current value as its
    /// default, so a store without "Limit" leaves the limit at 100 after construction.
    /// </summary>
    public void LoadFrom(ISettingsStore info, int version)
    {
        Query = info.GetString("Query", Query, false);
        Projection = info.GetString("Projection", Projection, false);
        Order = info.GetString("Order", Order, false);
        Limit = info.GetInt("Limit", Limit);
    }

    public string Query
    {
        get { return _querytext; }
        set { _querytext = value; }
    }

    public string Projection
    {
        get { return _projectiontext; }
        set { _projectiontext = value; }
    }

    public string Order
    {
        get { return _sorttext; }
        set { _sorttext = value; }
    }

    public int Limit
    {
        get { return _limit; }
        set { _limit = value; }
    }
}
