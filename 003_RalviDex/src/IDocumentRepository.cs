/*
 * Looks up BSON documents by collection name, either all of them as a sequence or one by its
 * BsonObjectId.
 */
using System.Collections.Generic;
using MongoDB.Bson;

internal interface IDocumentRepository
{
    IEnumerable<BsonDocument> FindAll(string collectionName);

    BsonDocument FindById(string collectionName, BsonObjectId id);
}
