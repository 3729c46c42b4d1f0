/*
 * Loadable source that reports progress to ListenerHandler delegates, which are added and removed
 * in pairs.
 */
using System.Runtime.CompilerServices;

public interface IEventSource
{
	void Load();

	[SpecialName]
	void AddProgressHandler(ListenerHandler handler);

	[SpecialName]
	void RemoveProgressHandler(ListenerHandler handler);
}
