/*
 * Provides an IRegistry and the sequence of Change values for a given registry.
 */
using System.Collections.Generic;

internal interface IFieldProvider
{
	IRegistry GetRegistry();

	IEnumerable<Change> GetChanges(IRegistry registry);
}
