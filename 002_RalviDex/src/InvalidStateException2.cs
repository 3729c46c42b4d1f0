/*
 * An exception whose message puts the given node's tooltip between two looked-up strings.
 */
using System;

internal sealed class InvalidStateException2 : Exception
{
	public InvalidStateException2(INodeBase node)
		: base(string.Concat(new string[]
		{
			StringLookup.GetString(-1399657786),
			node.GetTooltip(),
			StringLookup.GetString(-1399657731)
		}))
	{
	}
}
