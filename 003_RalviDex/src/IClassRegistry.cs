/*
 * Enumerates CollectionOptions entries and finds a single entry by its string name.
 */
using System.Collections.Generic;

internal interface IClassRegistry
{
	IEnumerable<CollectionOptions> GetAllClasses();

	CollectionOptions FindClass(string name);
}
