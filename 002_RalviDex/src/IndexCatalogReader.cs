/*
 * Runs a server command through the store and turns each document in the returned array into a
 * CompositeFilter, filling in its filter, its order and its entries or tags. GetAll with no
 * argument asks for everything. Find sends a name filter and keeps the first result. Both go
 * through GetAll(string) to CollectInto, which builds the command, sends it and walks the reply.
 * Server version checks decide whether an extra flag is sent and whether order fields are read.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;

internal sealed class IndexCatalogReader : IEntryCollection
{
    // Fields
    private readonly IMongoStore2 m_Store;

    internal IndexCatalogReader(IMongoStore2 argument)
    {
        if (argument == null)
        {
            throw new ArgumentNullException("argument");
        }
        m_Store = argument;
    }


    ////////////////////////////////////////////////////////////////////////////////////////////////////////////
    //  ========= QUERIES ========  //
    //////////////////////////////

    public IEnumerable<DocumentBase> GetAll()
    {
        // An empty filter selects the branch in CollectInto that sends 1 instead of a name.
        return GetAll(string.Empty);
    }

    public DocumentBase Find(string name)
    {
        // Only the first match is returned and any others are dropped. An empty result gives null.
        List<DocumentBase> possibilities = GetAll(name);
        if (possibilities.Count == 0)
        {
            return null;
        }
        return possibilities[0];
    }

    private List<DocumentBase> GetAll(string nameFilter)
    {
        var resultList = new List<DocumentBase>();
        CollectInto(resultList, nameFilter);
        return resultList;
    }

    private void CollectInto(ICollection<DocumentBase> results, string nameFilter)
    {
        CompositeFilter entry;
        string itemName;
        BsonDocument command;

        // The test is by value, so only an exactly empty string takes this branch. Any other
        // filter, null included, goes to the else branch.
        if (nameFilter == string.Empty)
        {
            command = new BsonDocument { { StringLookup.GetString(-1399451344), 1 } };
        }
        else
        {
            command = new BsonDocument { { StringLookup.GetString(-1399451344), nameFilter } };
            // The extra flag is added only for servers at 3.6 or later.
            if (m_Store.GetServer().IsAtLeast3_6())
            {
                command.Add(StringLookup.GetString(-1399451328), true);
            }
        }

        // The reply must hold the looked-up key with an array. If the key is missing or the value
        // is not an array, the indexer or AsBsonArray throws before any result is added.
        foreach (BsonDocument document in m_Store.RunDocument(command)[StringLookup.GetString(-1399451283)].AsBsonArray)
        {
            // Each entry is named from a required string field. It also gets the flag that
            // TextEscaper.IsDefaultValue returns for the store's name.
            entry = new CompositeFilter(document[StringLookup.GetString(-1399657171)].AsString, TextEscaper.IsDefaultValue(m_Store.GetName()));

            if (document.TryGetValue(StringLookup.GetString(-1399451279), out BsonValue filterValue))
            {
                entry.SetFilter(filterValue.ToBsonDocument());
            }
            else
            {
                // A missing filter field is recorded as null, so every entry has its filter set
                // explicitly.
                entry.SetFilter(null);
            }

            // The order is read only from servers at 3.6 or later, even if the document
            // contains the field.
            if (m_Store.GetServer().IsAtLeast3_6() && document.TryGetValue(StringLookup.GetString(-1399449982), out BsonValue orderValue))
            {
                entry.SetOrder(orderValue.AsBsonArray);
            }
            else
            {
                entry.SetOrder(null);
            }

            // Items may be plain strings, which are taken as names in the store's own database.
            // They may also be documents with a name and an optional database field, which becomes
            // empty when it is absent or not a string.
            if (document.TryGetElement(StringLookup.GetString(-1399448551), out BsonElement element))
            {
                foreach (BsonValue item in element.Value.AsBsonArray)
                {
                    itemName = string.Empty;
                    string itemDatabase = string.Empty;
                    // An item of any other BSON type keeps an empty name and database and still
                    // reaches the check below.
                    switch (item.BsonType)
                    {
                        case BsonType.String:
                            itemDatabase = m_Store.GetName();
                            itemName = item.AsString;
                            break;
                        case BsonType.Document:
                            BsonDocument itemDocument = item.AsBsonDocument;
                            itemName = itemDocument[StringLookup.GetString(-1399657190)].AsString;
                            itemDatabase = itemDocument.TryGetValue(StringLookup.GetString(-1399603046), out BsonValue databaseValue) && databaseValue.IsString
                                ? databaseValue.AsString
                                : string.Empty;
                            break;
                    }

                    // Names that FlagNames2.IsHighName accepts become tags instead of entries, so
                    // their database is dropped.
                    if (FlagNames2.IsHighName(itemName))
                    {
                        entry.AddTag(itemName);
                    }
                    else
                    {
                        entry.AddEntry(itemDatabase, itemName);
                    }
                }
            }

            // Each document in the reply produces exactly one entry, even when it lists no items.
            results.Add(entry);
        }
    }
}
