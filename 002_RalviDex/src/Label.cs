/*
 * Name-and-flag value whose constructor rejects a null name; IsEmpty looks only at the name, so a
 * label with an empty name is empty even when its flag is true.
 */
using System;

internal struct Label
{
    private readonly string name;
    private readonly bool flag;

    internal Label(string name, bool flag)
    {
        this.name = name ?? throw new ArgumentNullException(StringLookup.GetString(-1399774218));
        this.flag = flag;
    }

    internal static Label Empty = new Label(string.Empty, false);

    internal bool IsEmpty()
    {
        return GetName().Length == 0;
    }

    internal readonly string GetName()
    {
        return name;
    }

    internal readonly bool GetFlag()
    {
        return flag;
    }
}
