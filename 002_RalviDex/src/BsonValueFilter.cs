/*
 * Turns a call's first argument, text or a long formatted as text, into an Int64 BSON value by
 * placing it between two looked-up strings and parsing the result.
 */
using MongoDB.Bson;

internal sealed class BsonValueFilter : FunctionCallHandler
{
    internal BsonValueFilter() : base(StringLookup.GetString(-1399772709), new int[] { 1 })
    {
        
    }

    protected override MongoDB.Bson.BsonValue TranslateOverload(int overload)
    {
        var fileName = TryGetString(0);
        // Text arguments take priority over longs.
        if(fileName != null)
        {
            return BsonConverter.ParseInt64(StringLookup.GetString(-1399772684) + fileName + StringLookup.GetString(-1399599078));
        }

        var fileId = GetLong(0);
        return BsonConverter.ParseInt64(StringLookup.GetString(-1399772684) + BsonConverter.FormatInt64(fileId) + StringLookup.GetString(-1399599078));
    }

}
