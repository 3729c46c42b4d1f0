/*
 * An immutable holder of three non-null strings, read back through GetKey, GetValue and GetExtra.
 */
using System;

sealed class StringTriple
{
    readonly string _key;
    readonly string _value;
    readonly string _extra;

    /// <summary>
    /// Each argument is checked for null in the order key, value, extra, and the first null one
    /// throws ArgumentNullException. extra defaults to an empty string when omitted.
    /// </summary>
    public StringTriple(string key, string value, string extra = "")
    {
        if (key is null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399772275));
        }

        if (value is null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399772272));
        }

        if (extra is null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399772261));
        }

        _key = key;
        _value = value;
        _extra = extra;
    }


    public string GetKey()
    {
        return _key;
    }

    public string GetValue()
    {
        return _value;
    }

    public string GetExtra()
    {
        return _extra;
    }
}
