/*
 * Compares two lists element by element. Differing counts return false at once; otherwise elements
 * at the same index are compared and the loop stops at the first mismatch. Three overloads use
 * Equals on IReadOnlyList, IList and List; a fourth overload takes a predicate.
 */
using System.Collections.Generic;

internal sealed class SequenceEquality
{
    public delegate bool EqualityPredicate<in T0>(T0 p0, T0 p1);

    public SequenceEquality()
    {
    }

    /// <summary>
    /// A null list, or a null element in a, throws NullReferenceException; nulls in b are passed to
    /// Equals. Example: [1,2] against [1,3] returns false at index 1.
    /// </summary>
    public static bool SequenceEquals<T>(IReadOnlyList<T> a, IReadOnlyList<T> b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }

        for (int i = 0; i < a.Count; i++)
        {
            if (!a[i].Equals(b[i]))
            {
                return false;
            }
        }

        return true;
    }

    public static bool SequenceEquals<T>(IList<T> a, IList<T> b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }
        
        for (int i = 0; i < a.Count; i++)
        {
            if (!a[i].Equals(b[i]))
            {
                return false;
            }
        }
        
        return true;
    }

    public static bool SequenceEquals<T>(List<T> a, List<T> b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }
        
        for (int i = 0; i < a.Count; i++)
        {
            if (!a[i].Equals(b[i]))
            {
                return false;
            }
        }
        
        return true;
    }

    /// <summary>
    /// The predicate gets (a[i], b[i]) in that order and handles nulls itself; two empty lists
    /// return true.
    /// </summary>
    public static bool SequenceEquals<T>(IReadOnlyList<T> a, IReadOnlyList<T> b, EqualityPredicate<T> c)
    {
        if (a.Count != b.Count)
        {
            return false;
        }
        
        for (int i = 0; i < a.Count; i++)
        {
            if (!c(a[i], b[i]))
            {
                return false;
            }
        }

        return true;
    }
}
