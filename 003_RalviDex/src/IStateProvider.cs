/*
 * Returns an IEventHost through a SpecialName GetState method.
 */
using System.Runtime.CompilerServices;

public interface IStateProvider
{
	[SpecialName]
	IEventHost GetState();
}
