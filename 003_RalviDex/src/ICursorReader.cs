/*
 * Sets a count with a name, optionally with two flags; Release returns a string.
 */
using System.Runtime.CompilerServices;

internal interface ICursorReader
{
	void SetCount(int count, string name);

	void SetFlags(int count, string name, bool first, bool second);

	[SpecialName]
	string Release();
}
