using System.Collections.Generic;

/// <summary>
/// GetByName looks up one set of collection options by name.
/// </summary>
internal interface IEntryLookup
{
	IEnumerable<CollectionOptions> GetAll();

	CollectionOptions GetByName(string name);
}
