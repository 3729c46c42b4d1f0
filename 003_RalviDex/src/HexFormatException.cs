/*
 * Exception raised for malformed hex text; it carries the caller's message unchanged.
 */
using System;

public class HexFormatException : Exception
{
	public HexFormatException(string message) : base(message)
	{
	}
}
