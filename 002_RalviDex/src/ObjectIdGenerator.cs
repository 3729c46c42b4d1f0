/*
 * Function handler whose only overload reads the first string argument and returns it parsed as a
 * BSON ObjectId.
 */
using MongoDB.Bson;

internal sealed class ObjectIdGenerator : FunctionCallHandler
{
    internal ObjectIdGenerator()
          : base(StringLookup.GetString(-1399672861), new int[] { 1 })
    {
    }

    protected override BsonValue TranslateOverload(int argumentCount) => new BsonObjectId(new ObjectId(this.GetString(0)));
}
