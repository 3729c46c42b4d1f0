using System;

/// <summary>
/// Exception during tokenization of query or command.
/// </summary>
public class UnexpectedCharacterException : Exception
{
	/// <summary>
	/// Line and position are zero-based; the message adds one to each.
	/// </summary>
	public UnexpectedCharacterException(int line, int pos, char ch)
		: base(string.Format("Unexpected character '{0}' at line {1}, position {2}.", ch, line + 1, pos + 1))
	{
	}
}
