/*
 * Abstract document source for export: subclasses supply a name, a sequence of BSON documents and
 * a description.
 */
using System.Collections.Generic;
using MongoDB.Bson;

internal abstract class ExportSourceBase
{
    protected ExportSourceBase()
    {
    }

    internal abstract string GetSourceName();

    internal abstract IEnumerable<BsonDocument> GetDocuments();

    internal abstract string GetDescription();
}
