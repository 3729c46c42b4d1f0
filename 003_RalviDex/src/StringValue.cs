/*
 * A ValueHolder for strings that never starts out null: the default constructor begins with an
 * empty string, and the other constructors reject null.
 */
using System;

public class StringValue : ValueHolder<string>
{
    public StringValue()
    {
        SetCurrent(string.Empty);
    }

    public StringValue(string value)
    {
        if (value == null)
        {
            throw new ArgumentNullException("value");
        }
        SetCurrent(value);
    }

    /// <summary>
    /// The handler is added after SetCurrent, so it is not called for the initial value.
    /// </summary>
    public StringValue(string value, ValueChangedHandler<string> valueChanged)
    {
        if (value == null)
        {
            throw new ArgumentNullException("value");
        }
        if (valueChanged == null)
        {
            throw new ArgumentNullException("valueChanged");
        }
        SetCurrent(value);
        AddChanging(valueChanged);
    }

    /// <summary>
    /// Returns true both for empty text and for a null stored later through SetCurrent.
    /// </summary>
    public bool IsEmpty()
    {
        return string.IsNullOrEmpty(Current());
    }
}
