using System;
using MongoDB.Bson;

/// <summary>
/// Numeric readers of the 002 copy of this class (left out), which its callers use.
/// </summary>
public partial class BsonConverter
{
	public static long ToInt64(BsonValue value)
	{
		BsonType bsonType = value.BsonType;
		switch (bsonType)
		{
		case BsonType.Int32:
			return value.AsInt32;
		case BsonType.Int64:
			return value.AsInt64;
		case BsonType.Double:
			// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
			return (long)value.AsDouble;
		default:
			throw new InvalidCastException(StringLookup.GetString(-1399673370) + value.BsonType + StringLookup.GetString(-1399673348));
		}
	}

	public static double ToDouble(BsonValue value)
	{
		BsonType bsonType = value.BsonType;
		switch (bsonType)
		{
		case BsonType.Int32:
			return value.AsInt32;
		case BsonType.Int64:
			return value.AsInt64;
		case BsonType.Double:
			return value.AsDouble;
		default:
			throw new InvalidCastException(StringLookup.GetString(-1399673370) + value.BsonType + StringLookup.GetString(-1399673587));
		}
	}

	public static int ToInt32(BsonValue value)
	{
		BsonType bsonType = value.BsonType;
		switch (bsonType)
		{
		case BsonType.Int32:
			return value.AsInt32;
		case BsonType.Int64:
			// Narrowing casts do not throw in an unchecked context. An Int64 of 2147483648 wraps to
			// -2147483648, and a Double is truncated first.
			return (int)value.AsInt64;
		case BsonType.Double:
			return (int)value.AsDouble;
		default:
			throw new InvalidCastException(StringLookup.GetString(-1399673370) + value.BsonType + StringLookup.GetString(-1399673569));
		}
	}
}
