using System.Collections.Generic;

internal interface IRecordLookup
{
	/// <summary>
	/// Returns the IndexModel records for the given collection store.
	/// </summary>
	IEnumerable<IndexModel2> FindRecords(IMongoStore collection);
}
