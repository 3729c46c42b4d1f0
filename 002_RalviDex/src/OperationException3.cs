/*
 * An exception that carries only a message, handed unchanged to Exception.
 */
using System;

internal sealed class OperationException3 : Exception
{
	public OperationException3(string message) : base(message)
	{
	}
}
