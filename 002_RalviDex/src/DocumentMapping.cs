/*
 * Abstract base declaring read, write and BsonDocument conversion steps for subclasses.
 */
using MongoDB.Bson;

internal abstract class DocumentMapping
{
    internal abstract void ReadFrom();

    internal abstract BsonDocument ToBson();

    internal abstract void WriteTo();
}
