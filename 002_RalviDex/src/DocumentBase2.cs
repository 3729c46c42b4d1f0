using System;

/// <summary>
/// Base for named items; identity, copying and ordering all depend only on the name.
/// </summary>
internal abstract class DocumentBase2 : IComparable<DocumentBase2>
{
    private string name;

    protected DocumentBase2()
    {
        SetName(string.Empty);
    }

    protected DocumentBase2(string name)
    {
        SetName(name);
    }

    protected DocumentBase2(DocumentBase2 other)
    {
        SetName(other.GetName());
    }

    public virtual bool IsSameAs(DocumentBase2 other)
    {
        return GetName() == other.GetName();
    }

    public virtual void __nb890d8f40717dec5e242deaf(DocumentBase2 other)
    {
        SetName(other.GetName());
    }

    /// <summary>
    /// Ordering is culture-sensitive, so sort order can differ between machines with different
    /// cultures.
    /// </summary>
    public int CompareTo(DocumentBase2 other)
    {
        return string.Compare(GetName(), other.GetName(), StringComparison.CurrentCulture);
    }

    /// <summary>
    /// Throws InvalidCastException if other is not a DocumentBase2.
    /// </summary>
    public int CompareUntyped(object other)
    {
        return CompareTo((DocumentBase2)other);
    }

    public string GetName() => name;

    public void SetName(string value) => name = value;
}
