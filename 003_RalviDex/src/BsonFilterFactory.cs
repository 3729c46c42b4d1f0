using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

/// <summary>
/// The query builders under the names the program calls them by; each hands on to the legacy
/// driver's Query.
/// </summary>
internal static class BsonFilterFactory
{
	public static IMongoQuery EQ(string name, BsonValue value)
	{
		return Query.EQ(name, value);
	}

	public static IMongoQuery EqualTo(string name, BsonValue value)
	{
		return Query.EQ(name, value);
	}

	public static IMongoQuery FieldEquals(string name, BsonValue value)
	{
		return Query.EQ(name, value);
	}

	/// <summary>Matches every document.</summary>
	public static IMongoQuery Empty()
	{
		return Query.Null;
	}

	public static IMongoQuery FromDocument(BsonDocument query)
	{
		return Query.Create(query);
	}
}
