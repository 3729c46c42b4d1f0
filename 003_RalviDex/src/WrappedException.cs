/*
 * Exception whose message appends the inner exception's message after a CRLF line break.
 */
using System;

public class WrappedException : Exception
{
	public WrappedException(string message, Exception innerException) : base(message + "\r\n" + innerException.Message, innerException)
	{
	}
}
