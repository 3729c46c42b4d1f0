/*
 * Builds a MongoDB filter from the elements of a document named by one lookup key and by the
 * option tags, skipping names the document lacks.
 */
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal static class BsonFilters
{
    internal static FilterDefinition<BsonDocument> BuildElementFilter(CollectionOptions3 options, BsonDocument document)
    {
        var elements = new List<BsonElement>();

        if (document.TryGetElement(StringLookup.GetString(-1399715747), out BsonElement idElement))
        {
            elements.Add(idElement);
        }

        foreach (string tag in options.GetTags())
        {
            if (document.TryGetElement(tag, out BsonElement element))
            {
                elements.Add(element);
            }
        }

        // When no element matches, the result is null rather than an empty filter.
        if (elements.Count == 0)
        {
            return null;
        }

        return FilterFactory.ByField(elements.ToArray());
    }
}
