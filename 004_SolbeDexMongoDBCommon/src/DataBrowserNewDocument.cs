/*
 * Pairs the ObjectId of a newly added document with its BSON content, which stays null when the
 * constructor is called with the id alone.
 */
using MongoDB.Bson;

namespace SolbeDex.MongoDB.Common
{
    public class DataBrowserNewDocument
    {
        public DataBrowserNewDocument(ObjectId documentId, BsonDocument document = null)
        {
            DocumentId = documentId;
            Document = document;
        }

        public BsonDocument Document { get; private set; }
        public ObjectId DocumentId { get; private set; }
    }
}
