/*
 * Holds three optional geo index numbers (bits, min, max), each using double.MinValue as its unset
 * marker. The Has* methods report a value as set unless FloatComparer.IsMinValue holds for it. The
 * Set*Enabled methods can only clear a value, never restore one.
 */
using MongoDB.Bson;
using System.Runtime.CompilerServices;

internal class GeoBounds
{
    private double bits;
    private double min;
    private double max;

    internal GeoBounds()
    {
        // All three start unset, so HasBits, HasMin and HasMax return false until a setter stores
        // another value.
        this.SetBits(double.MinValue);
        this.SetMin(double.MinValue);
        this.SetMax(double.MinValue);
    }

    [SpecialName]
    internal double Bits()
    {
        return this.bits;
    }

    [SpecialName]
    internal void SetBits(double value)
    {
        this.bits = value;
    }

    [SpecialName]
    internal double Min()
    {
        return this.min;
    }

    [SpecialName]
    internal void SetMin(double value)
    {
        this.min = value;
    }

    [SpecialName]
    internal double Max()
    {
        return this.max;
    }

    [SpecialName]
    internal void SetMax(double value)
    {
        this.max = value;
    }

    [SpecialName]
    internal bool HasBits()
    {
        return !FloatComparer.IsMinValue(this.Bits());
    }

    [SpecialName]
    internal void SetBitsEnabled(bool enabled)
    {
        // Passing true does nothing: the field stays as it is, and only SetBits with a value other
        // than double.MinValue makes it set. The same holds for SetMinEnabled and SetMaxEnabled.
        if (!enabled)
        {
            this.SetBits(double.MinValue);
        }
    }

    [SpecialName]
    internal bool HasMin()
    {
        return !FloatComparer.IsMinValue(this.Min());
    }

    [SpecialName]
    internal void SetMinEnabled(bool enabled)
    {
        if (!enabled)
        {
            this.SetMin(double.MinValue);
        }
    }

    [SpecialName]
    internal bool HasMax()
    {
        return !FloatComparer.IsMinValue(this.Max());
    }

    [SpecialName]
    internal void SetMaxEnabled(bool enabled)
    {
        if (!enabled)
        {
            this.SetMax(double.MinValue);
        }
    }
}
