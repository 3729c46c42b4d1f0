/*
 * Builds a list of DocumentQuery entries, one per member found in a status document, then enriches
 * them from configuration documents read from a store collection. GetFieldItems runs a fresh load
 * on each call, and the load overwrites the name, minimum and maximum counts as it reads, so those
 * getters reflect the most recent load. Member addresses are split into host and port, and the
 * configuration pass matches its members to the status entries by that host and port pair.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal sealed class DatabaseListLoader : IFieldItemsSource
{
    /// <summary>
    /// Port used when an address has no separator or its port text doesn't parse as an integer.
    /// </summary>
    private const int DefaultPort = 27017;

    private string _name;
    private int _minCount;
    private int _maxCount;
    private readonly IPageDetails _details;

    internal DatabaseListLoader(IPageDetails details)
    {
        _details = details ?? throw new ArgumentNullException(StringLookup.GetString(-1399448051));
        SetName(string.Empty);
        SetMinCount(1);
        // Maximum starts at 1 when the layout reports IsAtLeast3_2 and 0 otherwise; a
        // configuration document may later replace it.
        SetMaxCount(details.GetLayout().IsAtLeast3_2() != false ? 1 : 0);
    }

    public IEnumerable<DocumentQuery> GetFieldItems()
    {
        var result = new List<DocumentQuery>();
        Load(result);
        return result;
    }

    private void Load(List<DocumentQuery> queries)
    {
        LoadStatus(queries);
        // With no status members there is nothing to enrich, so the configuration read is skipped.
        if (queries.Count == 0)
        {
            return;
        }

        // MongoCommandException derives from MongoException, so a command error with code 8000 is
        // swallowed by the first handler and any other command error reaches the second, which
        // rethrows unless the classifier reports restricted access. When swallowed, the entries
        // from the status pass are still returned.
        try
        {
            LoadConfiguration(queries);
        }
        catch (MongoCommandException ex) when (ex.Code == 8000)
        {
        }
        catch (MongoException ex)
        {
            if (!MongoErrorClassifier2.IsAccessRestricted(ex))
            {
                throw;
            }
        }
    }

    private void LoadStatus(ICollection<DocumentQuery> queries)
    {
        var converter = new BsonConverter();
        var status = _details.GetDocument(StringLookup.GetString(-1399448829), StringLookup.GetString(-1399673872));
        SetName(converter.FormatValue(GetRequired(status, StringLookup.GetString(-1399448048), StringLookup.GetString(-1399448829))));
        // A missing or non-array member element leaves the list empty, which makes Load stop after
        // this pass; the name has already been set.
        if (!status.TryGetValue(StringLookup.GetString(-1399448038), out var members) || !members.IsBsonArray)
        {
            return;
        }

        foreach (var member in members.AsBsonArray)
        {
            if (member.IsBsonDocument)
            {
                var memberDocument = member.AsBsonDocument;
                var address = converter.FormatValue(GetRequired(memberDocument, StringLookup.GetString(-1399710458), StringLookup.GetString(-1399448829)));
                var host = GetHost(address);
                var port = GetPort(address);
                var query = new DocumentQuery(host, port);
                // Mode, kind and rank are required; a member lacking any of them makes GetRequired
                // throw, ending the whole load.
                query.SetMode(ToDirection(BsonConverter.ToInt32(GetRequired(memberDocument, StringLookup.GetString(-1399448024), StringLookup.GetString(-1399448829)))));
                query.SetKind(ToKind(BsonConverter.ToInt32(GetRequired(memberDocument, StringLookup.GetString(-1399421198), StringLookup.GetString(-1399448829)))));
                query.SetRank(BsonConverter.ToInt32(GetRequired(memberDocument, StringLookup.GetString(-1399715747), StringLookup.GetString(-1399448829))));
                queries.Add(query);
            }
        }
    }

    private void LoadConfiguration(List<DocumentQuery> queries)
    {
        var converter = new BsonConverter();
        var collection = _details.GetStore(StringLookup.GetString(-1399713288)).GetCollection(StringLookup.GetString(-1399448003));
        // Each configuration document overwrites name, minimum and maximum, so with several
        // documents the last one processed wins.
        foreach (var configuration in collection.Find(FilterFactory.Empty()).ToEnumerable())
        {
            SetName(converter.FormatValue(GetRequired(configuration, StringLookup.GetString(-1399715747), StringLookup.GetString(-1399448003))));
            // Minimum is taken only from an Int32 value, while maximum accepts any numeric BSON
            // value converted to Int32; other types leave the current value.
            if (configuration.TryGetValue(StringLookup.GetString(-1399717360), out var minValue) && minValue.IsInt32)
            {
                SetMinCount(minValue.AsInt32);
            }

            if (configuration.TryGetValue(StringLookup.GetString(-1399447990), out var maxValue) && maxValue.IsNumeric)
            {
                SetMaxCount(BsonConverter.ToInt32(maxValue));
            }

            // Without a member array the method returns, so no later configuration document is
            // read.
            if (!configuration.TryGetValue(StringLookup.GetString(-1399448038), out var members) || !members.IsBsonArray)
            {
                return;
            }

            foreach (var member in members.AsBsonArray)
            {
                if (!member.IsBsonDocument)
                {
                    continue;
                }

                var memberDocument = member.AsBsonDocument;
                var address = converter.FormatValue(GetRequired(memberDocument, StringLookup.GetString(-1399711444), StringLookup.GetString(-1399448003)));
                var host = GetHost(address);
                var port = GetPort(address);
                // Members are matched by host and port; a configuration member with no status
                // entry is ignored rather than added.
                var query = queries.Find(item => item.GetKey() == host && item.GetLimit() == port);
                if (query == null)
                {
                    continue;
                }

                query.SetRank(BsonConverter.ToInt32(GetRequired(memberDocument, StringLookup.GetString(-1399715747), StringLookup.GetString(-1399448003))));
                if (memberDocument.TryGetValue(StringLookup.GetString(-1399447968), out var weight))
                {
                    query.SetWeight(BsonConverter.ToDouble(weight));
                }

                if (memberDocument.TryGetValue(StringLookup.GetString(-1399447945), out var enabled))
                {
                    // A present but non-boolean value sets the flag to false instead of leaving it
                    // unchanged; visible and read-only follow the same rule.
                    query.SetEnabled(enabled.IsBoolean && enabled.AsBoolean);
                }

                if (memberDocument.TryGetValue(StringLookup.GetString(-1399447679), out var visible))
                {
                    query.SetVisible(visible.IsBoolean && visible.AsBoolean);
                }

                if (memberDocument.TryGetValue(StringLookup.GetString(-1399447652), out var readOnly))
                {
                    query.SetReadOnly(readOnly.IsBoolean && readOnly.AsBoolean);
                }

                if (memberDocument.TryGetValue(StringLookup.GetString(-1399447647), out var skip))
                {
                    query.SetSkip(BsonConverter.ToInt32(skip));
                }

                if (memberDocument.TryGetValue(StringLookup.GetString(-1399447630), out var take))
                {
                    query.SetTake(BsonConverter.ToInt32(take));
                }

                if (memberDocument.TryGetValue(StringLookup.GetString(-1399447610), out var filter))
                {
                    // A non-document value becomes null through the as cast.
                    query.SetFilter(filter as BsonDocument);
                }
            }
        }
    }

    /// <summary>
    /// Returns the named element, or throws ScriptException whose message combines the source label
    /// and element name.
    /// </summary>
    private BsonValue GetRequired(BsonDocument document, string elementName, string source)
    {
        if (!document.TryGetValue(elementName, out var value))
        {
            throw new ScriptException(source + StringLookup.GetString(-1399447607) + elementName + StringLookup.GetString(-1399447597));
        }

        return value;
    }

    /// <summary>
    /// Maps numeric member state codes to kinds; 4, 6 and any code outside the listed ones,
    /// including negatives, become Unknown.
    /// </summary>
    private static ValueKind ToKind(int code)
    {
        switch (code)
        {
            case 0:
                return ValueKind.Startup;
            case 1:
                return ValueKind.Primary;
            case 2:
                return ValueKind.Secondary;
            case 3:
                return ValueKind.Recovering;
            case 5:
                return ValueKind.Startup2;
            case 6:
                return ValueKind.Unknown;
            case 7:
                return ValueKind.Arbiter;
            case 8:
                return ValueKind.Down;
            case 9:
                return ValueKind.Rollback;
            case 10:
                return ValueKind.Removed;
            default:
                return ValueKind.Unknown;
        }
    }

    /// <summary>
    /// Both -1 and 0 map to Down, 1 to Up, and anything else, such as 2, to Unknown.
    /// </summary>
    private static SortDirection ToDirection(int code)
    {
        if (code == -1 || code == 0)
        {
            return SortDirection.Down;
        }

        if (code == 1)
        {
            return SortDirection.Up;
        }

        return SortDirection.Unknown;
    }

    /// <summary>
    /// Port is the text after the first separator; with the separator at index 4, parsing starts at
    /// index 5. A missing separator or an unparsable remainder yields 27017.
    /// </summary>
    private static int GetPort(string address)
    {
        var index = address.IndexOf(StringLookup.GetString(-1399684180), StringComparison.InvariantCulture);
        if (index == -1)
        {
            return DefaultPort;
        }

        if (!int.TryParse(address.Substring(index + 1), out var port))
        {
            port = DefaultPort;
        }

        return port;
    }

    /// <summary>
    /// Host is the text before the first separator, or the whole address when there is none; an
    /// address starting with the separator gives an empty host.
    /// </summary>
    private static string GetHost(string address)
    {
        var index = address.IndexOf(StringLookup.GetString(-1399684180), StringComparison.InvariantCulture);
        if (index != -1)
        {
            return address.Substring(0, index);
        }

        return address;
    }

    public string GetName()
    {
        return _name;
    }

    private void SetName(string value)
    {
        _name = value;
    }

    public int GetMinCount()
    {
        return _minCount;
    }

    private void SetMinCount(int value)
    {
        _minCount = value;
    }

    public int GetMaxCount()
    {
        return _maxCount;
    }

    private void SetMaxCount(int value)
    {
        _maxCount = value;
    }
}
