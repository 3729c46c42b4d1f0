/*
 * Finds IndexModel records for a given IMongoStore collection.
 */
using System.Collections.Generic;

internal interface IRecordLookup
{
	IEnumerable<IndexModel> FindRecords(IMongoStore collection);
}
