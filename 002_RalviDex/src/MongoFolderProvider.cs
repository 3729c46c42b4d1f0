/*
 * Builds CollectionOptions3 records for the database behind an IMongoStore2, either all of them or
 * one by name, from up to three sources. On servers that fail the IsAtLeast4_2 check it first
 * reads a namespace collection. When that yields nothing and IsAtLeast2_8 holds, it runs a command
 * and parses the batch array in the reply instead. ApplyOptions and its helpers copy each entry's
 * settings document onto the record. When the store is open, tag names from a separate collection
 * are attached last. Every step shares the store given to the constructor and fills one list
 * passed between the helpers.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
internal sealed class MongoFolderProvider : IEntryLookup
{
    /// <summary>
    /// The source of every server check, collection handle and command run in this class.
    /// </summary>
    private readonly IMongoStore2 store;
    internal MongoFolderProvider(IMongoStore2 store)
    {
        // A null store is rejected here, so later methods call store members without null checks.
        this.store = store ?? throw new ArgumentNullException(StringLookup.GetString(-1399450851));
    }
    /// <summary>
    /// An empty name acts as "no name filter" throughout the helpers. With listAll true,
    /// LoadFromCommand may add its extra flags and skips per-entry settings, so these records carry
    /// names and kinds only.
    /// </summary>
    public IEnumerable<CollectionOptions3> GetAll()
    {
        return LoadCollections(string.Empty, true);
    }
    public CollectionOptions3 GetByName(string name)
    {
        // With listAll false, settings are parsed. An empty name is also treated as no filter
        // here, so the first collection found would be returned.
        List<CollectionOptions3> found = LoadCollections(name, false);
        if (found.Count != 0)
        {
            return found[0];
        }
        return null;
    }
    /// <summary>
    /// The sources run in a fixed order and fill one list; later steps only add missing names or
    /// update records already present.
    /// </summary>
    private List<CollectionOptions3> LoadCollections(string name, bool listAll)
    {
        List<CollectionOptions3> result = new List<CollectionOptions3>();
        // Only servers failing IsAtLeast4_2 read namespaces. An access-restricted MongoException
        // is swallowed so the command path below can still run; any other MongoException is
        // rethrown.
        if (!store.GetServer().IsAtLeast4_2())
        {
            try
            {
                LoadFromNamespaces(name, result);
            }
            catch (MongoException ex)
            {
                if (!MongoErrorClassifier2.IsAccessRestricted(ex))
                {
                    throw;
                }
            }
        }
        // The command runs only when nothing was found so far. For example, a server passing both
        // checks skips the namespace read, leaves the list empty, and so takes its records only
        // from the command.
        if ((result.Count == 0) && store.GetServer().IsAtLeast2_8())
        {
            LoadFromCommand(name, result, listAll);
        }
        // Tags come last because ApplyTags can only update records already in the list.
        if (store.IsOpen())
        {
            LoadTags(name, result);
        }
        return result;
    }
    private void LoadTags(string name, List<CollectionOptions3> collections)
    {
        IMongoCollection<BsonDocument> tagCollection = store.GetDatabaseStore().GetCollection(StringLookup.GetString(-1399450848));
        BsonDocument entry;
        string fullName;
        // With a name, one document is fetched by an id built from the store name, a fixed
        // separator text and the name. A missing document or a non-document tags value leaves the
        // records unchanged.
        if (name != string.Empty)
        {
            entry = tagCollection.Find(FilterFactory.ById(store.GetName() + StringLookup.GetString(-1399670158) + name)).FirstOrDefault();
            BsonValue tags;
            if ((entry != null) && entry.TryGetValue(StringLookup.GetString(-1399738350), out tags) && tags.IsBsonDocument)
            {
                ApplyTags(collections, name, tags.AsBsonDocument);
                return;
            }
        }
        else
        {
            // Without a name, every document matched by FilterFactory.Contains on the store name
            // plus separator is read. The collection name is the text after the store name and one
            // further character: a store name of 5 characters gives Substring(6).
            foreach (BsonDocument document in tagCollection.Find(FilterFactory.Contains(StringLookup.GetString(-1399715747), store.GetName() + StringLookup.GetString(-1399670158))).ToEnumerable())
            {
                // A value that is not a BsonString gives null through the as-cast, and that
                // document is skipped.
                fullName = (document.GetValue(StringLookup.GetString(-1399715747)) as BsonString)?.Value;
                if (fullName != null)
                {
                    string collectionName = fullName.Substring(store.GetName().Length + 1);
                    BsonValue tags;
                    if (document.TryGetValue(StringLookup.GetString(-1399738350), out tags) && tags.IsBsonDocument)
                    {
                        ApplyTags(collections, collectionName, tags.AsBsonDocument);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Tags are replaced, not merged: the existing list is cleared, then each element name of the
    /// tags document is added, not its value. For example, a tags document with elements a and b
    /// yields exactly [a, b]. A name with no record in the list is ignored.
    /// </summary>
    private void ApplyTags(List<CollectionOptions3> collections, string name, BsonDocument tags)
    {
        string collectionName = name;
        CollectionOptions3 options = collections.Find(new Predicate<CollectionOptions3>(item => item.GetName() == collectionName));
        if (options == null)
        {
            return;
        }
        options.GetTags()
            .Clear();
        foreach (BsonElement tag in tags)
        {
            options.GetTags()
                .Add(tag.Name);
        }
    }
    private void LoadFromNamespaces(string name, List<CollectionOptions3> collections)
    {
        CollectionOptions3 options;
        IMongoCollection<BsonDocument> namespaces = store.GetCollection(StringLookup.GetString(-1399450830));
        IEnumerable<BsonDocument> entries;
        // The empty filter returns every namespace entry. ParseNamespaceEntry drops those not
        // starting with this store's prefix.
        if (name == string.Empty)
        {
            entries = namespaces.Find(FilterFactory.Empty()).ToEnumerable();
        }
        else
        {
            // Exact match on the full name, that is, store name, separator and collection name.
            FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq(StringLookup.GetString(-1399710458), store.GetName() + StringLookup.GetString(-1399670158) + name);
            entries = namespaces.Find(filter).ToEnumerable();
        }
        foreach (BsonDocument entry in entries)
        {
            options = ParseNamespaceEntry(entry);
            // Entries rejected by ParseNamespaceEntry (null) and names containing a fixed text are
            // left out.
            if ((options != null) && !options.GetName()
                .Contains(StringLookup.GetString(-1399810270)))
            {
                collections.Add(options);
            }
        }
    }
    private void LoadFromCommand(string name, List<CollectionOptions3> collections, bool listAll)
    {
        // The command document starts with one key set to 1. The two boolean flags are added only
        // when listing all and the server passes SupportsAuthorizedCollections.
        Dictionary<string, object> command = new Dictionary<string, object>() { { StringLookup.GetString(-1399449224), 1 } };
        if (listAll && store.GetServer().SupportsAuthorizedCollections())
        {
            command.Add(StringLookup.GetString(-1399714408), true);
            command.Add(StringLookup.GetString(-1399450806), true);
        }
        BsonDocument commandDocument = new BsonDocument(command);
        BsonValue cursor;
        // A reply without a cursor document, or a cursor without a batch array, ends the method
        // with nothing added and no exception.
        if (!store.RunDocument(commandDocument)
            .TryGetValue(StringLookup.GetString(-1399450770), out cursor)
            || !cursor.IsBsonDocument)
        {
            return;
        }
        BsonValue batch;
        if (!cursor.AsBsonDocument.TryGetValue(StringLookup.GetString(-1399450765), out batch) || !batch.IsBsonArray)
        {
            return;
        }
        foreach (BsonValue item in batch.AsBsonArray)
        {
            // FolderNameMatch holds the entry name so that its MatchesName can serve as the
            // predicate for List.Find.
            MongoFolderProvider.FolderNameMatch match = new MongoFolderProvider.FolderNameMatch();
            BsonDocument entry = (BsonDocument)item;
            BsonValue entryName;
            if ((entry == null) || !entry.TryGetValue(StringLookup.GetString(-1399710458), out entryName) || !entryName.IsString)
            {
                continue;
            }
            match.FolderName = entryName.AsString;
            // When a name was asked for, only an exactly equal entry name passes.
            if ((name != string.Empty) && (name != match.FolderName))
            {
                continue;
            }
            // Names already in the list, for example from the namespace read, are not added a
            // second time.
            if (collections.Find(new Predicate<CollectionOptions3>(match.MatchesName)) != null)
            {
                continue;
            }
            CollectionOptions3 options = new CollectionOptions3(match.FolderName, false);
            BsonValue type;
            // One type text gives Regular and another gives TimeSeries. Any other string drops the
            // entry entirely. A missing or non-string type keeps the kind from the constructor,
            // and the entry is still added.
            if (entry.TryGetValue(StringLookup.GetString(-1399451508), out type) && type.IsString)
            {
                string typeName = type.AsString;
                if (typeName == StringLookup.GetString(-1399394434))
                {
                    options.SetPaddingMode(CollectionKind.Regular);
                }
                else if (typeName == StringLookup.GetString(-1399451497))
                {
                    options.SetPaddingMode(CollectionKind.TimeSeries);
                }
                else
                {
                    continue;
                }
            }
            BsonValue settings;
            // Settings are parsed only for single-name lookups. The kind is set before
            // ApplyOptions runs, which ApplyTimeSeries depends on.
            if (!listAll && entry.TryGetValue(StringLookup.GetString(-1399451488), out settings) && settings.IsBsonDocument)
            {
                ApplyOptions(settings.AsBsonDocument, options);
            }
            collections.Add(options);
        }
    }
    /// <summary>
    /// The entry must hold a string under the name key, since the indexer and AsString throw
    /// otherwise. Names outside this store's prefix give null. Otherwise the prefix is cut off: a
    /// prefix of 4 characters on a 10-character name leaves the last 6.
    /// </summary>
    private CollectionOptions3 ParseNamespaceEntry(BsonDocument entry)
    {
        string prefix = store.GetName() + StringLookup.GetString(-1399670158);
        string fullName = entry[StringLookup.GetString(-1399710458)].AsString;
        if (!fullName.StartsWith(prefix))
        {
            return null;
        }
        CollectionOptions3 options = new CollectionOptions3(fullName.Substring(prefix.Length), false);
        BsonValue settings;
        if (entry.TryGetValue(StringLookup.GetString(-1399451488), out settings) && settings.IsBsonDocument)
        {
            ApplyOptions(settings.AsBsonDocument, options);
        }
        return options;
    }
    private void ApplyOptions(BsonDocument settings, CollectionOptions3 options)
    {
        // Any entry that has a settings document is marked with SetSystem(true) before its fields
        // are read. Each field is copied only when present and of the expected type; otherwise the
        // record keeps its prior value.
        options.SetSystem(true);
        BsonValue capped;
        if (settings.TryGetValue(StringLookup.GetString(-1399451466), out capped) && capped.IsBoolean)
        {
            options.SetCapped(capped.AsBoolean);
        }
        BsonValue maxDocuments;
        if (settings.TryGetValue(StringLookup.GetString(-1399593498), out maxDocuments))
        {
            // Int32, Int64 and double are accepted. The cast truncates a double toward zero, so
            // 1000.9 becomes 1000. Any other BSON type is ignored.
            if (maxDocuments.IsInt32)
            {
                options.SetMaxDocuments(maxDocuments.AsInt32);
            }
            else if (maxDocuments.IsInt64)
            {
                options.SetMaxDocuments(maxDocuments.AsInt64);
            }
            else if (maxDocuments.IsDouble)
            {
                options.SetMaxDocuments((long)maxDocuments.AsDouble);
            }
        }
        BsonValue maxSize;
        if (settings.TryGetValue(StringLookup.GetString(-1399450904), out maxSize))
        {
            // Only Int32 and Int64 are read for this field; a double is ignored.
            if (maxSize.IsInt32)
            {
                options.SetMaxSize(maxSize.AsInt32);
            }
            else if (maxSize.IsInt64)
            {
                options.SetMaxSize(maxSize.AsInt64);
            }
        }
        BsonValue autoIndexed;
        if (settings.TryGetValue(StringLookup.GetString(-1399451461), out autoIndexed) && autoIndexed.IsBoolean)
        {
            options.SetAutoIndexed(autoIndexed.AsBoolean);
        }
        BsonValue validator;
        if (settings.TryGetValue(StringLookup.GetString(-1399451435), out validator) && validator.IsBsonDocument)
        {
            options.SetValidator(validator.AsBsonDocument);
        }
        BsonValue expireAfter;
        // Any numeric value is converted by BsonConverter.ToInt32 and stored through SetOrdinal on
        // the object returned by GetCollation.
        if (settings.TryGetValue(StringLookup.GetString(-1399451120), out expireAfter) && expireAfter.IsNumeric)
        {
            options.GetCollation()
                .SetOrdinal(BsonConverter.ToInt32(expireAfter));
        }
        // The helpers run after the plain fields. ApplyTimeSeries reads the kind, which the caller
        // must set beforehand.
        ApplyValidation(settings, options);
        ApplyCollation(settings, options);
        ApplyTimeSeries(settings, options);
    }
    /// <summary>
    /// Level and action are read only when the indexDefaults document exists; without it, none of
    /// the three values is set. LevelConverter.ParseLevel and SeverityLabels.LabelToSeverity
    /// convert the two strings.
    /// </summary>
    private static void ApplyValidation(BsonDocument settings, CollectionOptions3 options)
    {
        BsonValue indexDefaults;
        if (!settings.TryGetValue(StringLookup.GetString(-1399439735), out indexDefaults) || !indexDefaults.IsBsonDocument)
        {
            return;
        }
        options.SetIndexDefaults(indexDefaults.AsBsonDocument);
        BsonValue level;
        if (settings.TryGetValue(StringLookup.GetString(-1399439719), out level) && level.IsString)
        {
            options.SetValidationLevel(LevelConverter.ParseLevel(level.AsString));
        }
        BsonValue action;
        if (settings.TryGetValue(StringLookup.GetString(-1399439689), out action) && action.IsString)
        {
            options.SetValidationAction(SeverityLabels.LabelToSeverity(action.AsString));
        }
    }
    private void ApplyCollation(BsonDocument settings, CollectionOptions3 options)
    {
        // The whole collation step is skipped when the server fails SupportsCollation, even if the
        // settings hold a collation document.
        if (!store.GetServer().SupportsCollation())
        {
            return;
        }
        BsonValue collationValue;
        if (!settings.TryGetValue(StringLookup.GetString(-1399589229), out collationValue) || !collationValue.IsBsonDocument)
        {
            return;
        }
        // Each field of the nested document is checked on its own for presence and type. It is
        // copied onto the GetStorageEngine object through the setter shown, so absent fields leave
        // that object as it was.
        BsonDocument collation = collationValue.AsBsonDocument;
        BsonValue locale;
        if (collation.TryGetValue(StringLookup.GetString(-1399439556), out locale) && locale.IsString)
        {
            options.GetStorageEngine()
                .SetHost(locale.AsString);
        }
        BsonValue caseLevel;
        if (collation.TryGetValue(StringLookup.GetString(-1399439551), out caseLevel) && caseLevel.IsBoolean)
        {
            options.GetStorageEngine()
                .SetUseTls(caseLevel.AsBoolean);
        }
        BsonValue caseFirst;
        if (collation.TryGetValue(StringLookup.GetString(-1399439535), out caseFirst) && caseFirst.IsString)
        {
            options.GetStorageEngine()
                .SetTraceLevel(CaseModeConverter.FromText(caseFirst.AsString));
        }
        BsonValue strength;
        if (collation.TryGetValue(StringLookup.GetString(-1399439519), out strength) && strength.IsNumeric)
        {
            options.GetStorageEngine()
                .SetRetryCount(strength.AsInt32);
        }
        BsonValue numericOrdering;
        if (collation.TryGetValue(StringLookup.GetString(-1399439504), out numericOrdering) && numericOrdering.IsBoolean)
        {
            options.GetStorageEngine()
                .SetVerifyCert(numericOrdering.AsBoolean);
        }
        BsonValue alternate;
        if (collation.TryGetValue(StringLookup.GetString(-1399440242), out alternate) && alternate.IsString)
        {
            options.GetStorageEngine()
                .SetElementNameMode(AlternateHandlingConverter.FromName(alternate.AsString));
        }
        BsonValue maxVariable;
        if (collation.TryGetValue(StringLookup.GetString(-1399440226), out maxVariable) && maxVariable.IsString)
        {
            options.GetStorageEngine()
                .SetAuthMechanism(TokenKindTexts.TextToKind(maxVariable.AsString));
        }
        BsonValue normalization;
        if (collation.TryGetValue(StringLookup.GetString(-1399451423), out normalization) && normalization.IsBoolean)
        {
            options.GetStorageEngine()
                .SetEnableRetry(normalization.AsBoolean);
        }
        BsonValue backwards;
        if (collation.TryGetValue(StringLookup.GetString(-1399440216), out backwards) && backwards.IsBoolean)
        {
            options.GetStorageEngine()
                .SetCompressed(backwards.AsBoolean);
        }
    }
    private void ApplyTimeSeries(BsonDocument settings, CollectionOptions3 options)
    {
        // Only records already marked TimeSeries are handled. LoadFromCommand sets that kind,
        // while ParseNamespaceEntry sets no kind before ApplyOptions.
        if (options.GetPaddingMode() != CollectionKind.TimeSeries)
        {
            return;
        }
        BsonValue timeSeriesValue;
        if (!settings.TryGetValue(StringLookup.GetString(-1399451497), out timeSeriesValue) || !timeSeriesValue.IsBsonDocument)
        {
            return;
        }
        // The nested document's string fields go to SetName, SetCollation and SetDirection on the
        // GetCollation object. Each is set independently when present.
        BsonDocument timeSeries = timeSeriesValue.AsBsonDocument;
        BsonValue timeField;
        if (timeSeries.TryGetValue(StringLookup.GetString(-1399451395), out timeField) && timeField.IsString)
        {
            options.GetCollation()
                .SetName(timeField.AsString);
        }
        BsonValue metaField;
        if (timeSeries.TryGetValue(StringLookup.GetString(-1399451635), out metaField) && metaField.IsString)
        {
            options.GetCollation()
                .SetCollation(metaField.AsString);
        }
        BsonValue granularity;
        if (timeSeries.TryGetValue(StringLookup.GetString(-1399451619), out granularity) && granularity.IsString)
        {
            options.GetCollation()
                .SetDirection(ParseGranularity(granularity.AsString));
        }
    }
    /// <summary>
    /// Exactly three texts are accepted, compared with ordinal ==, mapping to Seconds, Minutes and
    /// Hours. Any other text throws ArgumentOutOfRangeException. Nothing in this class catches it,
    /// so one unrecognized value aborts the whole GetAll or GetByName call.
    /// </summary>
    private static SortDirection2 ParseGranularity(string text)
    {
        SortDirection2 granularity;
        if (text == StringLookup.GetString(-1399451601))
        {
            granularity = SortDirection2.Seconds;
        }
        else if (text == StringLookup.GetString(-1399451587))
        {
            granularity = SortDirection2.Minutes;
        }
        else if (text == StringLookup.GetString(-1399451581))
        {
            granularity = SortDirection2.Hours;
        }
        else
        {
            throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399451561), StringLookup.GetString(-1399451558) + text);
        }
        return granularity;
    }
    /// <summary>
    /// FolderName must be assigned before MatchesName is used as a predicate; the comparison is
    /// ordinal and case-sensitive.
    /// </summary>
    private sealed class FolderNameMatch
    {
        public string FolderName;
        internal bool MatchesName(CollectionOptions3 options)
        {
            return options.GetName() == FolderName;
        }
    }
    private sealed class PendingLabel
    {
        public string Label;
    }
}
