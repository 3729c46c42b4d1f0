/*
 * Abstract base for the user kinds: each must clone itself, write its fields into a BSON document
 * and report its UserKind.
 */
using MongoDB.Bson;
using System;
namespace RalviDex.Class
{
    public abstract class UserDefinition : EntityBase, ICloneable
    {
        public abstract object Clone();
        internal abstract void WriteDocument(BsonDocument document);
        internal abstract UserKind GetKind();
        protected UserDefinition(string name) : base(name)
        {
        }
    }
}
