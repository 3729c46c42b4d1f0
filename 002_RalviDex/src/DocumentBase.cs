/*
 * Abstract named entity whose subclasses must clone themselves, write into a BsonDocument and
 * create an IndexCollection.
 */
using MongoDB.Bson;
using System;

internal abstract class DocumentBase : EntityBase, System.ICloneable
{
    public abstract object Clone();
    internal abstract void WriteTo(BsonDocument document);
    internal abstract IndexCollection CreateReader();
    protected DocumentBase(string name) : base(name)
    {
    }
}
