/*
 * Wraps a converter registry given at construction, rejecting null with ArgumentNullException
 * before storing it.
 */
using System;

internal sealed class ContextWrapper : IColumnFormatter
{
    private readonly IConverterRegistry registry;

    public ContextWrapper(IConverterRegistry views)
    {
        if (views == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413502));
        }
        registry = views;
    }
}
