/*
 * Builds IndexModel objects for one collection from two server sources. GetIndexes first reads the
 * system.indexes entries whose ns matches "<database>.<collection>". Then, on servers of version
 * 2.8 or later, it runs collstats and adds each index from its indexDetails section whose name was
 * not already found. Both paths share AddKeys, which records the key fields and derives the index
 * kind. The collstats path parses each index's JSON description and reads its options through the
 * small Read helpers.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal class IndexLoader : IOwnedQuery
{
    private readonly IDatabaseEngine databaseEngine;

    internal IndexLoader(IDatabaseEngine databaseEngine)
    {
        if (databaseEngine == null)
        {
            throw new ArgumentNullException("databaseEngine");
        }
        this.databaseEngine = databaseEngine;
    }

    /// <summary>
    /// Order matters here: system.indexes is read first, so when both sources report an index with
    /// the same name, the system.indexes version is the one kept.
    /// </summary>
    public IEnumerable<IndexModel> GetIndexes(IMongoStore store)
    {
        List<IndexModel> list = new List<IndexModel>();
        LoadFromSystemIndexes(store, list);
        if (databaseEngine.Version.IsAtLeast2_8())
        {
            LoadFromIndexDetails(store, list);
        }
        return list;
    }

    private void LoadFromSystemIndexes(IMongoStore store, List<IndexModel> indexes)
    {
        MongoCollection<BsonDocument> systemIndexes = databaseEngine.GetCollection("system.indexes");
        // Matches on the ns field; for example, database shop and collection orders give ns ==
        // "shop.orders".
        IMongoQuery query = BsonFilterFactory.FieldEquals("ns", (BsonValue)(store.GetDatabase.Title + "." + store.Title));
        foreach (BsonDocument item in systemIndexes.Find(query))
        {
            IndexModel index = new IndexModel();
            // name, v and key are read through the indexer and the As* accessors. An entry that
            // lacks one of them or holds another type therefore throws and stops the whole
            // listing.
            index.SetName(item["name"].AsString);
            index.SetLimit(item["v"].AsInt32);
            // A missing boolean option counts as false; a present one must be a BSON boolean.
            index.SetSparse((item.Contains("unique") && item["unique"].AsBoolean));
            index.SetUnique((item.Contains("dropDups") && item["dropDups"].AsBoolean));
            index.SetBackground((item.Contains("background") && item["background"].AsBoolean));
            index.SetEnabled((item.Contains("sparse") && item["sparse"].AsBoolean));
            BsonValue textIndexVersion;
            // textIndexVersion is accepted as Int32, Int64 or Double and converted with ToInt32.
            if (item.TryGetValue("textIndexVersion", out textIndexVersion) && ((textIndexVersion.IsInt32 || textIndexVersion.IsInt64) || textIndexVersion.IsDouble))
            {
                index.TextOptions().SetVersion(textIndexVersion.ToInt32());
            }
            BsonValue defaultLanguage;
            if (item.TryGetValue("default_language", out defaultLanguage) && defaultLanguage.IsString)
            {
                index.TextOptions().SetDefaultLanguage(defaultLanguage.AsString);
            }
            BsonValue languageOverride;
            if (item.TryGetValue("language_override", out languageOverride) && languageOverride.IsString)
            {
                index.TextOptions().SetLanguageOverride(languageOverride.AsString);
            }
            BsonValue weights;
            if (item.TryGetValue("weights", out weights) && weights.IsBsonDocument)
            {
                index.TextOptions().SetWeights(weights.AsBsonDocument);
            }
            BsonValue bucketSize;
            // IsNumeric already covers Double, so any numeric bucketSize is admitted and ToDouble
            // converts Int32 and Int64 values.
            if (item.TryGetValue("bucketSize", out bucketSize) && ((bucketSize.IsDouble || bucketSize.IsNumeric)))
            {
                index.ExpireAfter().SetBucketSize(bucketSize.ToDouble());
            }
            BsonValue bits;
            if (item.TryGetValue("bits", out bits) && ((bits.IsDouble || bits.IsNumeric)))
            {
                index.GeoOptions().SetBits(bits.ToDouble());
            }
            BsonValue min;
            if (item.TryGetValue("min", out min) && ((min.IsDouble || min.IsNumeric)))
            {
                index.GeoOptions().SetMin(min.ToDouble());
            }
            BsonValue max;
            if (item.TryGetValue("max", out max) && ((max.IsDouble || max.IsNumeric)))
            {
                index.GeoOptions().SetMax(max.ToDouble());
            }
            BsonValue sphereVersion;
            // 2dsphereIndexVersion accepts any numeric type and is converted with ToInt32.
            if (item.TryGetValue("2dsphereIndexVersion", out sphereVersion) && (((sphereVersion.IsInt32 || sphereVersion.IsInt64) || sphereVersion.IsDouble) || sphereVersion.IsNumeric))
            {
                index.BitOptions().SetBits(sphereVersion.ToInt32());
            }
            AddKeys(item["key"].AsBsonDocument, index);
            indexes.Add(index);
        }
    }

    /// <summary>
    /// Each key element is stored as it is, and its value, formatted to text, is mapped to an
    /// IndexKind. A const_0 result leaves the current kind untouched, so plain keys next to a
    /// special key do not reset it, and with several special keys the last one wins. Example: for
    /// key { a: 1, loc: "2dsphere" }, a leaves the kind alone and loc decides it.
    /// </summary>
    private static void AddKeys(IEnumerable<BsonElement> keys, IndexModel index)
    {
        BsonConverter converter = new BsonConverter();
        foreach (BsonElement item in keys)
        {
            BsonElementEntry field = new BsonElementEntry(item);
            index.Keys().Add(field);
            IndexKind kind = ParseIndexKind(converter.FormatValue(item.Value));
            if (IndexKind.const_0 != kind)
            {
                index.SetKind(kind);
            }
        }
    }

    private void LoadFromIndexDetails(IMongoStore store, List<IndexModel> indexes)
    {
        BsonValue indexDetails;
        // Servers from version 3 get collstats with indexDetails: true passed as an extra
        // argument; older servers get the bare collstats command. A reply without an indexDetails
        // field, or with one that is not a document, adds nothing.
        if (!(databaseEngine.Version.IsAtLeast3() ? databaseEngine.RunCommandWithArgs("collstats", store.Options.GetName(), new BsonDocument("indexDetails", new BsonBoolean(true))) : databaseEngine.RunStringCommand("collstats", store.Options.GetName())).TryGetValue("indexDetails", out indexDetails))
        {
            return;
        }
        if (!indexDetails.IsBsonDocument)
        {
            return;
        }
        foreach (BsonElement item in indexDetails.AsBsonDocument)
        {
            if (item.Value.IsBsonDocument)
            {
                // The element name under indexDetails is taken as the index name.
                string name = item.Name;
                BsonValue metadata;
                // Names already loaded from system.indexes are skipped, and an entry needs a
                // metadata field to go any further.
                if ((indexes.Find((IndexModel existing) => (existing.Name() == name)) == null) && item.Value.AsBsonDocument.TryGetValue("metadata", out metadata))
                {
                    BsonValue infoObj;
                    if (metadata.IsBsonDocument && metadata.AsBsonDocument.TryGetValue("infoObj", out infoObj) && infoObj.IsString)
                    {
                        BsonDocument bsonDocument;
                        // infoObj holds the index description as a JSON string. Text that
                        // BsonDocument.Parse rejects causes only that one index to be skipped,
                        // instead of failing the whole listing.
                        try
                        {
                            bsonDocument = BsonDocument.Parse(infoObj.AsString);
                        }
                        catch (Exception)
                        {
                            bsonDocument = null;
                        }
                        if (!(bsonDocument == null))
                        {
                            IndexModel index = new IndexModel();
                            index.SetName(name);
                            BsonValue key;
                            // Without a key document the index is dropped: no options are read and
                            // nothing is added.
                            if (bsonDocument.TryGetValue("key", out key) && key.IsBsonDocument)
                            {
                                AddKeys(key.AsBsonDocument, index);
                                ReadCommonOptions(bsonDocument, index);
                                ReadTextOptions(bsonDocument, index);
                                ReadBucketSize(bsonDocument, index);
                                ReadGeoOptions(bsonDocument, index);
                                ReadPartialFilter(bsonDocument, index);
                                indexes.Add(index);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// On this path bucketSize is read only as Int32; other numeric types are ignored.
    /// </summary>
    private static void ReadBucketSize(BsonDocument document, IndexModel index)
    {
        BsonValue bucketSize;
        if (document.TryGetValue("bucketSize", out bucketSize) && bucketSize.IsInt32)
        {
            index.ExpireAfter().SetBucketSize(bucketSize.AsInt32);
        }
    }

    /// <summary>
    /// min, max and bits are read here only as Int32, so a double such as -180.0 is not applied.
    /// </summary>
    private static void ReadGeoOptions(BsonDocument document, IndexModel index)
    {
        BsonValue min;
        if (document.TryGetValue("min", out min) && min.IsInt32)
        {
            index.GeoOptions().SetMin(min.AsInt32);
        }
        BsonValue max;
        if (document.TryGetValue("max", out max) && max.IsInt32)
        {
            index.GeoOptions().SetMax(max.AsInt32);
        }
        BsonValue bits;
        if (document.TryGetValue("bits", out bits) && bits.IsInt32)
        {
            index.GeoOptions().SetBits(bits.AsInt32);
        }
    }

    private void ReadPartialFilter(BsonDocument document, IndexModel index)
    {
        // Partial filter expressions are read only for servers from version 3.2.
        if (!databaseEngine.Version.IsAtLeast3_2())
        {
            return;
        }
        BsonValue filter;
        if (document.TryGetValue("partialFilterExpression", out filter) && filter.IsBsonDocument)
        {
            index.SetRaw(filter.AsBsonDocument);
        }
    }

    /// <summary>
    /// The setters are called only for true values; false or missing flags leave the IndexModel's
    /// defaults in place.
    /// </summary>
    private static void ReadCommonOptions(BsonDocument document, IndexModel index)
    {
        BsonValue version;
        if (document.TryGetValue("v", out version) && version.IsInt32)
        {
            index.SetLimit(version.AsInt32);
        }
        BsonValue unique;
        if (document.TryGetValue("unique", out unique) && unique.IsBoolean)
        {
            if (unique.AsBoolean)
            {
                index.SetSparse(true);
            }
        }
        BsonValue sparse;
        if (document.TryGetValue("sparse", out sparse) && sparse.IsBoolean)
        {
            if (sparse.AsBoolean)
            {
                index.SetEnabled(true);
            }
        }
    }

    private static void ReadTextOptions(BsonDocument document, IndexModel index)
    {
        BsonValue weights;
        if (document.TryGetValue("weights", out weights) && weights.IsBsonDocument)
        {
            index.TextOptions().SetWeights(weights.AsBsonDocument);
        }
        BsonValue defaultLanguage;
        if (document.TryGetValue("default_language", out defaultLanguage) && defaultLanguage.IsString)
        {
            index.TextOptions().SetDefaultLanguage(defaultLanguage.AsString);
        }
        BsonValue languageOverride;
        if (document.TryGetValue("language_override", out languageOverride) && languageOverride.IsString)
        {
            index.TextOptions().SetLanguageOverride(languageOverride.AsString);
        }
        BsonValue textIndexVersion;
        // Any numeric textIndexVersion is accepted and converted with ToInt32.
        if (document.TryGetValue("textIndexVersion", out textIndexVersion) && textIndexVersion.IsNumeric)
        {
            index.TextOptions().SetVersion(textIndexVersion.ToInt32());
        }
    }

    /// <summary>
    /// Only the five listed names map to special kinds. Any other text, such as a plain direction
    /// value, maps to const_0, which AddKeys treats as no special kind.
    /// </summary>
    private static IndexKind ParseIndexKind(string kindName)
    {
        switch (kindName)
        {
            case "text":
                return IndexKind.const_1;
            case "2d":
                return IndexKind.const_5;
            case "hashed":
                return IndexKind.const_3;
            case "2dsphere":
                return IndexKind.const_6;
            case "geoHaystack":
                return IndexKind.const_4;
            default:
                return IndexKind.const_0;
        }
    }
}
