/*
 * Worker with Connect, Load and Disconnect steps that reports progress through
 * CompletedEventHandler subscriptions.
 */
using System.Runtime.CompilerServices;

public interface IProcessor
{
	void Connect();

	void Load();

	void Disconnect();

	[SpecialName]
	void AddProgress(CompletedEventHandler handler);

	[SpecialName]
	void RemoveProgress(CompletedEventHandler handler);
}
