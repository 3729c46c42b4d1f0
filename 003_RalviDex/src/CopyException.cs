/*
 * Exception that carries only a message, raised for copy input errors.
 */
using System;

public class CopyException : Exception
{
	public CopyException(string message) : base(message)
	{
	}
}
