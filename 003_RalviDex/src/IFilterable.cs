/*
 * Declares a node that applies a sequence of filter strings.
 */
using System.Collections.Generic;

public interface IFilterable2 : INode
{
	void ApplyFilters(IEnumerable<string> filters);
}
