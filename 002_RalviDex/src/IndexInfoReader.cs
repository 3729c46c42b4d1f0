/*
 * Collects index descriptions (QueryState) for the editor's collection from up to three sources
 * chosen by server version. When IsAtLeast3 holds, the driver's Indexes.List cursor is read first.
 * When IsAtLeast2_8 holds, index entries embedded in a stats command result are added; otherwise
 * the system indexes collection is queried. Entries from the stats result are skipped when an
 * index with the same name is already in the list, so earlier sources win. All sources share
 * AddKeys for key fields and index kind, and the first two share ReadOptions for the remaining
 * options.
 */
using System.Runtime.CompilerServices;

internal sealed class IndexInfoReader : IRecordProvider
{
    /// <summary>
    /// Server access used for version checks, commands and collection lookups; must not be null.
    /// </summary>
    private readonly IMongoStore2 store;

    internal IndexInfoReader(IMongoStore2 store)
    {
        if (store == null)
            throw new System.ArgumentNullException(StringLookup.GetString(-1399450741));
        this.store = store;
    }

    public System.Collections.Generic.IEnumerable<QueryState> GetQueries(IUserEditor editor)
    {
        System.Collections.Generic.List<QueryState> indexes = new System.Collections.Generic.List<QueryState>();
        // Order matters: ReadFromListIndexes runs before ReadFromCollectionStats so that the name
        // check there sees its results.
        if (this.store.GetServer().IsAtLeast3())
            this.ReadFromListIndexes(editor, indexes);
        if (this.store.GetServer().IsAtLeast2_8())
            this.ReadFromCollectionStats(editor, indexes);
        else
        {
            // On older servers, a MongoException classed as access-restricted is swallowed,
            // leaving whatever was read so far, possibly nothing; any other exception propagates.
            try
            {
                this.ReadFromSystemIndexes(editor, indexes);
            }
            catch (MongoDB.Driver.MongoException exception)
            {
                if (!MongoErrorClassifier2.IsAccessRestricted(exception))
                    throw;
            }
        }

        return indexes;
    }

    /// <summary>
    /// Entries without a string name or without a key document are skipped; options are read before
    /// the key check, but only entries with keys are added.
    /// </summary>
    private void ReadFromListIndexes(IUserEditor editor, System.Collections.Generic.List<QueryState> indexes)
    {
        foreach (MongoDB.Bson.BsonDocument document in MongoDB.Driver.IAsyncCursorExtensions.ToEnumerable<MongoDB.Bson.BsonDocument>(editor.GetCollection().Indexes.List(default(System.Threading.CancellationToken)), default(System.Threading.CancellationToken)))
        {
            QueryState index;
            MongoDB.Bson.BsonValue name;
            if (document.TryGetValue(StringLookup.GetString(-1399710458), out name) && name.IsString)
            {
                index = new QueryState();
                index.SetName(name.AsString);
                this.ReadOptions(document, index);
                MongoDB.Bson.BsonValue keys;
                if (document.TryGetValue(StringLookup.GetString(-1399738350), out keys) && keys.IsBsonDocument)
                {
                    AddKeys(keys.AsBsonDocument, index);
                    indexes.Add(index);
                }
            }
        }
    }

    /// <summary>
    /// Queries the collection named by the lookup string for entries whose field equals the entry
    /// tooltip, a lookup separator and the editor tooltip joined together. Name, version and keys
    /// are read with the indexer and As casts, so an entry that lacks them or holds other types
    /// throws, and because GetQueries catches only MongoException, that exception leaves
    /// GetQueries.
    /// </summary>
    private void ReadFromSystemIndexes(IUserEditor editor, System.Collections.Generic.List<QueryState> indexes)
    {
        MongoDB.Driver.IMongoCollection<MongoDB.Bson.BsonDocument> collection = this.store.GetCollection(StringLookup.GetString(-1399450722));
        QueryState index;
        MongoDB.Bson.BsonValue sphereVersion, textVersion, bucketSize, bits, min, max;
        MongoDB.Driver.FilterDefinition<MongoDB.Bson.BsonDocument> filter = MongoDB.Driver.Builders<MongoDB.Bson.BsonDocument>.Filter.Eq<string>((MongoDB.Driver.FieldDefinition<MongoDB.Bson.BsonDocument, string>)StringLookup.GetString(-1399720842), editor.GetEntry().GetTooltip() + StringLookup.GetString(-1399670158) + editor.GetTooltip());
        foreach (MongoDB.Bson.BsonDocument document in MongoDB.Driver.IAsyncCursorSourceExtensions.ToEnumerable<MongoDB.Bson.BsonDocument>(MongoDB.Driver.IMongoCollectionExtensions.Find<MongoDB.Bson.BsonDocument>(collection, filter, null), default(System.Threading.CancellationToken)))
        {
            // Unlike ReadOptions, this path also reads the drop-duplicates and sparse flags, skips
            // the partial filter, and takes only numeric values for bucket size, geo bounds and
            // versions.
            index = new QueryState();
            index.SetName(document[StringLookup.GetString(-1399710458)].AsString);
            index.SetVersion(document[StringLookup.GetString(-1399450709)].AsInt32);
            // Each flag is true only when present and true; a present non-boolean value makes
            // AsBoolean throw.
            index.SetUnique(document.Contains(StringLookup.GetString(-1399738266)) && document[StringLookup.GetString(-1399738266)].AsBoolean);
            index.SetDropDuplicates(document.Contains(StringLookup.GetString(-1399448215)) && document[StringLookup.GetString(-1399448215)].AsBoolean);
            index.SetSparse(document.Contains(StringLookup.GetString(-1399448232)) && document[StringLookup.GetString(-1399448232)].AsBoolean);
            index.SetBackground(document.Contains(StringLookup.GetString(-1399448200)) && document[StringLookup.GetString(-1399448200)].AsBoolean);
            // The text index version accepts Int32, Int64 or Double values; other types leave it
            // unset.
            if (document.TryGetValue(StringLookup.GetString(-1399450701), out textVersion))
            {
                if (textVersion.IsInt32 || textVersion.IsInt64 || textVersion.IsDouble)
                    index.GetTextOptions().SetTextIndexVersion(textVersion.ToInt32());
            }

            MongoDB.Bson.BsonValue defaultLanguage;
            if (document.TryGetValue(StringLookup.GetString(-1399450995), out defaultLanguage) && defaultLanguage.IsString)
                index.GetTextOptions().SetDefaultLanguage(defaultLanguage.AsString);
            MongoDB.Bson.BsonValue languageOverride;
            if (document.TryGetValue(StringLookup.GetString(-1399450972), out languageOverride) && languageOverride.IsString)
                index.GetTextOptions().SetLanguageOverride(languageOverride.AsString);
            MongoDB.Bson.BsonValue weights;
            if (document.TryGetValue(StringLookup.GetString(-1399450948), out weights) && weights.IsBsonDocument)
                index.GetTextOptions().SetWeights(weights.AsBsonDocument);
            // The bucket size is read only from servers below 5.
            if (this.store.GetServer().IsBelow5() && document.TryGetValue(StringLookup.GetString(-1399450942), out bucketSize))
            {
                if (bucketSize.IsDouble || bucketSize.IsNumeric)
                    index.GetBucketSize().SetValue(bucketSize.ToDouble());
            }

            // Bits, min and max are set only from numeric values; a value of another type is
            // ignored rather than converted.
            if (document.TryGetValue(StringLookup.GetString(-1399450925), out bits))
            {
                if (bits.IsDouble || bits.IsNumeric)
                    index.GetGeoOptions().SetBits(bits.ToDouble());
            }

            if (document.TryGetValue(StringLookup.GetString(-1399450906), out min))
            {
                if (min.IsDouble || min.IsNumeric)
                    index.GetGeoOptions().SetMin(min.ToDouble());
            }

            if (document.TryGetValue(StringLookup.GetString(-1399450904), out max))
            {
                if (max.IsDouble || max.IsNumeric)
                    index.GetGeoOptions().SetMax(max.ToDouble());
            }

            if (document.TryGetValue(StringLookup.GetString(-1399450678), out sphereVersion))
            {
                if (sphereVersion.IsInt32 || sphereVersion.IsInt64 || sphereVersion.IsDouble || sphereVersion.IsNumeric)
                    index.GetSphereOptions().SetIndexVersion(sphereVersion.ToInt32());
            }

            MongoDB.Bson.BsonValue expiration;
            // Presence alone enables expiry; the seconds come from BsonConverter.ToInt32 whatever
            // the stored type.
            if (document.TryGetValue(StringLookup.GetString(-1399451120), out expiration))
            {
                index.SetExpireEnabled(true);
                index.SetExpireAfterSeconds(BsonConverter.ToInt32(expiration));
            }

            AddKeys(document[StringLookup.GetString(-1399738350)].AsBsonDocument, index);
            indexes.Add(index);
        }
    }

    /// <summary>
    /// Adds each key element as a BsonFieldView in document order and derives the index kind from
    /// the formatted key values. Plain values map to IndexKind.None and leave the kind as it is,
    /// while each special value overwrites it, so with two special keys the later one decides.
    /// </summary>
    private static void AddKeys(System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonElement> keys, QueryState index)
    {
        IndexKind kind;
        BsonConverter converter = new BsonConverter();
        foreach (MongoDB.Bson.BsonElement key in keys)
        {
            BsonFieldView field = new BsonFieldView(key);
            index.GetKeys().Add(field);
            kind = GetIndexKind(converter.FormatValue(key.Value));
            if (kind != IndexKind.None)
                index.SetKind(kind);
        }
    }

    /// <summary>
    /// Runs the stats command for the editor's connection name and reads the sub-document stored
    /// under the same key that the option document sets to true. Each element of it names an index,
    /// and its value nests a string that is parsed as a document holding keys and options.
    /// </summary>
    private void ReadFromCollectionStats(IUserEditor editor, System.Collections.Generic.List<QueryState> indexes)
    {
        MongoDB.Bson.BsonDocument info;
        QueryState index;
        IndexInfoReader.NameMatcher matcher;
        MongoDB.Bson.BsonValue details;
        // The indexDetails option is sent only to servers without the version flag (ProductVersion.IsPreview,
        // which MongoConnector sets for hosted servers); otherwise the plain stats command is run.
        if (!(this.store.GetServer().IsAtLeast3() && !this.store.GetServer().IsPreview() ? this.store.RunCommandDocument(StringLookup.GetString(-1399449091), editor.GetConnection().GetName(), new MongoDB.Bson.BsonDocument(StringLookup.GetString(-1399450643), new MongoDB.Bson.BsonBoolean(true))) : this.store.RunCommandString(StringLookup.GetString(-1399449091), editor.GetConnection().GetName())).TryGetValue(StringLookup.GetString(-1399450643), out details))
            return;
        // Neither a missing entry nor a non-document value adds anything from this source.
        if (!details.IsBsonDocument)
            return;
        foreach (MongoDB.Bson.BsonElement element in details.AsBsonDocument)
        {
            // A fresh matcher for each element holds the name that the Find predicate compares
            // against.
            matcher = new IndexInfoReader.NameMatcher();
            if (element.Value.IsBsonDocument)
            {
                MongoDB.Bson.BsonValue metadata, infoObject, keys;
                matcher.Name = element.Name;
                // Skips names already collected and any element lacking the nested string; the
                // lookup is a linear scan, so each element costs one pass over the list.
                if (indexes.Find(new System.Predicate<QueryState>(matcher.MatchesName)) == null && element.Value.AsBsonDocument.TryGetValue(StringLookup.GetString(-1399450632), out metadata) && metadata.IsBsonDocument && metadata.AsBsonDocument.TryGetValue(StringLookup.GetString(-1399450865), out infoObject) && infoObject.IsString)
                {
                    // Malformed text is treated as absent: the parse exception is caught and the
                    // element is skipped.
                    try
                    {
                        info = MongoDB.Bson.BsonDocument.Parse(infoObject.AsString);
                    }
                    catch (System.Exception)
                    {
                        info = null;
                    }

                    if (!(info == null))
                    {
                        index = new QueryState();
                        index.SetName(matcher.Name);
                        // Only entries with a key document are added; options are read after the
                        // keys here, unlike the list path.
                        if (info.TryGetValue(StringLookup.GetString(-1399738350), out keys) && keys.IsBsonDocument)
                        {
                            AddKeys(keys.AsBsonDocument, index);
                            this.ReadOptions(info, index);
                            indexes.Add(index);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fixed order of option readers shared by the list and stats paths. Each reader only touches
    /// options whose keys are present, except ReadExpiration, which also clears expiry when its key
    /// is absent.
    /// </summary>
    private void ReadOptions(MongoDB.Bson.BsonDocument document, QueryState index)
    {
        ReadFlags(document, index);
        ReadTextOptions(document, index);
        ReadBucketSize(document, index);
        ReadGeoOptions(document, index);
        this.ReadPartialFilter(document, index);
        this.ReadExpiration(document, index);
    }

    private static void ReadBucketSize(MongoDB.Bson.BsonDocument document, QueryState index)
    {
        MongoDB.Bson.BsonValue bucketSize;
        if (document.TryGetValue(StringLookup.GetString(-1399450942), out bucketSize))
            index.GetBucketSize().SetValue(BsonConverter.ToDouble(bucketSize));
    }

    private static void ReadGeoOptions(MongoDB.Bson.BsonDocument document, QueryState index)
    {
        MongoDB.Bson.BsonValue min;
        if (document.TryGetValue(StringLookup.GetString(-1399450906), out min))
            index.GetGeoOptions().SetMin(BsonConverter.ToDouble(min));
        MongoDB.Bson.BsonValue max;
        if (document.TryGetValue(StringLookup.GetString(-1399450904), out max))
            index.GetGeoOptions().SetMax(BsonConverter.ToDouble(max));
        MongoDB.Bson.BsonValue bits;
        if (document.TryGetValue(StringLookup.GetString(-1399450925), out bits))
            index.GetGeoOptions().SetBits(BsonConverter.ToDouble(bits));
    }

    /// <summary>
    /// Partial filters are read only from servers at least 3.2 and only when stored as a document,
    /// which is kept via SetExtraOptions.
    /// </summary>
    private void ReadPartialFilter(MongoDB.Bson.BsonDocument document, QueryState index)
    {
        if (!this.store.GetServer().IsAtLeast3_2())
            return;
        MongoDB.Bson.BsonValue filter;
        if (!document.TryGetValue(StringLookup.GetString(-1399450894), out filter))
            return;
        if (filter.IsBsonDocument)
            index.SetExtraOptions(filter.AsBsonDocument);
    }

    private void ReadExpiration(MongoDB.Bson.BsonDocument document, QueryState index)
    {
        MongoDB.Bson.BsonValue expiration;
        if (!document.TryGetValue(StringLookup.GetString(-1399451120), out expiration))
        {
            index.SetExpireEnabled(false);
            return;
        }

        index.SetExpireEnabled(true);
        index.SetExpireAfterSeconds(BsonConverter.ToInt32(expiration));
    }

    /// <summary>
    /// Sets the version only for Int32 values and sets unique and background only to true, so a
    /// false or missing flag keeps whatever QueryState already holds.
    /// </summary>
    private static void ReadFlags(MongoDB.Bson.BsonDocument document, QueryState index)
    {
        MongoDB.Bson.BsonValue version;
        if (document.TryGetValue(StringLookup.GetString(-1399450709), out version))
            if (version.IsInt32)
                index.SetVersion(version.AsInt32);
        MongoDB.Bson.BsonValue unique;
        if (document.TryGetValue(StringLookup.GetString(-1399738266), out unique))
            if (unique.IsBoolean)
                if (unique.AsBoolean)
                    index.SetUnique(true);
        MongoDB.Bson.BsonValue background;
        if (document.TryGetValue(StringLookup.GetString(-1399448200), out background))
        {
            if (background.IsBoolean)
                if (background.AsBoolean)
                    index.SetBackground(true);
        }
    }

    /// <summary>
    /// The text index version here accepts any numeric type, whereas the system path checks for
    /// Int32, Int64 or Double.
    /// </summary>
    private static void ReadTextOptions(MongoDB.Bson.BsonDocument document, QueryState index)
    {
        MongoDB.Bson.BsonValue weights;
        if (document.TryGetValue(StringLookup.GetString(-1399450948), out weights))
            if (weights.IsBsonDocument)
                index.GetTextOptions().SetWeights(weights.AsBsonDocument);
        MongoDB.Bson.BsonValue defaultLanguage;
        if (document.TryGetValue(StringLookup.GetString(-1399450995), out defaultLanguage))
            if (defaultLanguage.IsString)
                index.GetTextOptions().SetDefaultLanguage(defaultLanguage.AsString);
        MongoDB.Bson.BsonValue languageOverride;
        if (document.TryGetValue(StringLookup.GetString(-1399450972), out languageOverride))
            if (languageOverride.IsString)
                index.GetTextOptions().SetLanguageOverride(languageOverride.AsString);
        MongoDB.Bson.BsonValue textVersion;
        if (document.TryGetValue(StringLookup.GetString(-1399450701), out textVersion))
            if (textVersion.IsNumeric)
                index.GetTextOptions().SetTextIndexVersion(textVersion.ToInt32());
    }

    /// <summary>
    /// Exact, case-sensitive string match against five lookup values; anything else, including an
    /// empty string, gives IndexKind.None.
    /// </summary>
    private static IndexKind GetIndexKind(string value)
    {
        if (value == StringLookup.GetString(-1399710455))
            return IndexKind.Hashed;
        if (value == StringLookup.GetString(-1399451032))
            return IndexKind.GeoHaystack;
        if (value == StringLookup.GetString(-1399451063))
            return IndexKind.Geo2D;
        if (value == StringLookup.GetString(-1399451023))
            return IndexKind.Text;
        if (value == StringLookup.GetString(-1399451042))
            return IndexKind.Geo2DSphere;
        return IndexKind.None;
    }

    /// <summary>
    /// Holds the name for the Predicate passed to List.Find; MatchesName uses ordinal string
    /// equality.
    /// </summary>
    private sealed class NameMatcher
    {
        public string Name;

        public NameMatcher()
        {
        }

        internal bool MatchesName(QueryState index)
        {
            return index.GetName() == this.Name;
        }
    }
}
