using MongoDB.Bson;

/// <summary>
/// Turns DBRef(collection, id) into a reference document { $ref, $id }.
/// </summary>
internal sealed class ReferenceBsonTemplate : FunctionCallHandler
{
    internal ReferenceBsonTemplate() : base("DBRef", new int[] { 2 })
    {
    }

    protected override BsonValue TranslateOverload(int parameterCount)
    {
        string collection = GetString(0);
        BsonValue id;
        string text = TryGetString(1);
        if (text == null)
        {
            id = GetLong(1);
        }
        else if (ObjectId.TryParse(text, out ObjectId objectId))
        {
            id = objectId;
        }
        else
        {
            id = text;
        }
        return new BsonDocument { { "$ref", collection }, { "$id", id } };
    }
}
