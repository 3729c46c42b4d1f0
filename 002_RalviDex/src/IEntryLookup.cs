/*
 * Enumerates CollectionOptions3 entries or fetches a single one by name.
 */
using System.Collections.Generic;

internal interface IEntryLookup
{
	IEnumerable<CollectionOptions3> GetAll();

	CollectionOptions3 GetByName(string name);
}
