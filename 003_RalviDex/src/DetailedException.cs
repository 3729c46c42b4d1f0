/*
 * Exception whose message is the given message, a CRLF line break, then the inner exception's
 * message.
 */
using System;

public class DetailedException : Exception
{
	public DetailedException(string message, Exception innerException) : base(message + "\r\n" + innerException.Message, innerException)
	{
	}
}
