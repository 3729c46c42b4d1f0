/*
 * Marks a property with one optional value, readable through GetValue(); the parameterless form
 * stores null.
 */
using System;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
sealed class PropertyValueAttribute : Attribute
{
    private readonly object actualValue;

    public PropertyValueAttribute()
    {
        actualValue = null;
    }

    public PropertyValueAttribute(object value)
    {
        actualValue = value;
    }

    public object GetValue() => actualValue;
}
