/*
 * Hands out two linked objects: a grouped-items First and a node Second.
 */
using System.Runtime.CompilerServices;

public interface IPairedSource<T, U> where T : class, IGroupedItems where U : class, INode
{
	[SpecialName]
	T get_First();

	[SpecialName]
	U get_Second();
}
