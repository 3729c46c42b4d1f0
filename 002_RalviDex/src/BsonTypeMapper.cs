/*
 * Converts between the driver's BsonType, the program's own BsonKind and a display name for each
 * kind. FromBsonType turns driver values into kinds, GetTypeName names a kind, and ParseTypeName
 * reverses GetTypeName by testing every kind against the given text. GetQueryableTypes returns a
 * fixed subset of kinds, and CanPromote decides which numeric kinds widen into which. Every method
 * is static and no state is kept, so the empty constructor creates an instance with nothing to
 * hold.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

internal sealed class BsonTypeMapper
{
    public BsonTypeMapper()
    {
    }

    /// <summary>
    /// ParseTypeName matches text against the names returned here, so changing a name also changes
    /// which text parses to that kind; a kind with no case throws ArgumentOutOfRangeException.
    /// </summary>
    public static string GetTypeName(BsonKind kind)
    {
        switch (kind)
        {
            case BsonKind.Double:
                return StringLookup.GetString(-1399672944);
            case BsonKind.Decimal128:
                return StringLookup.GetString(-1399672923);
            case BsonKind.String:
                return StringLookup.GetString(-1399672906);
            case BsonKind.Document:
                return StringLookup.GetString(-1399672901);
            case BsonKind.Array:
                return StringLookup.GetString(-1399672886);
            case BsonKind.Binary:
                return StringLookup.GetString(-1399672866);
            case BsonKind.ObjectId:
                return StringLookup.GetString(-1399672861);
            case BsonKind.Boolean:
                return StringLookup.GetString(-1399672846);
            case BsonKind.DateTime:
                return StringLookup.GetString(-1399673088);
            case BsonKind.RegularExpression:
                return StringLookup.GetString(-1399673065);
            case BsonKind.JavaScript:
                return StringLookup.GetString(-1399673048);
            case BsonKind.Symbol:
                return StringLookup.GetString(-1399673030);
            case BsonKind.JavaScriptWithScope:
                return StringLookup.GetString(-1399673009);
            case BsonKind.Int32:
                return StringLookup.GetString(-1399672980);
            case BsonKind.Timestamp:
                return StringLookup.GetString(-1399672976);
            case BsonKind.Int64:
                return StringLookup.GetString(-1399673728);
            case BsonKind.Null:
                return StringLookup.GetString(-1399673708);
            case BsonKind.MinKey:
                return StringLookup.GetString(-1399673697);
            case BsonKind.MaxKey:
                return StringLookup.GetString(-1399673684);
            case BsonKind.Unknown:
                return StringLookup.GetString(-1399673679);
            case BsonKind.Undefined:
                return StringLookup.GetString(-1399673657);
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399673641));
        }
    }

    /// <summary>
    /// Walks Enum.GetValues in ascending enum order and compares case-insensitively under the
    /// invariant culture, so "INT32" and "int32" find the same kind; if two kinds shared a name,
    /// the lower enum value would win. A null name throws at the Equals call, no match throws
    /// ArgumentOutOfRangeException, and a kind that GetTypeName cannot name throws there once the
    /// loop reaches it.
    /// </summary>
    public static BsonKind ParseTypeName(string name)
    {
        foreach (BsonKind kind in Enum.GetValues(typeof(BsonKind)))
        {
            if (name.Equals(GetTypeName(kind), StringComparison.InvariantCultureIgnoreCase))
            {
                return kind;
            }
        }
        throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399673638));
    }

    /// <summary>
    /// Builds a new array on each call with 16 kinds in the listed order, not enum order; of the
    /// kinds GetTypeName names, Null, MinKey, MaxKey, Unknown and Undefined are left out.
    /// </summary>
    public static IEnumerable<BsonKind> GetQueryableTypes()
    {
        return new BsonKind[]
        {
            BsonKind.String, BsonKind.Int32, BsonKind.Int64, BsonKind.Double, BsonKind.Decimal128,
            BsonKind.DateTime, BsonKind.Timestamp, BsonKind.Document, BsonKind.Array, BsonKind.Binary,
            BsonKind.ObjectId, BsonKind.Boolean, BsonKind.RegularExpression, BsonKind.JavaScript,
            BsonKind.Symbol, BsonKind.JavaScriptWithScope
        };
    }

    /// <summary>
    /// Each listed BsonType maps to the kind of the same name, except EndOfDocument, which becomes
    /// Unknown; any other BsonType value throws ArgumentOutOfRangeException.
    /// </summary>
    public static BsonKind FromBsonType(BsonType type)
    {
        switch (type)
        {
            case BsonType.Double:
                return BsonKind.Double;
            case BsonType.Decimal128:
                return BsonKind.Decimal128;
            case BsonType.String:
                return BsonKind.String;
            case BsonType.Document:
                return BsonKind.Document;
            case BsonType.Array:
                return BsonKind.Array;
            case BsonType.Binary:
                return BsonKind.Binary;
            case BsonType.ObjectId:
                return BsonKind.ObjectId;
            case BsonType.Boolean:
                return BsonKind.Boolean;
            case BsonType.DateTime:
                return BsonKind.DateTime;
            case BsonType.Null:
                return BsonKind.Null;
            case BsonType.RegularExpression:
                return BsonKind.RegularExpression;
            case BsonType.JavaScript:
                return BsonKind.JavaScript;
            case BsonType.Symbol:
                return BsonKind.Symbol;
            case BsonType.JavaScriptWithScope:
                return BsonKind.JavaScriptWithScope;
            case BsonType.Int32:
                return BsonKind.Int32;
            case BsonType.Timestamp:
                return BsonKind.Timestamp;
            case BsonType.Int64:
                return BsonKind.Int64;
            case BsonType.MinKey:
                return BsonKind.MinKey;
            case BsonType.MaxKey:
                return BsonKind.MaxKey;
            case BsonType.EndOfDocument:
                return BsonKind.Unknown;
            case BsonType.Undefined:
                return BsonKind.Undefined;
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399673619));
        }
    }

    /// <summary>
    /// Widening goes only upward: Int32 to Int64, Double or Decimal128; Int64 to Double or
    /// Decimal128; Double to Decimal128 only. Every other pair is false, including a kind paired
    /// with itself, so CanPromote(Int32, Int32) and CanPromote(Int64, Int32) both return false.
    /// </summary>
    public static bool CanPromote(BsonKind from, BsonKind to)
    {
        switch (from)
        {
            case BsonKind.Double:
                return to == BsonKind.Decimal128;
            case BsonKind.Int32:
                return to == BsonKind.Int64 || to == BsonKind.Double || to == BsonKind.Decimal128;
            case BsonKind.Int64:
                return to == BsonKind.Double || to == BsonKind.Decimal128;
            default:
                return false;
        }
    }
}
