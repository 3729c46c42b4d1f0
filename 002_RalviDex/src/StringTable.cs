using System;

/// <summary>
/// Shared names: DefaultValue is the page-mapper key of the fixed-text menu items (NamedImageItem).
/// </summary>
internal static class StringTable
{
    public static readonly string DefaultValue = "NamedImageItem";
}
