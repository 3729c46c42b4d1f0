/*
 * Base for named entities whose equality, copying and ordering all rest on the single name field:
 * IsEqualTo compares names, CopyFrom copies the name, and CompareTo orders by the current culture.
 */
using System;

public abstract class EntityBase : IComparable<EntityBase>
{
    private string name;

    protected EntityBase()
    {
        SetName(string.Empty);
    }

    protected EntityBase(string name)
    {
        SetName(name);
    }

    protected EntityBase(EntityBase other)
    {
        SetName(other.GetName());
    }

    public virtual bool IsEqualTo(EntityBase other)
    {
        return GetName() == other.GetName();
    }

    public virtual void CopyFrom(EntityBase other)
    {
        SetName(other.GetName());
    }

    public int CompareTo(EntityBase other)
    {
        // The comparison is culture-sensitive, while IsEqualTo uses ordinal ==, so the two can
        // disagree on some names.
        return string.Compare(GetName(), other.GetName(), StringComparison.CurrentCulture);
    }

    /// <summary>
    /// Throws InvalidCastException if other is not a EntityBase.
    /// </summary>
    public int CompareUntyped(object other)
    {
        return CompareTo((EntityBase)other);
    }

    public string GetName() => name;

    public void SetName(string value) => name = value;
}
