/*
 * Holds four numeric fields and two strings, and the strings are marshalled as pointers to UTF-16
 * text, in declared field order.
 */
using System.Runtime.InteropServices;

internal struct ModuleInfo
{
    public uint Size;
    public ushort Major;
    public ushort Minor;
    public uint Build;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string Name;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string Path;
}
