/// <summary>
/// Five int-backed enums numbered from zero, so each default is its first member; ExportScope and
/// SelectionScope share values yet need casts between them.
/// </summary>
internal enum KeyCommand : int
{
    None = 0,
    Del = 1,
    Enter = 2,
    CtrlN = 3,
    CtrlS = 4,
}

internal enum ValidationMode : int
{
    Off = 0,
    Strict = 1,
    Moderate = 2,
}

internal enum ExportScope : int
{
    Current = 0,
    All = 1,
    Filtered = 2,
}

internal enum SelectionScope : int
{
    Current = 0,
    All = 1,
    Filtered = 2,
}

internal enum SortMode : int
{
    Unsorted = 0,
    Name = 1,
    ProjectionAndName = 2,
}
