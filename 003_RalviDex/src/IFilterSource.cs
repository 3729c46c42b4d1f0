/*
 * Enumerates ViewProperties filters and fetches a single filter by name.
 */
using System.Collections.Generic;

internal interface IFilterSource
{
	IEnumerable<ViewProperties> GetFilters();

	ViewProperties GetFilter(string name);
}
