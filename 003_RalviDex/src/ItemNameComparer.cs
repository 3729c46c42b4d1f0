/*
 * Orders tree nodes by Title, using an ordinal, case-sensitive comparison.
 */
using System;
using System.Collections.Generic;

public class ItemNameComparer : IComparer<ITreeNode>
{
	public int Compare(ITreeNode x, ITreeNode y)
	{
		return string.Compare(x.Title, y.Title, StringComparison.Ordinal);
	}
}
