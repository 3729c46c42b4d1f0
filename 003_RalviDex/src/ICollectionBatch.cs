/*
 * Extends IGroupedItems with a setter that takes a sequence of IMongoStore collections and a
 * getter that returns collection names as strings.
 */
using System.Collections.Generic;

internal interface ICollectionBatch : IGroupedItems
{
	void AssignCollections(IEnumerable<IMongoStore> collections);

	IEnumerable<string> CollectionNames();
}
