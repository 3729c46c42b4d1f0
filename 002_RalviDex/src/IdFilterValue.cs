/*
 * Function-call handler with one single-argument overload that wraps the argument in fixed lookup
 * text and parses it with BsonConverter.ParseInt32; a string argument is inserted as-is, otherwise
 * an int is formatted via FormatInt64.
 */
using MongoDB.Bson;

internal sealed class IdFilterValue : FunctionCallHandler
{
    internal IdFilterValue() : base(StringLookup.GetString(-1399772743), new int[]
    {
        1
    })
    {
    }
    protected override BsonValue TranslateOverload(int index)
    {
        string text = TryGetString(0);
        if (text != null)
        {
            return BsonConverter.ParseInt32(StringLookup.GetString(-1399772727) + text + StringLookup.GetString(-1399599078));
        }
        int num = GetInt(0);
        return BsonConverter.ParseInt32(StringLookup.GetString(-1399772727) + BsonConverter.FormatInt64(num) + StringLookup.GetString(-1399599078));
    }
}
