/*
 * Groups menu nodes under one fixed caption from StringLookup, taking them either as a sequence or
 * as separate arguments.
 */
using System.Collections.Generic;

internal sealed class KeyItemCollection : ItemGroup
{
	internal KeyItemCollection(IEnumerable<MenuNode> _items)
		: base(StringLookup.GetString(-1399748668), _items)
	{
	}

	internal KeyItemCollection(params MenuNode[] _items)
		: base(StringLookup.GetString(-1399748668), _items)
	{
	}
}
