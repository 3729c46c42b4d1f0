/*
 * Holds a single integer bit option for an index, starting at 1 until SetBits changes it.
 */
using System.Runtime.CompilerServices;

internal class IndexBits
{
    private int bits;

    internal IndexBits()
    {
        this.SetBits(1);
    }

    [SpecialName]
    internal int Bits()
    {
        return this.bits;
    }

    [SpecialName]
    internal void SetBits(int value)
    {
        this.bits = value;
    }
}
