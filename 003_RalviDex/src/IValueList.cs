/*
 * Accessible view asked to confirm dropping a set of named items.
 */
using System.Collections.Generic;

internal interface IValueList : IAccessible
{
	void ConfirmDrop(IEnumerable<string> names);
}
