using System;
using System.Collections.Generic;

using MongoDB.Bson;

/// <summary>
/// Maps between the driver's BsonType, the tool's own BsonDataType and the display names shown to
/// the user, so that a picked name can be turned back into a type.
/// </summary>
internal class BsonDataTypeMapper
{
    #region 静态函数
    /// <summary>
    /// Every BsonDataType member must have a case here, because ParseDataType calls this for each
    /// enum value and an unmapped one would throw during parsing.
    /// </summary>
    public static String GetDataTypeName(BsonDataType dataType)
    {
        switch (dataType)
        {
            case BsonDataType.const_0:
                return "Unknown";
            case BsonDataType.const_1:
                return "Double";
            case BsonDataType.const_2:
                return "Decimal128";
            case BsonDataType.const_3:
                return "String";
            case BsonDataType.const_4:
                return "Document";
            case BsonDataType.const_5:
                return "Array";
            case BsonDataType.const_6:
                return "Binary";
            case BsonDataType.const_7:
                return "ObjectId";
            case BsonDataType.const_8:
                return "Boolean";
            case BsonDataType.const_9:
                return "DateTime";
            case BsonDataType.const_10:
                return "Regular Expression";
            case BsonDataType.const_11:
                return "Java Script";
            case BsonDataType.const_12:
                return "Symbol";
            case BsonDataType.const_13:
                return "Java Script with Scope";
            case BsonDataType.const_14:
                return "Int32";
            case BsonDataType.const_15:
                return "Timestamp";
            case BsonDataType.const_16:
                return "Int64";
            case BsonDataType.const_17:
                return "Null";
            case BsonDataType.const_18:
                return "MinKey";
            case BsonDataType.const_19:
                return "MaxKey";
            // Lowercase unlike the other names; ParseDataType ignores case, so this does not
            // affect round-tripping.
            case BsonDataType.const_20:
                return "undefined";
            default:
                throw new ArgumentOutOfRangeException("dataType");
        }
    }
    /// <summary>
    /// Accepts any casing of a display name, e.g. "int32" yields const_14. A null str throws
    /// NullReferenceException on the first comparison, and an unmatched name throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static BsonDataType ParseDataType(String str)
    {
        foreach (BsonDataType dataType in Enum.GetValues(typeof(BsonDataType)))
        {
            if (str.Equals(GetDataTypeName(dataType), StringComparison.InvariantCultureIgnoreCase))
            {
                return dataType;
            }
        }

        throw new ArgumentOutOfRangeException("str");
    }
    /// <summary>
    /// Only these types are offered for editing; Unknown, Null, MinKey, MaxKey and undefined can be
    /// read and named but not chosen. The order here is the order the user sees.
    /// </summary>
    public static IEnumerable<BsonDataType> GetSupportedDataTypes()
    {
        return new BsonDataType[]
        {
            BsonDataType.const_3,  // String
            BsonDataType.const_14, // Int32
            BsonDataType.const_16, // Int64
            BsonDataType.const_1,  // Double
            BsonDataType.const_2,  // Decimal128
            BsonDataType.const_9,  // DateTime
            BsonDataType.const_15, // Timestamp
            BsonDataType.const_4,  // Document
            BsonDataType.const_5,  // Array
            BsonDataType.const_6,  // Binary
            BsonDataType.const_7,  // ObjectId
            BsonDataType.const_8,  // Boolean
            BsonDataType.const_10, // Regular Expression
            BsonDataType.const_11, // Java Script
            BsonDataType.const_12, // Symbol
            BsonDataType.const_13, // Java Script with Scope
        };
    }
    /// <summary>
    /// EndOfDocument maps to the Unknown type rather than throwing; any BsonType with no case here
    /// throws.
    /// </summary>
    public static BsonDataType FromBsonType(BsonType bsonType)
    {
        switch (bsonType)
        {
            case BsonType.MinKey:
                return BsonDataType.const_18;
            case BsonType.MaxKey:
                return BsonDataType.const_19;
            case BsonType.EndOfDocument:
                return BsonDataType.const_0;
            case BsonType.Double:
                return BsonDataType.const_1;
            case BsonType.String:
                return BsonDataType.const_3;
            case BsonType.Document:
                return BsonDataType.const_4;
            case BsonType.Array:
                return BsonDataType.const_5;
            case BsonType.Binary:
                return BsonDataType.const_6;
            case BsonType.Undefined:
                return BsonDataType.const_20;
            case BsonType.ObjectId:
                return BsonDataType.const_7;
            case BsonType.Boolean:
                return BsonDataType.const_8;
            case BsonType.DateTime:
                return BsonDataType.const_9;
            case BsonType.Null:
                return BsonDataType.const_17;
            case BsonType.RegularExpression:
                return BsonDataType.const_10;
            case BsonType.JavaScript:
                return BsonDataType.const_11;
            case BsonType.Symbol:
                return BsonDataType.const_12;
            case BsonType.JavaScriptWithScope:
                return BsonDataType.const_13;
            case BsonType.Int32:
                return BsonDataType.const_14;
            case BsonType.Timestamp:
                return BsonDataType.const_15;
            case BsonType.Int64:
                return BsonDataType.const_16;
            case BsonType.Decimal128:
                return BsonDataType.const_2;
            default:
                throw new ArgumentOutOfRangeException("bsonType");
        }
    }
    #endregion
}
