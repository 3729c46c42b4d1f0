/*
 * Exception with the fixed message "Aborted by user request." and no inner exception.
 */
using System;

internal class UserAbortException : Exception
{
	internal UserAbortException() : base("Aborted by user request.")
	{
	}
}
