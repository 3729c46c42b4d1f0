/*
 * Raised when adding a function whose name is already stored; the message quotes that name.
 */
using System;

internal class FunctionExistsException : Exception
{
	internal FunctionExistsException(string name) : base(string.Format("Function '{0}' already exists!", (object)name))
	{
	}
}
