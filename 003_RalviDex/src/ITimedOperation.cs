using System;

public interface ITimedOperation : IWidget
{
	ITextEdit Start { get; }

	ITextEdit End { get; }

	ITextEdit Current { get; }

	void Begin();

	void Write(string text);

	void WriteLine(string text);

	/// <summary>
	/// Takes a TimeSpan, so the unit comes from the caller's TimeSpan, and TimeSpan.Zero is a valid
	/// argument.
	/// </summary>
	void Delay(TimeSpan delay);

	void Finish();
}
