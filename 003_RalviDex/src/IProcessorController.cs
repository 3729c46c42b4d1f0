/*
 * Creates processors, releases them one at a time or all at once, and reports connection state.
 */
using System.Runtime.CompilerServices;

public interface IProcessorController
{
	IProcessor CreateProcessor();

	void ReleaseAll();

	void ReleaseProcessor(IProcessor processor);

	[SpecialName]
	bool IsConnected();
}
