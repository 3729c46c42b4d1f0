/*
 * Yields FunctionProperties items as an IEnumerable for callers to iterate.
 */
using System.Collections.Generic;

internal interface IClassSource
{
	IEnumerable<FunctionProperties> GetClasses();
}
