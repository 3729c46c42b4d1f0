using MongoDB.Driver;

/// <summary>Sort orders the program asks for by name.</summary>
internal static class SortHelper
{
	/// <summary>{$natural: 1}: the order the documents are stored in.</summary>
	public static IMongoSortBy NaturalOrder()
	{
		return new SortByDocument("$natural", 1);
	}
}
