/*
 * Orders entities by GetName with culture-invariant, case-sensitive comparison; null names sort
 * before all others.
 */
using System;
using System.Collections.Generic;

internal sealed class NameComparer<T>: System.Collections.Generic.IComparer<T> where
T: EntityBase
{
    public NameComparer()
    {
    }

    public int Compare(T x, T y)
    {
        return string.Compare(x.GetName(), y.GetName(), System.StringComparison.InvariantCulture);
    }
}
