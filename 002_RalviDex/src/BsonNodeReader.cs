/*
 * Reads named entries from the store by running one command document and walking its reply,
 * turning each qualifying entry into a ScriptDocument. LoadNodes returns every entry, and FindNode
 * looks one up by exact name; both use the same ReadViews pass, where an empty string means no
 * name filter. Options found on an entry set the document's title and values. A nested settings
 * document is copied into the document's parameters only when the server reports collation
 * support.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

internal sealed class BsonNodeReader : IItemLookup
{
    private readonly IMongoStore2 store;

    internal BsonNodeReader(IMongoStore2 mongoStore)
    {
        // A null store is rejected here, so later calls can use it without checking.
        if (mongoStore == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399449949));
        }
        store = mongoStore;
    }

    public IEnumerable<ScriptDocument> LoadNodes()
    {
        return LoadNodes(string.Empty);
    }

    public ScriptDocument FindNode(string name)
    {
        // Finding by name still scans the full reply. When several entries share the name, the
        // first in reply order wins; null means none matched.
        List<ScriptDocument> list = LoadNodes(name);
        if (list.Count != 0)
        {
            return list[0];
        }
        return null;
    }

    private List<ScriptDocument> LoadNodes(string name)
    {
        return ReadViews(name);
    }

    private List<ScriptDocument> ReadViews(string name)
    {
        List<ScriptDocument> list = new List<ScriptDocument>();
        // The command is a one-key document whose value is 1. The reply is expected to hold a
        // nested document that contains an array of entry documents.
        BsonDocument command = new BsonDocument { { StringLookup.GetString(-1399449224), 1 } };
        // A reply that lacks the nested document, or the array inside it, yields an empty list
        // rather than an error.
        if (!store.RunDocument(command).TryGetValue(StringLookup.GetString(-1399450770), out var cursor) || !cursor.IsBsonDocument)
        {
            return list;
        }
        if (!cursor.AsBsonDocument.TryGetValue(StringLookup.GetString(-1399450765), out var batch) || !batch.IsBsonArray)
        {
            return list;
        }
        foreach (BsonDocument item in batch.AsBsonArray)
        {
            if (item == null)
            {
                continue;
            }
            // An entry is skipped only when its type field exists, is a string, and differs from
            // the expected value; entries without that field, or with a non-string one, pass
            // through.
            if (item.TryGetValue(StringLookup.GetString(-1399451508), out var type) && type.IsString && type.AsString != StringLookup.GetString(-1399657193))
            {
                continue;
            }
            // Entries without a string name cannot be matched or labelled, so they are dropped.
            if (!item.TryGetValue(StringLookup.GetString(-1399710458), out var nameValue) || !nameValue.IsString)
            {
                continue;
            }
            string asString = nameValue.AsString;
            // For example, with name "a", entries named "a" and "b" produce one document; with an
            // empty name, both are kept.
            if (name == string.Empty || name == asString)
            {
                ScriptDocument document = new ScriptDocument(asString);
                if (item.TryGetValue(StringLookup.GetString(-1399451488), out var options) && options.IsBsonDocument)
                {
                    ApplyOptions(options.AsBsonDocument, document);
                }
                list.Add(document);
            }
        }
        return list;
    }

    private void ApplyOptions(BsonDocument options, ScriptDocument document)
    {
        if (options.TryGetValue(StringLookup.GetString(-1399449930), out var title) && title.IsString)
        {
            document.SetTitle(title.AsString);
        }
        if (options.TryGetValue(StringLookup.GetString(-1399449925), out var values) && values.IsBsonArray)
        {
            document.SetValues(values.AsBsonArray);
        }
        ApplyCollation(options, document);
    }

    private void ApplyCollation(BsonDocument options, ScriptDocument document)
    {
        // The whole block is skipped when the server lacks collation support or the options hold
        // no nested document under that key.
        if (!store.GetServer().SupportsCollation() || !options.TryGetValue(StringLookup.GetString(-1399589229), out var collationValue) || !collationValue.IsBsonDocument)
        {
            return;
        }
        BsonDocument collation = collationValue.AsBsonDocument;
        // Each key is checked for its expected BSON type; a key that is absent or of another type
        // leaves the matching parameter unchanged.
        if (collation.TryGetValue(StringLookup.GetString(-1399439556), out var locale) && locale.IsString)
        {
            document.GetParameters().SetHost(locale.AsString);
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399439551), out var caseLevel) && caseLevel.IsBoolean)
        {
            document.GetParameters().SetUseTls(caseLevel.AsBoolean);
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399439535), out var caseFirst) && caseFirst.IsString)
        {
            // Text values pass through converter helpers to become the parameters' enum values.
            document.GetParameters().SetTraceLevel(CaseModeConverter.FromText(caseFirst.AsString));
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399439519), out var strength) && strength.IsNumeric)
        {
            document.GetParameters().SetRetryCount(strength.AsInt32);
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399439504), out var numericOrdering) && numericOrdering.IsBoolean)
        {
            document.GetParameters().SetVerifyCert(numericOrdering.AsBoolean);
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399440242), out var alternate) && alternate.IsString)
        {
            document.GetParameters().SetElementNameMode(AlternateHandlingConverter.FromName(alternate.AsString));
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399440226), out var maxVariable) && maxVariable.IsString)
        {
            document.GetParameters().SetAuthMechanism(TokenKindTexts.TextToKind(maxVariable.AsString));
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399451423), out var normalization) && normalization.IsBoolean)
        {
            document.GetParameters().SetEnableRetry(normalization.AsBoolean);
        }
        if (collation.TryGetValue(StringLookup.GetString(-1399440216), out var backwards) && backwards.IsBoolean)
        {
            document.GetParameters().SetCompressed(backwards.AsBoolean);
        }
    }
}
