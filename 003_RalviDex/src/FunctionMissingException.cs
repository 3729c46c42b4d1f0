/*
 * Raised when updating a function that has no stored document; the message quotes its name.
 */
using System;

internal class FunctionMissingException : Exception
{
	internal FunctionMissingException(string name) : base(string.Format("Function '{0}' doesn't exist!", (object)name))
	{
	}
}
