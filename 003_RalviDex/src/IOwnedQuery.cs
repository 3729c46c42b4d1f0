/// <summary>
/// Declares GetIndexes, which takes an IMongoStore and enumerates IndexModel values, the type
/// IStringWriter.CreateIndex2 accepts.
/// </summary>
internal interface IOwnedQuery
{
	System.Collections.Generic.IEnumerable<IndexModel> GetIndexes(IMongoStore store);
}
