/*
 * Gives an item access to its IServer container through a SpecialName method.
 */
using System.Runtime.CompilerServices;

internal interface IKeyedItem
{
	[SpecialName]
	IServer Container();
}
