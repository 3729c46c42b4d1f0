/*
 * Lists a database's views by running listCollections and keeping the entries of type view. For
 * each one it reads the source, the pipeline and the collation from its options. The command goes
 * through either an IDatabaseEngine or an IDatabase, depending on which constructor built the
 * instance. Only the first batch of the cursor is read, and fields that are missing or of the
 * wrong type are skipped rather than raising an error.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;


class ViewListReader : IKeyedProvider
{
    /// <summary>
    /// Set by the engine constructor; ReadCollation also reads the server version from it.
    /// </summary>
    private readonly IDatabaseEngine databaseEngine;
    internal ViewListReader(IDatabaseEngine engine)
    {
        if (engine == null)
        {
            throw new ArgumentNullException("databaseEngine");
        }
        databaseEngine = engine;
    }
    // The other naming's loaders hand in an IDatabase, which runs the same command.
    private readonly IDatabase database;
    /// <summary>
    /// Each instance sets only one of the two fields, and QueryViews uses database whenever it is
    /// set.
    /// </summary>
    internal ViewListReader(IDatabase database)
    {
        this.database = database ?? throw new ArgumentNullException("database");
    }
    public IEnumerable<ViewProperties> ListViews()
    {
        // An empty name means no filter, so every view comes back.
        return LoadViews(string.Empty);
    }
    public ViewProperties FindView(string viewName)
    {
        // The whole list is loaded and then filtered by name; the first match comes back, or null
        // when none matches.
        List<ViewProperties> views = LoadViews(viewName);
        if (views.Count != 0)
        {
            return views[0];
        }
        return null;
    }
    private List<ViewProperties> LoadViews(string viewName)
    {
        return QueryViews(viewName);
    }
    private List<ViewProperties> QueryViews(string viewName)
    {
        List<ViewProperties> list = new List<ViewProperties>();
        // listCollections is sent without a filter, and matching by type and name happens on the
        // client.
        CommandDocument commandDocument = new CommandDocument { { "listCollections", 1 } };
        BsonValue cursor;
        // The reply must hold a cursor document; otherwise the list comes back empty.
        if ((database != null ? database.ExecuteCommand(commandDocument) : databaseEngine.ExecuteCommand(commandDocument)).TryGetValue("cursor", out cursor) && cursor.IsBsonDocument)
        {
            BsonValue firstBatch;
            // Only firstBatch is read; no further batches are requested.
            if (cursor.AsBsonDocument.TryGetValue("firstBatch", out firstBatch) && firstBatch.IsBsonArray)
            {
                foreach (BsonDocument document in firstBatch.AsBsonArray)
                {
                    if (!(document == null))
                    {
                        BsonValue type;
                        // An entry passes when it has no type, a type that is not a string, or the
                        // type "view"; e.g. an entry typed "collection" is skipped.
                        if (!document.TryGetValue("type", out type) || !type.IsString || !(type.AsString != "view"))
                        {
                            BsonValue name;
                            // Entries without a string name are dropped.
                            if (document.TryGetValue("name", out name) && name.IsString)
                            {
                                string text = name.AsString;
                                // Passes when no filter is set or the name equals the filter
                                // exactly (ordinal, case-sensitive), e.g. filter "v1" keeps only
                                // "v1".
                                if (!(viewName != string.Empty) || !(viewName != text))
                                {
                                    ViewProperties view = new ViewProperties(text);
                                    BsonValue options;
                                    // A view without an options document keeps the empty defaults
                                    // from ViewProperties.
                                    if (document.TryGetValue("options", out options) && options.IsBsonDocument)
                                    {
                                        ReadOptions(options.AsBsonDocument, view);
                                    }
                                    list.Add(view);
                                }
                            }
                        }
                    }
                }
                return list;
            }
            return list;
        }
        return list;
    }
    private void ReadOptions(BsonDocument options, ViewProperties view)
    {
        BsonValue bsonValue;
        // viewOn and pipeline are copied only when present with the expected BSON type.
        if (options.TryGetValue("viewOn", out bsonValue) && bsonValue.IsString)
        {
            view.ViewOn = bsonValue.AsString;
        }
        BsonValue bsonValue2;
        if (options.TryGetValue("pipeline", out bsonValue2) && bsonValue2.IsBsonArray)
        {
            // AsBsonArray is a cast, so the view holds the same array object as the reply.
            view.Pipeline = bsonValue2.AsBsonArray;
        }
        ReadCollation(options, view);
    }
    private void ReadCollation(BsonDocument options, ViewProperties view)
    {
        // When the version does not report collation support, nothing is read and the defaults
        // stay.
        if (!databaseEngine.Version.SupportsCollation())
        {
            return;
        }
        BsonValue bsonValue;
        if (options.TryGetValue("collation", out bsonValue) && bsonValue.IsBsonDocument)
        {
            BsonDocument bsonDocument = bsonValue.AsBsonDocument;
            BsonValue bsonValue2;
            // Each collation field is set only when present with the expected BSON type; absent
            // fields keep the CollationOptions defaults.
            if (bsonDocument.TryGetValue("locale", out bsonValue2) && bsonValue2.IsString)
            {
                view.Collation.SetLocale(bsonValue2.AsString);
            }
            BsonValue bsonValue3;
            if (bsonDocument.TryGetValue("caseLevel", out bsonValue3) && bsonValue3.IsBoolean)
            {
                view.Collation.SetCaseLevel(bsonValue3.AsBoolean);
            }
            BsonValue bsonValue4;
            if (bsonDocument.TryGetValue("caseFirst", out bsonValue4) && bsonValue4.IsString)
            {
                // String-valued options pass through converters to their enum forms.
                view.Collation.SetCaseFirst(CaseFirstConverter.FromName(bsonValue4.AsString));
            }
            BsonValue bsonValue5;
            if (bsonDocument.TryGetValue("strength", out bsonValue5) && bsonValue5.IsNumeric)
            {
                view.Collation.SetStrength(bsonValue5.AsInt32);
            }
            BsonValue bsonValue6;
            if (bsonDocument.TryGetValue("numericOrdering", out bsonValue6) && bsonValue6.IsBoolean)
            {
                view.Collation.SetNumericOrdering(bsonValue6.AsBoolean);
            }
            BsonValue bsonValue7;
            if (bsonDocument.TryGetValue("alternate", out bsonValue7) && bsonValue7.IsString)
            {
                view.Collation.SetAlternate(CollationAlternateConverter.FromText(bsonValue7.AsString));
            }
            BsonValue bsonValue8;
            if (bsonDocument.TryGetValue("maxVariable", out bsonValue8) && bsonValue8.IsString)
            {
                view.Collation.SetMaxVariable(MaxVariableConverter.FromName(bsonValue8.AsString));
            }
            BsonValue bsonValue9;
            if (bsonDocument.TryGetValue("normalization", out bsonValue9) && bsonValue9.IsBoolean)
            {
                view.Collation.SetNormalization(bsonValue9.AsBoolean);
            }
            BsonValue bsonValue10;
            if (bsonDocument.TryGetValue("backwards", out bsonValue10) && bsonValue10.IsBoolean)
            {
                view.Collation.SetBackwards(bsonValue10.AsBoolean);
            }
            return;
        }
    }
}
