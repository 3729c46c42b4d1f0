/*
 * Holds the editable description of a database index as plain mutable objects. IndexModel2 is the
 * root, and its constructor attaches fresh IndexOptions, OptionalSeconds, GeoIndexRange and
 * IndexVersion objects. Keys and these child objects have private setters, so callers change them
 * through the returned references instead of swapping them. OptionalSeconds and GeoIndexRange mark
 * "not set" with sentinel values, -1 and double.MinValue, and they pair each sentinel with a Has
 * check and a Set...Enabled method. IndexTypeNames turns the index kind into its text name.
 */
using System.Collections.Generic;
using MongoDB.Bson;

public class IndexModel2
{
    #region Fields

    private string _name;
    private bool _background;
    private bool _unique;
    private bool _sparse;
    private int _order;
    private bool _dropDuplicates;
    private IndexKind _indexType;
    private IList<BsonElementEntry> _keys;
    private IndexOptions _options;
    private OptionalSeconds _expireAfter;
    private GeoIndexRange _geoRange;
    private IndexVersion _indexVersion;
    private BsonDocument _extraFields;

    #endregion

    #region Constructor

    /// <summary>
    /// After construction no reference field is null; the booleans stay false and the order stays 0
    /// until set.
    /// </summary>
    internal IndexModel2()
    {
        SetName(string.Empty);
        SetKeys(new List<BsonElementEntry>());
        SetIndexType(IndexKind.Ordinary);
        SetOptions(new IndexOptions());
        SetExpireAfter(new OptionalSeconds());
        SetGeoRange(new GeoIndexRange());
        SetIndexVersion(new IndexVersion());
        SetExtraFields(new BsonDocument());
    }

    #endregion

    #region Methods

    internal string GetName()
    {
        return _name;
    }

    internal void SetName(string name)
    {
        _name = name;
    }

    internal bool GetBackground()
    {
        return _background;
    }

    internal void SetBackground(bool background)
    {
        _background = background;
    }

    internal bool GetUnique()
    {
        return _unique;
    }

    internal void SetUnique(bool unique)
    {
        _unique = unique;
    }

    internal bool GetSparse()
    {
        return _sparse;
    }

    internal void SetSparse(bool sparse)
    {
        _sparse = sparse;
    }

    internal int GetOrder()
    {
        return _order;
    }

    internal void SetOrder(int order)
    {
        _order = order;
    }

    internal bool GetDropDuplicates()
    {
        return _dropDuplicates;
    }

    internal void SetDropDuplicates(bool dropDuplicates)
    {
        _dropDuplicates = dropDuplicates;
    }

    internal bool IsIdIndex()
    {
        // An exact, case-sensitive match on the name "_id_"; any other name, including an empty
        // one, returns false.
        return GetName() == "_id_";
    }

    internal IndexKind GetIndexType()
    {
        return _indexType;
    }

    internal void SetIndexType(IndexKind indexType)
    {
        _indexType = indexType;
    }

    /// <summary>
    /// Returns the live list, so adding or removing entries edits this model directly.
    /// </summary>
    internal IList<BsonElementEntry> GetKeys()
    {
        return _keys;
    }

    private void SetKeys(IList<BsonElementEntry> keys)
    {
        _keys = keys;
    }

    internal IndexOptions GetOptions()
    {
        return _options;
    }

    private void SetOptions(IndexOptions options)
    {
        _options = options;
    }

    internal OptionalSeconds GetExpireAfter()
    {
        return _expireAfter;
    }

    private void SetExpireAfter(OptionalSeconds expireAfter)
    {
        _expireAfter = expireAfter;
    }

    internal GeoIndexRange GetGeoRange()
    {
        return _geoRange;
    }

    private void SetGeoRange(GeoIndexRange geoRange)
    {
        _geoRange = geoRange;
    }

    internal IndexVersion GetIndexVersion()
    {
        return _indexVersion;
    }

    private void SetIndexVersion(IndexVersion indexVersion)
    {
        _indexVersion = indexVersion;
    }

    internal BsonDocument GetExtraFields()
    {
        return _extraFields;
    }

    internal void SetExtraFields(BsonDocument extraFields)
    {
        _extraFields = extraFields;
    }

    #endregion
}

internal class IndexOptions
{
    #region Fields

    private int _version;
    private string _name;
    private string _defaultLanguage;
    private BsonDocument _storageOptions;

    #endregion

    #region Constructor

    internal IndexOptions()
    {
        // Version starts at 1 and both strings at empty; storage options stay null until
        // SetStorageOptions is called.
        SetVersion(1);
        SetName(string.Empty);
        SetDefaultLanguage(string.Empty);
    }

    #endregion

    #region Methods

    internal int GetVersion()
    {
        return _version;
    }

    internal void SetVersion(int version)
    {
        _version = version;
    }

    internal string GetName()
    {
        return _name;
    }

    internal void SetName(string name)
    {
        _name = name;
    }

    internal string GetDefaultLanguage()
    {
        return _defaultLanguage;
    }

    internal void SetDefaultLanguage(string defaultLanguage)
    {
        _defaultLanguage = defaultLanguage;
    }

    internal BsonDocument GetStorageOptions()
    {
        return _storageOptions;
    }

    internal void SetStorageOptions(BsonDocument storageOptions)
    {
        _storageOptions = storageOptions;
    }

    #endregion
}

internal class OptionalSeconds
{
    #region Fields

    private double _seconds;

    #endregion

    #region Constructor

    internal OptionalSeconds()
    {
        // -1 is the "not set" marker that HasSeconds tests for.
        SetSeconds(-1d);
    }

    #endregion

    #region Methods

    internal double GetSeconds()
    {
        return _seconds;
    }

    internal void SetSeconds(double seconds)
    {
        _seconds = seconds;
    }

    internal bool HasSeconds()
    {
        // Any value above -1 counts as set, including 0; -1 or anything below it counts as unset.
        return GetSeconds() > -1d;
    }

    internal void SetEnabled(bool enabled)
    {
        // Passing true does nothing, so the current value stays and a real value must be given
        // through SetSeconds.
        if (!enabled)
            SetSeconds(-1d);
    }

    #endregion
}

internal class GeoIndexRange
{
    #region Fields

    private double _minimum;
    private double _maximum;
    private double _scale;

    #endregion

    #region Constructor

    internal GeoIndexRange()
    {
        // double.MinValue marks each of the three values as unset; HasMinimum, HasMaximum and
        // HasScale test for it.
        SetMinimum(double.MinValue);
        SetMaximum(double.MinValue);
        SetScale(double.MinValue);
    }

    #endregion

    #region Methods

    internal double GetMinimum()
    {
        return _minimum;
    }

    internal void SetMinimum(double minimum)
    {
        _minimum = minimum;
    }

    internal double GetMaximum()
    {
        return _maximum;
    }

    internal void SetMaximum(double maximum)
    {
        _maximum = maximum;
    }

    internal double GetScale()
    {
        return _scale;
    }

    internal void SetScale(double scale)
    {
        _scale = scale;
    }

    internal bool HasMinimum()
    {
        // Uses a near-equality test rather than ==, so a value close to double.MinValue also reads
        // as unset.
        return !DoubleComparer.IsNearMinValue(GetMinimum());
    }

    internal void SetMinimumEnabled(bool enabled)
    {
        // As with OptionalSeconds, enabling leaves the value as it is, and only disabling resets
        // it to the sentinel.
        if (!enabled)
            SetMinimum(double.MinValue);
    }

    internal bool HasMaximum()
    {
        return !DoubleComparer.IsNearMinValue(GetMaximum());
    }

    internal void SetMaximumEnabled(bool enabled)
    {
        if (!enabled)
            SetMaximum(double.MinValue);
    }

    internal bool HasScale()
    {
        return !DoubleComparer.IsNearMinValue(GetScale());
    }

    internal void SetScaleEnabled(bool enabled)
    {
        if (!enabled)
            SetScale(double.MinValue);
    }

    #endregion
}

internal class IndexVersion
{
    #region Fields

    private int _version;

    #endregion

    #region Constructor

    internal IndexVersion()
    {
        SetVersion(1);
    }

    #endregion

    #region Methods

    internal int GetVersion()
    {
        return _version;
    }

    internal void SetVersion(int version)
    {
        _version = version;
    }

    #endregion
}

internal static class IndexTypeNames
{
    internal static string ToIndexTypeName(IndexKind type)
    {
        switch (type)
        {
            default:
                // Any IndexKind value without a case below lands here and throws, so a new kind
                // needs its own case.
                throw new System.ArgumentOutOfRangeException("type");

            case IndexKind.Ordinary:
                return "ordinary";

            case IndexKind.Text:
                return "text";

            case IndexKind.Geospatial:
                return "geospatial";

            case IndexKind.Hashed:
                return "hashed";

            case IndexKind.GeoHaystack:
                return "geoHaystack";

            case IndexKind.Geo2D:
                // The geo kinds map to server-style names, so Geo2D gives "2d" and Geo2DSphere
                // gives "2dsphere".
                return "2d";

            case IndexKind.Geo2DSphere:
                return "2dsphere";
        }
    }
}
