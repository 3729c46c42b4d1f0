/*
 * Translates between BsonDataType values, their display names and the driver's BsonType.
 * GetDataTypeName and ParseDataType form a round trip: parsing walks the enum values and compares
 * the input with the name GetDataTypeName gives each one, so that switch is the single table of
 * names. FromBsonType converts a driver type into this enum, and GetSupportedDataTypes returns a
 * fixed subset of it.
 */
using System;
using System.Collections.Generic;

using MongoDB.Bson;

internal class BsonDataTypeMapper
{
    #region 静态函数
    /// <summary>
    /// Most names echo the member, but RegularExpression, JavaScript and JavaScriptWithScope gain
    /// spaces and Undefined is lowercase. ParseDataType accepts exactly these strings, so changing
    /// one changes what parses. Every BsonDataType value needs a case here: a value that falls to
    /// default throws, and ParseDataType would then throw as soon as its loop reaches that value,
    /// even for input naming a later member.
    /// </summary>
    public static String GetDataTypeName(BsonDataType dataType)
    {
        switch (dataType)
        {
            case BsonDataType.Unknown:
                return "Unknown";
            case BsonDataType.Double:
                return "Double";
            case BsonDataType.Decimal128:
                return "Decimal128";
            case BsonDataType.String:
                return "String";
            case BsonDataType.Document:
                return "Document";
            case BsonDataType.Array:
                return "Array";
            case BsonDataType.Binary:
                return "Binary";
            case BsonDataType.ObjectId:
                return "ObjectId";
            case BsonDataType.Boolean:
                return "Boolean";
            case BsonDataType.DateTime:
                return "DateTime";
            case BsonDataType.RegularExpression:
                return "Regular Expression";
            case BsonDataType.JavaScript:
                return "Java Script";
            case BsonDataType.Symbol:
                return "Symbol";
            case BsonDataType.JavaScriptWithScope:
                return "Java Script with Scope";
            case BsonDataType.Int32:
                return "Int32";
            case BsonDataType.Timestamp:
                return "Timestamp";
            case BsonDataType.Int64:
                return "Int64";
            case BsonDataType.Null:
                return "Null";
            case BsonDataType.MinKey:
                return "MinKey";
            case BsonDataType.MaxKey:
                return "MaxKey";
            case BsonDataType.Undefined:
                return "undefined";
            default:
                throw new ArgumentOutOfRangeException("dataType");
        }
    }
    /// <summary>
    /// Accepts any casing of a display name, e.g. "int32" yields Int32. A null str throws
    /// NullReferenceException on the first comparison, and an unmatched name throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static BsonDataType ParseDataType(String str)
    {
        // Values are tried in declaration order and the first match wins. Whole strings are
        // compared, so "java script" matches JavaScript and never JavaScriptWithScope.
        foreach (BsonDataType dataType in Enum.GetValues(typeof(BsonDataType)))
        {
            if (str.Equals(GetDataTypeName(dataType), StringComparison.InvariantCultureIgnoreCase))
            {
                return dataType;
            }
        }

        throw new ArgumentOutOfRangeException("str");
    }
    public static IEnumerable<BsonDataType> GetSupportedDataTypes()
    {
        // A new array is built on each call, so a caller that changes it does not affect later
        // calls. It lists 16 types, leaving out Unknown, Null, MinKey, MaxKey and Undefined.
        return new BsonDataType[]
        {
            BsonDataType.String,  // String
            BsonDataType.Int32, // Int32
            BsonDataType.Int64, // Int64
            BsonDataType.Double,  // Double
            BsonDataType.Decimal128,  // Decimal128
            BsonDataType.DateTime,  // DateTime
            BsonDataType.Timestamp, // Timestamp
            BsonDataType.Document,  // Document
            BsonDataType.Array,  // Array
            BsonDataType.Binary,  // Binary
            BsonDataType.ObjectId,  // ObjectId
            BsonDataType.Boolean,  // Boolean
            BsonDataType.RegularExpression, // Regular Expression
            BsonDataType.JavaScript, // Java Script
            BsonDataType.Symbol, // Symbol
            BsonDataType.JavaScriptWithScope, // Java Script with Scope
        };
    }
    public static BsonDataType FromBsonType(BsonType bsonType)
    {
        switch (bsonType)
        {
            case BsonType.MinKey:
                return BsonDataType.MinKey;
            case BsonType.MaxKey:
                return BsonDataType.MaxKey;
            // EndOfDocument is the BSON end marker rather than a value type, so it maps to Unknown
            // instead of throwing. Any BsonType without a case here ends in
            // ArgumentOutOfRangeException.
            case BsonType.EndOfDocument:
                return BsonDataType.Unknown;
            case BsonType.Double:
                return BsonDataType.Double;
            case BsonType.String:
                return BsonDataType.String;
            case BsonType.Document:
                return BsonDataType.Document;
            case BsonType.Array:
                return BsonDataType.Array;
            case BsonType.Binary:
                return BsonDataType.Binary;
            case BsonType.Undefined:
                return BsonDataType.Undefined;
            case BsonType.ObjectId:
                return BsonDataType.ObjectId;
            case BsonType.Boolean:
                return BsonDataType.Boolean;
            case BsonType.DateTime:
                return BsonDataType.DateTime;
            case BsonType.Null:
                return BsonDataType.Null;
            case BsonType.RegularExpression:
                return BsonDataType.RegularExpression;
            case BsonType.JavaScript:
                return BsonDataType.JavaScript;
            case BsonType.Symbol:
                return BsonDataType.Symbol;
            case BsonType.JavaScriptWithScope:
                return BsonDataType.JavaScriptWithScope;
            case BsonType.Int32:
                return BsonDataType.Int32;
            case BsonType.Timestamp:
                return BsonDataType.Timestamp;
            case BsonType.Int64:
                return BsonDataType.Int64;
            case BsonType.Decimal128:
                return BsonDataType.Decimal128;
            default:
                throw new ArgumentOutOfRangeException("bsonType");
        }
    }
    #endregion
}
