/*
 * Maps MongoDB BSON type and binary-subtype enum values to strings fetched through StringLookup,
 * and maps subtype strings back to enum values. A static constructor caches the names of eight
 * subtypes once, and GetSubTypeNames returns that cached list. ParseSubType instead fetches each
 * name again through GetSubTypeName and compares. A listed name therefore parses back to its
 * subtype as long as the two switches stay in step and the looked-up strings differ from one
 * another. All members are static, and the class holds no instance state.
 */
using MongoDB.Bson;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using MongoDB.Bson.Serialization.IdGenerators;
using System;
using System.Collections.Generic;
using System.Text;

internal sealed class BsonTypeNames
{
    /// <summary>
    /// Holds the eight subtype names in the order the static constructor adds them. GetSubTypeNames
    /// returns this same instance, so every caller sees one shared list.
    /// </summary>
    private static readonly List<string> subTypeNames;

    static BsonTypeNames()
    {
        // This order sets the order GetSubTypeNames yields, with Encrypted before UserDefined,
        // unlike the switch in GetSubTypeName. A new subtype needs an entry here, a case in
        // GetSubTypeName and a branch in ParseSubType.
        subTypeNames = new List<string>
        {
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.Binary),
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.Function),
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.OldBinary),
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.UuidLegacy),
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.UuidStandard),
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.MD5),
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.Encrypted),
            GetSubTypeName(MongoDB.Bson.BsonBinarySubType.UserDefined)
        };
    }

    public BsonTypeNames()
    {
    }

    /// <summary>
    /// Unlike GetSubTypeName, a value without a case throws instead of returning a fallback string.
    /// This class has no reverse mapping for these names.
    /// </summary>
    public static string GetBsonTypeName(MongoDB.Bson.BsonType bsonType)
    {
        switch (bsonType)
        {
            case MongoDB.Bson.BsonType.Double:
                return StringLookup.GetString(-1399672944);
            case MongoDB.Bson.BsonType.Decimal128:
                return StringLookup.GetString(-1399672923);
            case MongoDB.Bson.BsonType.String:
                return StringLookup.GetString(-1399672906);
            case MongoDB.Bson.BsonType.Document:
                return StringLookup.GetString(-1399672901);
            case MongoDB.Bson.BsonType.Array:
                return StringLookup.GetString(-1399672886);
            case MongoDB.Bson.BsonType.Binary:
                return StringLookup.GetString(-1399672866);
            case MongoDB.Bson.BsonType.ObjectId:
                return StringLookup.GetString(-1399672861);
            case MongoDB.Bson.BsonType.Boolean:
                return StringLookup.GetString(-1399672846);
            case MongoDB.Bson.BsonType.DateTime:
                return StringLookup.GetString(-1399673088);
            case MongoDB.Bson.BsonType.Null:
                return StringLookup.GetString(-1399673708);
            case MongoDB.Bson.BsonType.RegularExpression:
                return StringLookup.GetString(-1399673065);
            case MongoDB.Bson.BsonType.JavaScript:
                return StringLookup.GetString(-1399673048);
            case MongoDB.Bson.BsonType.Symbol:
                return StringLookup.GetString(-1399673030);
            case MongoDB.Bson.BsonType.JavaScriptWithScope:
                return StringLookup.GetString(-1399673009);
            case MongoDB.Bson.BsonType.Int32:
                return StringLookup.GetString(-1399672980);
            case MongoDB.Bson.BsonType.Timestamp:
                return StringLookup.GetString(-1399672976);
            case MongoDB.Bson.BsonType.Int64:
                return StringLookup.GetString(-1399673728);
            case MongoDB.Bson.BsonType.MinKey:
                return StringLookup.GetString(-1399673697);
            case MongoDB.Bson.BsonType.MaxKey:
                return StringLookup.GetString(-1399673684);
            case MongoDB.Bson.BsonType.Undefined:
                return StringLookup.GetString(-1399676294);
            case MongoDB.Bson.BsonType.EndOfDocument:
                return StringLookup.GetString(-1399673679);
            // Reached only by values outside the cases above, such as an integer cast to BsonType.
            // The exception carries a looked-up string as its parameter name.
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399676022));
        }
    }

    /// <summary>
    /// Eight subtypes have their own string. Any other value, such as a cast integer, gets the
    /// shared default string, so this mapping cannot be reversed for those values.
    /// </summary>
    public static string GetSubTypeName(MongoDB.Bson.BsonBinarySubType subType)
    {
        switch (subType)
        {
            case MongoDB.Bson.BsonBinarySubType.Binary:
                return StringLookup.GetString(-1399676003);
            case MongoDB.Bson.BsonBinarySubType.Function:
                return StringLookup.GetString(-1399675983);
            case MongoDB.Bson.BsonBinarySubType.OldBinary:
                return StringLookup.GetString(-1399675946);
            case MongoDB.Bson.BsonBinarySubType.UuidLegacy:
                return StringLookup.GetString(-1399675927);
            case MongoDB.Bson.BsonBinarySubType.UuidStandard:
                return StringLookup.GetString(-1399676151);
            case MongoDB.Bson.BsonBinarySubType.MD5:
                return StringLookup.GetString(-1399676126);
            case MongoDB.Bson.BsonBinarySubType.UserDefined:
                return StringLookup.GetString(-1399676102);
            case MongoDB.Bson.BsonBinarySubType.Encrypted:
                return StringLookup.GetString(-1399676069);
            // No ParseSubType branch compares against this string, so passing it back yields
            // Binary.
            default:
                return StringLookup.GetString(-1399676039);
        }
    }

    /// <summary>
    /// Tests the name with ordinal, case-sensitive string equality against each subtype name in the
    /// order below, fetching every candidate again on each call. The first match wins.
    /// </summary>
    public static MongoDB.Bson.BsonBinarySubType ParseSubType(string name)
    {
        if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.Binary))
        {
            return MongoDB.Bson.BsonBinarySubType.Binary;
        }
        else if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.Function))
        {
            return MongoDB.Bson.BsonBinarySubType.Function;
        }
        else if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.OldBinary))
        {
            return MongoDB.Bson.BsonBinarySubType.OldBinary;
        }
        else if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.UuidLegacy))
        {
            return MongoDB.Bson.BsonBinarySubType.UuidLegacy;
        }
        else if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.UuidStandard))
        {
            return MongoDB.Bson.BsonBinarySubType.UuidStandard;
        }
        else if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.MD5))
        {
            return MongoDB.Bson.BsonBinarySubType.MD5;
        }
        else if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.UserDefined))
        {
            return MongoDB.Bson.BsonBinarySubType.UserDefined;
        }
        else if (name == GetSubTypeName(MongoDB.Bson.BsonBinarySubType.Encrypted))
        {
            return MongoDB.Bson.BsonBinarySubType.Encrypted;
        }

        // An unmatched name, including one that differs only in case, gives Binary. That is the
        // same result as the Binary name itself, so callers cannot tell the two apart from the
        // return value.
        return MongoDB.Bson.BsonBinarySubType.Binary;
    }

    /// <summary>
    /// Yields the cached list in static-constructor order without calling StringLookup again.
    /// </summary>
    public static IEnumerable<string> GetSubTypeNames()
    {
        return subTypeNames;
    }
}
