/*
 * Builds MongoDB driver filters over BsonDocument. It offers equality on the identifier field
 * named by one lookup key, equality on any field, a conjunction over several fields, an escaped
 * regular-expression match, the empty filter, and a raw document used as a filter.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System.Text.RegularExpressions;

internal static class FilterFactory
{
    /// <summary>
    /// Returns null rather than a filter when the document lacks the field, so callers must check
    /// the result before passing it to the driver.
    /// </summary>
    public static FilterDefinition<BsonDocument> ById(BsonDocument document)
    {
        BsonValue id;

        if (!document.TryGetValue(StringLookup.GetString(-1399715747), out id))
        {
            return null;
        }

        return Builders<BsonDocument>.Filter.Eq<BsonValue>(StringLookup.GetString(-1399715747), id);
    }

    public static FilterDefinition<BsonDocument> ById(string id)
    {
        return Builders<BsonDocument>.Filter.Eq<string>(StringLookup.GetString(-1399715747), id);
    }

    public static FilterDefinition<BsonDocument> ById(BsonValue id)
    {
        return Builders<BsonDocument>.Filter.Eq<BsonValue>(StringLookup.GetString(-1399715747), id);
    }

    public static FilterDefinition<BsonDocument> ById(BsonObjectId id)
    {
        return Builders<BsonDocument>.Filter.Eq<BsonObjectId>(StringLookup.GetString(-1399715747), id);
    }

    public static FilterDefinition<BsonDocument> ByField<TField>(string field, TField value)
    {
        return Builders<BsonDocument>.Filter.Eq<TField>(field, value);
    }

    /// <summary>
    /// Needs at least one element, because an empty array throws IndexOutOfRangeException at
    /// elements[0]. Example: elements a=1 and b=2 give a filter matching documents where a is 1 and
    /// b is 2.
    /// </summary>
    public static FilterDefinition<BsonDocument> ByField(BsonElement[] elements)
    {
        FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq<BsonValue>(elements[0].Name, elements[0].Value);

        for (int index = 1; index < elements.Length; index++)
        {
            filter &= Builders<BsonDocument>.Filter.Eq<BsonValue>(elements[index].Name, elements[index].Value);
        }

        return filter;
    }

    public static FilterDefinition<BsonDocument> Empty()
    {
        return Builders<BsonDocument>.Filter.Empty;
    }

    public static FilterDefinition<BsonDocument> Contains(string field, string value)
    {
        // Regex.Escape makes characters such as '.' or '*' in value match literally; only the two
        // looked-up fragments around it act as pattern syntax.
        return Builders<BsonDocument>.Filter.Regex(field, new BsonRegularExpression(StringLookup.GetString(-1399708748) + Regex.Escape(value) + StringLookup.GetString(-1399715737)));
    }

    public static FilterDefinition<BsonDocument> FromDocument(BsonDocument document)
    {
        return new BsonDocumentFilterDefinition<BsonDocument>(document);
    }
}
