/*
 * Callback signature that receives a single BSON document and returns nothing.
 */
using MongoDB.Bson;

internal delegate void DocumentHandler4(BsonDocument document);
