using System;

/// <summary>
/// Exception during block extraction from command or query.
/// </summary>
public class BlockExtractionException : Exception
{
	/// <summary>
	/// The message is passed through unchanged as the exception text.
	/// </summary>
	public BlockExtractionException(string error)
		: base(error)
	{
	}
}
