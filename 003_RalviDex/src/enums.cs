/*
 * Maps BSON value types and three date-time display modes to and from readable labels, and
 * converts the driver's BsonType into the local BsonDataType. Each parse method works by comparing
 * its input against what the matching formatter returns, so the labels in DataTypeToString and
 * DateTimeFormatToString are also the only accepted parse inputs. For BsonDataType, letter case is
 * ignored when parsing. DateTimeFormat labels must match exactly.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

public enum BsonDataType {
    Unknown,
    Double,
    Decimal128,
    String,
    Document,
    Array,
    Binary,
    ObjectId,
    Boolean,
    DateTime,
    RegularExpression,
    JavaScript,
    Symbol,
    JavaScriptWithScope,
    Int32,
    Timestamp,
    Int64,
    Null,
    MinKey,
    MaxKey,
    Undefined
}

public enum DateTimeFormat {
    UTC,
    Local,
    LocalIgnoreDaylightSaving,
    // the names other files use for the same three values
    Utc = UTC, Default = UTC, const_0 = UTC,
    const_1 = Local,
    LocalWithoutDst = LocalIgnoreDaylightSaving, LocalIgnoreDst = LocalIgnoreDaylightSaving, LocalWithOffset = LocalIgnoreDaylightSaving, const_2 = LocalIgnoreDaylightSaving
}

public class BsonDataTypeNames {
    /// <summary>
    /// Several labels differ from the member name: RegularExpression and the two JavaScript types
    /// gain spaces, and Undefined is lower-case. Any numeric value outside the declared members
    /// falls out of the switch and throws.
    /// </summary>
    public static string DataTypeToString(BsonDataType dataType) {
        switch (dataType) {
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
        }
        throw new ArgumentOutOfRangeException("dataType");
    }

    /// <summary>
    /// Tries each enum value in declaration order and returns the first whose label equals str,
    /// ignoring case under the invariant culture. For example, "java script" returns JavaScript,
    /// but "JavaScript" matches no label and throws. A null str throws from the Equals call rather
    /// than from the final throw.
    /// </summary>
    public static BsonDataType ParseDataType(string str) {
        foreach (BsonDataType dataType in Enum.GetValues(typeof(BsonDataType))) {
            if (str.Equals(DataTypeToString(dataType), StringComparison.InvariantCultureIgnoreCase)) {
                return dataType;
            }
        }
        throw new ArgumentOutOfRangeException("str");
    }

    /// <summary>
    /// A new array is built on each call, holding 16 of the 21 members. Unknown, Null, MinKey,
    /// MaxKey and Undefined are left out.
    /// </summary>
    public static IEnumerable<BsonDataType> GetSupportedDataTypes() {
        return new BsonDataType[] {
        BsonDataType.String,
        BsonDataType.Int32,
        BsonDataType.Int64,
        BsonDataType.Double,
        BsonDataType.Decimal128,
        BsonDataType.DateTime,
        BsonDataType.Timestamp,
        BsonDataType.Document,
        BsonDataType.Array,
        BsonDataType.Binary,
        BsonDataType.ObjectId,
        BsonDataType.Boolean,
        BsonDataType.RegularExpression,
        BsonDataType.JavaScript,
        BsonDataType.Symbol,
        BsonDataType.JavaScriptWithScope
    };
    }

    /// <summary>
    /// EndOfDocument maps to Unknown. Every other listed BsonType maps to the member of the same
    /// name. Any BsonType value not named in a case throws ArgumentOutOfRangeException.
    /// </summary>
    public static BsonDataType FromBsonType(BsonType bsonType) {
        switch (bsonType) {
            case BsonType.EndOfDocument:
                return BsonDataType.Unknown;
            case BsonType.Boolean:
                return BsonDataType.Boolean;
            case BsonType.Binary:
                return BsonDataType.Binary;
            case BsonType.Array:
                return BsonDataType.Array;
            case BsonType.DateTime:
                return BsonDataType.DateTime;
            case BsonType.Document:
                return BsonDataType.Document;
            case BsonType.Double:
                return BsonDataType.Double;
            case BsonType.Decimal128:
                return BsonDataType.Decimal128;
            case BsonType.Int32:
                return BsonDataType.Int32;
            case BsonType.Int64:
                return BsonDataType.Int64;
            case BsonType.JavaScript:
                return BsonDataType.JavaScript;
            case BsonType.JavaScriptWithScope:
                return BsonDataType.JavaScriptWithScope;
            case BsonType.MaxKey:
                return BsonDataType.MaxKey;
            case BsonType.MinKey:
                return BsonDataType.MinKey;
            case BsonType.Null:
                return BsonDataType.Null;
            case BsonType.ObjectId:
                return BsonDataType.ObjectId;
            case BsonType.RegularExpression:
                return BsonDataType.RegularExpression;
            case BsonType.String:
                return BsonDataType.String;
            case BsonType.Symbol:
                return BsonDataType.Symbol;
            case BsonType.Timestamp:
                return BsonDataType.Timestamp;
            case BsonType.Undefined:
                return BsonDataType.Undefined;
        }
        throw new ArgumentOutOfRangeException("bsonType");
    }
}

public static class DateTimeFormatNames {
    /// <summary>
    /// Returns the label used both for display and for ParseDateTimeFormat. Values outside 0 to 2,
    /// such as (DateTimeFormat)5, throw.
    /// </summary>
    public static string DateTimeFormatToString(DateTimeFormat dateTimeFormat) {
        switch (dateTimeFormat) {
            case DateTimeFormat.UTC:
                return "Coordinated Universal Time (UTC)";
            case DateTimeFormat.Local:
                return "Local";
            case DateTimeFormat.LocalIgnoreDaylightSaving:
                return "Local, ignore daylight saving time";
        }
        throw new ArgumentOutOfRangeException("dateTimeFormat");
    }

    /// <summary>
    /// The string == operator compares ordinally and case-sensitively, so "local" or "utc" throw. A
    /// null str fails all three equality tests and reaches the throw, since == with null returns
    /// false rather than throwing.
    /// </summary>
    public static DateTimeFormat ParseDateTimeFormat(string str) {
        if (str == DateTimeFormatToString(DateTimeFormat.UTC)) {
            return DateTimeFormat.UTC;
        }
        if (str == DateTimeFormatToString(DateTimeFormat.Local)) {
            return DateTimeFormat.Local;
        }
        // The third label is checked last, so anything matching none of the three labels ends here
        // with an exception.
        if (str != DateTimeFormatToString(DateTimeFormat.LocalIgnoreDaylightSaving)) {
            throw new ArgumentOutOfRangeException("str");
        }
        return DateTimeFormat.LocalIgnoreDaylightSaving;
    }
}
