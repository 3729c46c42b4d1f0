/*
 * Abstract base for the user kinds; each subclass supplies its own Clone, its BSON write, and its
 * kind tag from UserType.
 */
using System;
using MongoDB.Bson;

internal abstract class UserBase : NamedItem, ICloneable
{
    #region constructors
    protected UserBase(string name) : base(name)
    {
        
    }
    #endregion
    public abstract object Clone();
    internal abstract void WriteDocument(MongoDB.Bson.BsonDocument document);
    internal abstract ExistingUserKind UserType();
}
