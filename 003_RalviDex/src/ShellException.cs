using System;

internal class ShellException : Exception
{
	internal ShellException(string message) : base(message)
	{
	}
}
