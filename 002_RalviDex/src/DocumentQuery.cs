/*
 * Holds one query's settings as an EntityBase: key, limit, rank, weight, paging by skip and take,
 * kind, sort mode, three flags and an optional BSON filter. The base name is derived from key and
 * limit. Key and limit have only private setters, used by the constructor and CopyFrom, while
 * every other field can be changed freely. Clone builds a new instance from key and limit and then
 * copies all fields through CopyFrom; IsEqualTo compares the same set of fields. The filter is
 * converted to and from JSON text by ToJsonText and ParseFilter, with one fixed marker string
 * standing for "no filter".
 */
using System;
using System.Globalization;

sealed class DocumentQuery : EntityBase, ICloneable
{

    #region АТРИБУТЫ

    int rank;

    string key;

    int limit;

    double weight;

    bool enabled;

    bool visible;

    bool readOnly;

    int skip;

    int take;

    MongoDB.Bson.BsonDocument filter;

    ValueKind kind;

    SortDirection mode;

    #endregion



    #region КОНСТРУКТОРЫ

    /// <summary>
    /// Defaults are rank -1, kind Nop, mode Unknown, weight 1.0, visible and not read-only, skip 0,
    /// take 1 and no filter. enabled is never set here, so it stays false.
    /// </summary>
    internal DocumentQuery(string key, int limit) : base(DocumentQuery.BuildName(key, limit))
    {
        SetRank(-1);
        SetKey(key);
        SetLimit(limit);
        SetKind(ValueKind.Nop);
        SetMode(SortDirection.Unknown);
        SetWeight(1.0);
        SetVisible(true);
        SetReadOnly(false);
        SetSkip(0);
        SetTake(1);
        SetFilter(null);
    }

    #endregion



    #region  ОВЕРРАЙД МЕТОДЫ  

    /// <summary>
    ///     Создает копию данного объекта.
    /// </summary>
    /// 
    /// <returns>
    ///     Копия объекта.
    /// </returns>
    public object Clone()
    {
        // Key and limit go to the constructor so the base name is built from them; CopyFrom then
        // overwrites every other field, including base state.
        DocumentQuery copy = new DocumentQuery(GetKey(), GetLimit());
        copy.CopyFrom(this);
        return copy;
    }

    public override bool IsEqualTo(EntityBase other)
    {
        // Throws InvalidCastException when other is not a DocumentQuery. Weight uses an
        // approximate comparison, so tiny floating-point differences still count as equal. Filters
        // use object.Equals, so two null filters match.
        DocumentQuery query = (DocumentQuery)other;
        return base.IsEqualTo(other) && GetKey() == query.GetKey() && GetLimit() == query.GetLimit() && GetKind() == query.GetKind() && GetRank() == query.GetRank() && GetMode() == query.GetMode() && DoubleComparer.AreApproximatelyEqual(GetWeight(), query.GetWeight()) && IsEnabled() == query.IsEnabled() && IsVisible() == query.IsVisible() && IsReadOnly() == query.IsReadOnly() && GetSkip() == query.GetSkip() && GetTake() == query.GetTake() && object.Equals(GetFilter(), query.GetFilter());
    }

    public override void CopyFrom(EntityBase source)
    {
        DocumentQuery query = (DocumentQuery)source;
        base.CopyFrom(source);
        SetKey(query.GetKey());
        SetLimit(query.GetLimit());
        SetKind(query.GetKind());
        SetRank(query.GetRank());
        SetMode(query.GetMode());
        SetWeight(query.GetWeight());
        SetEnabled(query.IsEnabled());
        SetVisible(query.IsVisible());
        SetReadOnly(query.IsReadOnly());
        SetSkip(query.GetSkip());
        SetTake(query.GetTake());
        // The filter is cloned, so the copy holds its own BsonDocument instance instead of sharing
        // the source's.
        SetFilter(query.GetFilter() == null ? null : query.GetFilter().Clone() as MongoDB.Bson.BsonDocument);
    }

    #endregion



    #region СТАТИЧЕСКИЕ ВСПОМОГАТЕЛЬНЫЕ МЕТОДЫ

    static string BuildName(string key, int limit)
    {
        // Invariant culture keeps the number part independent of the current culture. For example,
        // key orders with limit 50 gives orders, then the separator, then 50.
        return key + StringLookup.GetString( -1399684180) + limit.ToString(CultureInfo.InvariantCulture);
    }

    #endregion



    #region СВОЙСТВА ЭКЗЕМПЛЯРА

    public int GetRank()
    {
        return rank;
    }


    public void SetRank(int value)
    {
        rank = value;
    }


    public string GetKey()
    {
        return key;
    }


    void SetKey(string value)
    {
        key = value;
    }


    public int GetLimit()
    {
        return limit;
    }


    void SetLimit(int value)
    {
        limit = value;
    }


    public double GetWeight()
    {
        return weight;
    }


    public void SetWeight(double value)
    {
        weight = value;
    }


    public bool IsEnabled()
    {
        return enabled;
    }


    public void SetEnabled(bool value)
    {
        enabled = value;
    }


    public bool IsVisible()
    {
        return visible;
    }


    public void SetVisible(bool value)
    {
        visible = value;
    }


    public bool IsReadOnly()
    {
        return readOnly;
    }


    public void SetReadOnly(bool value)
    {
        readOnly = value;
    }


    public int GetSkip()
    {
        return skip;
    }


    public void SetSkip(int value)
    {
        skip = value;
    }


    public int GetTake()
    {
        return take;
    }


    public void SetTake(int value)
    {
        take = value;
    }


    public MongoDB.Bson.BsonDocument GetFilter()
    {
        return filter;
    }


    public void SetFilter(MongoDB.Bson.BsonDocument value)
    {
        filter = value;
    }


    public string ToJsonText()
    {
        // A null filter and a filter with no elements both render as the same marker, so after a
        // round trip through ParseFilter either one comes back as null.
        if (GetFilter() == null || GetFilter().ElementCount == 0)
        {
            return StringLookup.GetString( -1399417887);
        }

        BsonConverter converter = new BsonConverter();
        return converter.ToJson(GetFilter());
    }

    public void ParseFilter(string text)
    {
        // Inverse of ToJsonText: blank text or the marker yields a null filter. Any other text is
        // parsed, and parse errors are not caught here.
        SetFilter(string.IsNullOrWhiteSpace(text) || text == StringLookup.GetString( -1399417887) ? null : BsonConverter.ParseDocument(text));
    }


    public ValueKind GetKind()
    {
        return kind;
    }


    public void SetKind(ValueKind value)
    {
        kind = value;
    }


    public SortDirection GetMode()
    {
        return mode;
    }


    public void SetMode(SortDirection value)
    {
        mode = value;
    }


    #endregion

}
