/*
 * Runnable view with Initialize, status text and Run that exposes two check bindings, a text edit
 * and a document writer.
 */
using System.Runtime.CompilerServices;

public interface IScheduler
{
	void Initialize();

	void SetStatus(string status);

	void Run();

	[SpecialName]
	ICheckBinding GetFirstCheckBinding();

	[SpecialName]
	ICheckBinding GetSecondCheckBinding();

	[SpecialName]
	ITextEdit GetTextEdit();

	[SpecialName]
	IDocumentWriter GetWriter();
}
