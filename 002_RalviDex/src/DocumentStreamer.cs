/*
 * Counts the fields of a collection's documents on a background task. For each field name it
 * records how many documents hold it and how often each BSON kind appears, and it recurses into
 * embedded documents. GetDocuments picks the documents through a cursor shaped by the scan order.
 * ScanDocuments walks them, hands each top-level element to CountElement and reports progress
 * after each document. Progress handlers run on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

internal sealed class DocumentStreamer
{
    private PageIndexHandler m_progress;
    private readonly IUserEditor m_editor;
    private readonly int m_size;
    private readonly bool m_specialCount;
    private readonly ScanOrder m_order;

    internal DocumentStreamer(IUserEditor manager, int size, bool specialCount, ScanOrder monitor)
    {
        if (manager == null)
        {
            throw new ArgumentNullException("manager");
        }
        m_editor = manager;
        m_size = size;
        m_specialCount = specialCount;
        m_order = monitor;
    }

    internal Task<ItemCollection32> StreamAsync(CancellationToken cancellationToken)
    {
        // If the token is already cancelled before the task starts, the task ends cancelled and
        // ScanDocuments never runs.
        return Task.Run(() => ScanDocuments(cancellationToken), cancellationToken);
    }

    private ItemCollection32 ScanDocuments(CancellationToken cancellationToken)
    {
        ItemCollection32 result = new ItemCollection32();
        int documentsScanned = 0;
        foreach (BsonDocument bsonDocument in GetDocuments())
        {
            // Cancellation is checked only between documents, so a cancelled scan still returns
            // the partial counts gathered so far rather than throwing.
            if (cancellationToken.IsCancellationRequested)
            {
                break;
            }
            foreach (BsonElement bsonElement in bsonDocument.Elements)
            {
                CountElement(result, bsonElement);
            }
            documentsScanned++;
            m_progress?.Invoke(documentsScanned);
        }
        // The root revision holds the number of documents actually scanned; for example,
        // cancelling after 7 documents stores 7.
        result.SetRevision(documentsScanned);
        return result;
    }

    private IEnumerable<BsonDocument> GetDocuments()
    {
        IMongoCollection<BsonDocument> coll = m_editor.GetCollection();
        IAsyncCursor<BsonDocument> cursor;
        // Ascending and Descending sort on _id and take at most m_size documents, Sample draws
        // m_size documents at random, and All (also the fallback for any other value) ignores
        // m_size.
        switch (m_order)
        {
            case ScanOrder.Ascending:
                FilterDefinition<BsonDocument> filter = FilterFactory.Empty();
                SortDefinition<BsonDocument> sort = Builders<BsonDocument>.Sort.Ascending("_id");
                cursor = coll.Find(filter).Sort(sort).Limit(m_size).ToCursor();
                break;
            case ScanOrder.Descending:
                FilterDefinition<BsonDocument> filterDesc = FilterFactory.Empty();
                SortDefinition<BsonDocument> sortDesc = Builders<BsonDocument>.Sort.Descending("_id");
                cursor = coll.Find(filterDesc).Sort(sortDesc).Limit(m_size).ToCursor();
                break;
            case ScanOrder.Sample:
                cursor = coll.AsQueryable().Sample(m_size).ToCursor();
                break;
            case ScanOrder.All:
            default:
                FilterDefinition<BsonDocument> emptyFilter = FilterFactory.Empty();
                cursor = coll.Find(emptyFilter).ToCursor();
                break;
        }
        // Documents are pulled from the cursor lazily while ScanDocuments iterates.
        return cursor.ToEnumerable();
    }

    /// <summary>
    /// Each call raises three counters: the group priority counts occurrences of this field name,
    /// the kind state index counts occurrences of this BSON kind under that name, and for an
    /// embedded document the child collection's revision counts embedded documents. For example,
    /// the documents {a:1} and {a:{b:2}} give a priority 2 with one count each for the integer and
    /// document kinds, and a child collection with revision 1 where b has priority 1. Arrays are
    /// counted by kind but not descended into.
    /// </summary>
    private void CountElement(ItemCollection32 target, BsonElement bsonElement)
    {
        int count;
        EntryGroup group = target.GetOrAddItem(bsonElement.Name);
        count = group.GetPriority();
        group.SetPriority(count + 1);
        BsonKind bsonKind = BsonTypeMapper.FromBsonType(bsonElement.Value.BsonType);
        ItemState2 state = group.GetOrAddItem(bsonKind);
        count = state.GetIndex();
        state.SetIndex(count + 1);
        // Only embedded documents get a child collection; the recursion uses the same three
        // counters one level down.
        if (bsonKind == BsonKind.Document)
        {
            ItemCollection32 subCollection = group.GetOrCreateRoot();
            count = subCollection.GetRevision();
            subCollection.SetRevision(count + 1);
            foreach (BsonElement element in bsonElement.Value.AsBsonDocument)
            {
                CountElement(subCollection, element);
            }
        }
    }

    internal void AddProgress(PageIndexHandler handler)
    {
        m_progress += handler;
    }

    internal void RemoveProgress(PageIndexHandler handler)
    {
        m_progress -= handler;
    }
}
