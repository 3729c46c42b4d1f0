/*
 * Holds a document that was edited, keyed by its ObjectId, together with the names of items
 * removed from it. The constructor copies the deleted names into a new list, so later changes to
 * the caller's sequence do not reach this object, and a null sequence throws.
 */
using System.Collections.Generic;
using MongoDB.Bson;

namespace SolbeDex.MongoDB.Common
{
    public class DataBrowserModifiedDocument
    {
        public DataBrowserModifiedDocument(ObjectId documentId, BsonDocument document,IEnumerable<string> deletedDocumentItems)
        {
            DocumentId = documentId;
            Document = document;
            DeletedDocumentItems = new List<string>(deletedDocumentItems);
        }

        public ObjectId DocumentId { get; private set; }
        public BsonDocument Document { get; private set; }
        public IList<string> DeletedDocumentItems { get; private set; }
    }
}
