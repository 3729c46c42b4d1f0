/*
 * Lists a database's collections with their creation options, turning server metadata into
 * CollectionInfo objects. Both public entry points go through FindCollections: an empty name means
 * every collection, and any other name asks for that one collection. FindCollections first reads
 * the system.namespaces collection. Only when that yields nothing on servers of version 2.8 or
 * later does it fall back to the listCollections command. Both paths share ReadOptions, which
 * copies the recognised option fields and then hands off to ReadValidation and ReadCollation.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// Holds only the engine, and every call queries the server again, so no results are kept between
/// calls.
/// </summary>
internal class CollectionLister : IPageSource
{
    private readonly IDatabaseEngine databaseEngine;

    internal CollectionLister(IDatabaseEngine databaseEngine)
    {
        // A null engine is rejected here, so the other methods use the field without checking it.
        if (databaseEngine == null)
        {
            throw new ArgumentNullException("databaseEngine");
        }
        this.databaseEngine = databaseEngine;
    }

    public IEnumerable<CollectionInfo> GetPages()
    {
        // The empty string is the "no filter" marker that both loaders check, so this returns
        // every collection found.
        return FindCollections(string.Empty);
    }

    public CollectionInfo GetPage(string name)
    {
        // Only the first match is returned; the result is null when neither source knows the name.
        IList<CollectionInfo> list = FindCollections(name);
        if (list.Count != 0)
        {
            return list[0];
        }
        return null;
    }

    private IList<CollectionInfo> FindCollections(string name)
    {
        List<CollectionInfo> list = new List<CollectionInfo>();
        // Atlas tiers that block queries on system collections raise a MongoCommandException.
        // Those two restriction kinds are swallowed so that the listCollections fallback can run,
        // and every other command error propagates.
        try
        {
            LoadFromSystemNamespaces(name, list);
        }
        catch (MongoCommandException ex)
        {
            if (!MongoErrorClassifier.IsAtlasTierQueryRestricted(ex) && !MongoErrorClassifier.IsAtlasAdminRawQueryRestricted(ex))
            {
                throw;
            }
        }
        // The fallback runs only when the first source produced nothing, so its results are never
        // merged with system.namespaces rows. Rows added before a swallowed exception also prevent
        // the fallback. Example: a restricted Atlas cluster on version 3.6 leaves the list empty,
        // so listCollections is used.
        if ((list.Count == 0) && databaseEngine.Version.IsAtLeast2_8())
        {
            LoadFromListCollections(name, list);
        }
        return list;
    }

    private void LoadFromSystemNamespaces(string name, List<CollectionInfo> collections)
    {
        MongoCollection<BsonDocument> namespaces = databaseEngine.GetCollection("system.namespaces");
        IEnumerator<BsonDocument> enumerator;
        // system.namespaces stores fully qualified names, so a single lookup matches
        // "<database>.<name>". For example, database shop and name orders query name ==
        // "shop.orders".
        if (name == string.Empty)
        {
            enumerator = namespaces.FindAll().GetEnumerator();
        }
        else
        {
            IMongoQuery query = BsonFilterFactory.FieldEquals("name", (BsonValue)(databaseEngine.DatabaseName + "." + name));
            BsonDocument bsonDocument = namespaces.FindOne(query);
            // The single match is wrapped in a list so that the same loop below serves both the
            // all and the one-name case. No match gives an empty loop.
            List<BsonDocument> list = new List<BsonDocument>();
            if (bsonDocument != null)
            {
                list.Add(bsonDocument);
            }
            enumerator = list.GetEnumerator();
        }
        while (enumerator.MoveNext())
        {
            BsonDocument current = enumerator.Current;
            CollectionInfo collection = ParseNamespace(current);
            // ParseNamespace returns null for entries of other databases, and names containing '$'
            // are also left out.
            if ((collection != null) && !collection.GetName().Contains("$"))
            {
                collections.Add(collection);
            }
        }
    }

    private void LoadFromListCollections(string name, List<CollectionInfo> collections)
    {
        // Sends { listCollections: 1 } and reads collections from the cursor's firstBatch array. A
        // reply without a cursor document or a batch array adds nothing.
        MongoDB.Driver.CommandDocument commandDocument = new MongoDB.Driver.CommandDocument();
        commandDocument.Add("listCollections", (BsonValue)1);
        BsonValue cursor;
        if (databaseEngine.ExecuteCommand(commandDocument).TryGetValue("cursor", out cursor) && cursor.IsBsonDocument)
        {
            BsonValue firstBatch;
            if (cursor.AsBsonDocument.TryGetValue("firstBatch", out firstBatch) && firstBatch.IsBsonArray)
            {
                foreach (BsonDocument entry in firstBatch.AsBsonArray)
                {
                    if (!(entry == null))
                    {
                        BsonValue type;
                        // An entry passes when its type field is missing, is not a string, or is
                        // exactly "collection"; any other string type, such as "view", is skipped.
                        if (!entry.TryGetValue("type", out type) || !type.IsString || !(type.AsString != "collection"))
                        {
                            BsonValue nameValue;
                            if (entry.TryGetValue("name", out nameValue) && nameValue.IsString)
                            {
                                string collectionName = nameValue.AsString;
                                // An empty name accepts every entry; otherwise only the entry
                                // whose name matches exactly is accepted.
                                if (!(name != string.Empty) || !(name != collectionName))
                                {
                                    // Checking by name keeps the list free of duplicate
                                    // collections.
                                    if (collections.Find((CollectionInfo existing) => (existing.GetName() == collectionName)) == null)
                                    {
                                        CollectionInfo collection = new CollectionInfo(collectionName);
                                        BsonValue options;
                                        if (entry.TryGetValue("options", out options) && options.IsBsonDocument)
                                        {
                                            ReadOptions(options.AsBsonDocument, collection);
                                        }
                                        collections.Add(collection);
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
        }
    }

    /// <summary>
    /// Strips the "&lt;database&gt;." prefix from the stored name, so "shop.orders" becomes
    /// "orders" when DatabaseName is shop; a name with another prefix returns null. The name field
    /// is read through the indexer, so a document without it throws.
    /// </summary>
    private CollectionInfo ParseNamespace(BsonDocument document)
    {
        string prefix = databaseEngine.DatabaseName + ".";
        string fullName = document["name"].AsString;
        if (!fullName.StartsWith(prefix))
        {
            return null;
        }
        CollectionInfo collection = new CollectionInfo(fullName.Substring(prefix.Length));
        BsonValue options;
        if (document.TryGetValue("options", out options) && options.IsBsonDocument)
        {
            ReadOptions(options.AsBsonDocument, collection);
        }
        return collection;
    }

    /// <summary>
    /// Each option is copied only when it is present with an accepted BSON type; anything else
    /// leaves the CollectionInfo property at its existing value.
    /// </summary>
    private void ReadOptions(BsonDocument options, CollectionInfo collection)
    {
        BsonValue capped;
        if (options.TryGetValue("capped", out capped) && capped.IsBoolean)
        {
            collection.IsSparse = capped.AsBoolean;
        }
        BsonValue size;
        // size may be stored as Int32, Int64 or Double. A double is truncated by the cast, so
        // 4096.9 becomes 4096.
        if (options.TryGetValue("size", out size))
        {
            if (size.IsInt32)
            {
                collection.TtlSeconds = size.AsInt32;
            }
            else if (size.IsInt64)
            {
                collection.TtlSeconds = size.AsInt64;
            }
            else if (size.IsDouble)
            {
                collection.TtlSeconds = (long)size.AsDouble;
            }
        }
        BsonValue max;
        // Unlike size, max is read only as Int32 or Int64, so a double value is ignored.
        if (options.TryGetValue("max", out max))
        {
            if (max.IsInt32)
            {
                collection.CappedSize = max.AsInt32;
            }
            else if (max.IsInt64)
            {
                collection.CappedSize = max.AsInt64;
            }
        }
        BsonValue autoIndexId;
        if (options.TryGetValue("autoIndexId", out autoIndexId) && autoIndexId.IsBoolean)
        {
            collection.AutoIndex = autoIndexId.AsBoolean;
        }
        BsonValue storageEngine;
        if (options.TryGetValue("storageEngine", out storageEngine) && storageEngine.IsBsonDocument)
        {
            collection.PartialFilter = storageEngine.AsBsonDocument;
        }
        // Validation and collation are read last, from the same options document.
        ReadValidation(options, collection);
        ReadCollation(options, collection);
    }

    private static void ReadValidation(BsonDocument options, CollectionInfo collection)
    {
        // validationLevel and validationAction are read only when a validator document exists;
        // without one, both are ignored even if they are present.
        BsonValue validator;
        if (options.TryGetValue("validator", out validator) && validator.IsBsonDocument)
        {
            collection.ExtraOptions = validator.AsBsonDocument;
            BsonValue validationLevel;
            if (options.TryGetValue("validationLevel", out validationLevel) && validationLevel.IsString)
            {
                collection.Direction = ValidationLevelMapper.ParseName(validationLevel.AsString);
            }
            BsonValue validationAction;
            if (options.TryGetValue("validationAction", out validationAction) && validationAction.IsString)
            {
                collection.Kind = ValidationActionMapper.ParseName(validationAction.AsString);
            }
        }
    }

    private void ReadCollation(BsonDocument options, CollectionInfo collection)
    {
        // Servers whose version lacks collation support skip the whole collation block.
        if (!databaseEngine.Version.SupportsCollation())
        {
            return;
        }
        BsonValue collationValue;
        // Each collation field is applied on its own, so a partial collation document sets only
        // the fields it contains and leaves the rest of the Collation object unchanged.
        if (options.TryGetValue("collation", out collationValue) && collationValue.IsBsonDocument)
        {
            BsonDocument collation = collationValue.AsBsonDocument;
            BsonValue locale;
            if (collation.TryGetValue("locale", out locale) && locale.IsString)
            {
                collection.Collation.SetLocale(locale.AsString);
            }
            BsonValue caseLevel;
            if (collation.TryGetValue("caseLevel", out caseLevel) && caseLevel.IsBoolean)
            {
                collection.Collation.SetCaseLevel(caseLevel.AsBoolean);
            }
            BsonValue caseFirst;
            if (collation.TryGetValue("caseFirst", out caseFirst) && caseFirst.IsString)
            {
                collection.Collation.SetCaseFirst(CaseFirstConverter.FromName(caseFirst.AsString));
            }
            BsonValue strength;
            if (collation.TryGetValue("strength", out strength) && strength.IsNumeric)
            {
                collection.Collation.SetStrength(strength.AsInt32);
            }
            BsonValue numericOrdering;
            if (collation.TryGetValue("numericOrdering", out numericOrdering) && numericOrdering.IsBoolean)
            {
                collection.Collation.SetNumericOrdering(numericOrdering.AsBoolean);
            }
            BsonValue alternate;
            if (collation.TryGetValue("alternate", out alternate) && alternate.IsString)
            {
                collection.Collation.SetAlternate(CollationAlternateConverter.FromText(alternate.AsString));
            }
            BsonValue maxVariable;
            if (collation.TryGetValue("maxVariable", out maxVariable) && maxVariable.IsString)
            {
                collection.Collation.SetMaxVariable(MaxVariableConverter.FromName(maxVariable.AsString));
            }
            BsonValue normalization;
            if (collation.TryGetValue("normalization", out normalization) && normalization.IsBoolean)
            {
                collection.Collation.SetNormalization(normalization.AsBoolean);
            }
            BsonValue backwards;
            if (collation.TryGetValue("backwards", out backwards) && backwards.IsBoolean)
            {
                collection.Collation.SetBackwards(backwards.AsBoolean);
            }
        }
    }
}
