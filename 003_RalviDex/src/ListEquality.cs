/*
 * Compares two lists by count first, then element by element in order, using Equals on the first
 * list's elements.
 */
using System;
using System.Collections.Generic;

public class ListEquality
{
	public static bool AreEqual<T>(IList<T> first, IList<T> second)
	{
		if (first.Count != second.Count)
		{
			return false;
		}
		for (int i = 0; i < first.Count; i++)
		{
			if (!first[i].Equals(second[i]))
			{
				return false;
			}
		}
		return true;
	}
}
