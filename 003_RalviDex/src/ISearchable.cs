/*
 * Declares a node that looks up a given sequence of item strings.
 */
using System.Collections.Generic;

public interface ISearchable : INode
{
	void FindItems(IEnumerable<string> items);
}
