/*
 * Creates IEventSource instances and reads ItemKindPair items out of a given source.
 */
using System.Collections.Generic;

public interface IEventSourceProvider
{
	IEventSource CreateSource();

	IEnumerable<ItemKindPair> ReadItems(IEventSource source);
}
