/*
 * Non-generic enumerable that also hands out a MongoDB driver MongoCursor through Cursor().
 */
using System.Collections;
using System.Runtime.CompilerServices;

internal interface ICursorEnumerable : IEnumerable
{
	[System.Runtime.CompilerServices.SpecialName]
	MongoDB.Driver.MongoCursor Cursor();
}
