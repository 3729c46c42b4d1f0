/*
 * Function handler accepting one or two arguments that builds a BsonTimestamp from them.
 */
using MongoDB.Bson;

internal sealed class TimestampFactory : FunctionCallHandler
{
    internal TimestampFactory() : base(StringLookup.GetString(-1399672976), new[] { 1, 2 })
    {
    }

    protected override BsonValue TranslateOverload(int argumentCount)
    {
        var value = GetLong(0);
        if (argumentCount == 1)
        {
            return new BsonTimestamp(value);
        }

        var increment = GetInt(1);
        // The first argument is cast to int, so in the default unchecked context 4294967297
        // becomes 1.
        return new BsonTimestamp((int)value, increment);
    }
}
