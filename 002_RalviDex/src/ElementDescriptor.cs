/*
 * An immutable triple of name, value and kind in which the value is always kept as a string. The
 * int, long, double and bool overloads first turn their value into text and then pass it to the
 * string constructor. That constructor rejects null for any of the three parts, and the getters
 * hand back the stored strings unchanged.
 */
using System;

internal sealed class ElementDescriptor
{
    private readonly string m_Kind;
    private readonly string m_Name;
    private readonly string m_Value;

    /// <summary>
    /// When no kind is given it is "property". The null checks run before anything is assigned.
    /// </summary>
    public ElementDescriptor(string name, string value, string kind = "property")
    {
        if (kind == null) { throw new ArgumentNullException(StringLookup.GetString(-1399657503)); }
        if (name == null) { throw new ArgumentNullException(StringLookup.GetString(-1399657484)); }
        if (value == null) { throw new ArgumentNullException(StringLookup.GetString(-1399657473)); }

        m_Kind = kind;
        m_Name = name;
        m_Value = value;
    }

    /// <summary>
    /// The number is converted by TextHelpers2 before it reaches the string constructor, so a
    /// descriptor built from 5 holds the text that helper returns.
    /// </summary>
    public ElementDescriptor(string name, int value, string kind = "property") : this(name, TextHelpers2.IntToInvariantString(value), kind)
    {
    }

    public ElementDescriptor(string name, long value, string kind = "property") : this(name, TextHelpers2.LongToInvariantString(value), kind)
    {
    }

    public ElementDescriptor(string name, double value, string kind = "property") : this(name, TextHelpers2.DoubleToInvariantString(value), kind)
    {
    }

    /// <summary>
    /// true and false map to two looked-up strings, so the stored value is whatever the lookup
    /// returns, not bool.ToString.
    /// </summary>
    public ElementDescriptor(string name, bool value, string kind = "property")
        : this(name, value ? StringLookup.GetString(-1399657717) : StringLookup.GetString(-1399657726), kind)
    {
    }

    public string GetKind()
    {
        return m_Kind;
    }

    public string GetName()
    {
        return m_Name;
    }

    public string GetValue()
    {
        return m_Value;
    }
}
