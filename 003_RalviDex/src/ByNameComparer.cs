/*
 * Orders named items by GetName, using an invariant-culture string comparison.
 */
using System;
using System.Collections.Generic;

public class ByNameComparer<T> : IComparer<T> where T : NamedItem
{
	public int Compare(T x, T y)
	{
		return string.Compare(x.GetName(), y.GetName(), StringComparison.InvariantCulture);
	}
}
