/*
 * Callback signature taking a sequence of BSON documents plus an integer count.
 */
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal delegate void BatchHandler(IEnumerable<BsonDocument> documents, int count);
