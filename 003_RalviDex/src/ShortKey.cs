/*
 * Orders objects by short key, letting arrays of subclasses be binary-searched.
 */
using System;

internal class ShortKey : IComparable<ShortKey>
{
	internal short key;

	public int CompareTo(ShortKey other)
	{
		if (key == other.key)
		{
			return 0;
		}
		if (key > other.key)
		{
			return 1;
		}
		return -1;
	}
}
