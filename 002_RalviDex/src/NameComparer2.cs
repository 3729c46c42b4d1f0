using System;
using System.Collections.Generic;

internal sealed class NameComparer2 : IComparer<INodeBase>
{
    public NameComparer2() { }
    
    public int Compare(INodeBase x, INodeBase y)
    {
        if (x == null) { throw new ArgumentNullException(StringLookup.GetString(-1399657525)); }
        if (y == null) { throw new ArgumentNullException(StringLookup.GetString(-1399657506)); }
        return string.Compare(x.GetTooltip(), y.GetTooltip(), StringComparison.InvariantCulture);
    }
}
