using System;
using MongoDB.Bson;

/// <summary>
/// ToInt64 of the 002 copy of this class (left out), which its callers use (ToDouble/ToInt32: BsonConverterParts.cs).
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
}
