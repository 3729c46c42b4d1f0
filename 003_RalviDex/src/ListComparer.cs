/*
 * Lists are equal when their counts match and each pair at the same index is equal by Equals,
 * checked in order.
 */
using System.Collections.Generic;

internal class ListComparer
{
	public static bool AreEqual<T>(IList<T> first, IList<T> second)
	{
		if (first.Count != second.Count)
		{
			return false;
		}
		for (int i = 0; i < first.Count; i++)
		{
			// Equals is called on the element from first, so that element decides equality and
			// must not be null.
			if (!first[i].Equals(second[i]))
			{
				return false;
			}
		}
		return true;
	}
}
