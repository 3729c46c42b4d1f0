/*
 * ReplaceItem that fixes its first base argument to one looked-up string and passes the rest
 * through.
 */
using MongoDB.Bson;

internal sealed class ShortOption : ReplaceItem
{
    internal ShortOption(string name, bool flag, string value, string description) : base(StringLookup.GetString(-1399814593), name, flag, value, description)
    {
    }

}
