/*
 * Orders items by Title using ordinal comparison, so "Zeta" sorts before "alpha".
 */
using System;
using System.Collections.Generic;

internal class ItemNameComparer : IComparer<IItem>
{
    public int Compare(IItem x, IItem y)
    {
        return string.Compare(x.Title, y.Title, StringComparison.Ordinal);
    }
}
