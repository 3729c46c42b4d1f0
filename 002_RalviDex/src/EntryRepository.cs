/*
 * Reads every document of one fixed collection in one fixed database through the IPageDetails
 * client and turns each into a SnapshotRecord. ParseEntry takes a required name and a required
 * endpoint string, which ParseEndpoint splits with a regular expression into host, router address
 * and port. An optional field, when present, becomes the record's offset. A malformed endpoint or
 * non-integer port throws FormatException and aborts the whole load.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MongoDB.Bson;
using MongoDB.Driver;

internal sealed class EntryRepository : IEntryListProvider
{
    private readonly IPageDetails client;

    internal EntryRepository(IPageDetails mongoClientProxy)
    {
        if (mongoClientProxy == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399448142));
        }
        client = mongoClientProxy;
    }

    public List<SnapshotRecord> LoadEntries()
    {
        List<SnapshotRecord> entries = new List<SnapshotRecord>();
        // The empty filter matches all documents; the using block disposes the cursor even if
        // parsing throws midway.
        using (IAsyncCursor<BsonDocument> cursor = client.GetStore(StringLookup.GetString(-1399714510)).GetCollection(StringLookup.GetString(-1399448123)).Find(FilterFactory.Empty(), null).ToCursor())
        {
            while (cursor.MoveNext())
            {
                foreach (BsonDocument current in cursor.Current)
                {
                    entries.Add(ParseEntry(current));
                }
            }
        }
        return entries;
    }

    private static SnapshotRecord ParseEntry(BsonDocument document)
    {
        // A missing name or endpoint field makes the BsonDocument indexer throw, and a non-string
        // value makes AsString throw.
        string name = document[StringLookup.GetString(-1399715747)].AsString;
        ParseEndpoint(document[StringLookup.GetString(-1399711444)].AsString, out string host, out string routerAddress, out int port);
        SnapshotRecord entry = new SnapshotRecord(name, host, routerAddress, port);
        BsonValue value;
        if (document.TryGetValue(StringLookup.GetString(-1399441082), out value))
        {
            entry.SetOffset(BsonConverter.ToLongValue(value));
        }
        return entry;
    }

    private static void ParseEndpoint(string endpoint, out string host, out string routerAddress, out int port)
    {
        Match match = Regex.Match(endpoint, StringLookup.GetString(-1399448118));
        if (!match.Success)
        {
            throw new FormatException(StringLookup.GetString(-1399448094) + endpoint + StringLookup.GetString(-1399676314));
        }
        host = match.Groups[2].Value;
        routerAddress = match.Groups[3].Value;
        // int.MinValue is the failure sentinel, so port text that parses to exactly int.MinValue
        // is rejected too.
        port = TextHelpers2.ParseIntOrDefault(match.Groups[4].Value, int.MinValue);
        if (port == int.MinValue)
        {
            throw new FormatException(StringLookup.GetString(-1399448314) + endpoint + StringLookup.GetString(-1399676314));
        }
    }
}
