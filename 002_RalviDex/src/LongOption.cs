/*
 * ReplaceItem that fixes its first base argument to one looked-up string and passes the rest
 * through.
 */
using MongoDB.Bson;

internal sealed class LongOption : ReplaceItem
{
    internal LongOption(string name, bool flag, string value, string description) : base(StringLookup.GetString(-1399616368), name, flag, value, description)
    {
    }

}
