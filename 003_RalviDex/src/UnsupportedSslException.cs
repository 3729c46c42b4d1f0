/*
 * Exception with a fixed message saying SSL needs 64-bit Windows.
 */
using System;

internal class UnsupportedSslException : Exception
{
	internal UnsupportedSslException() : base("Sorry, SSL is supported on 64-bit Windows only.")
	{
	}
}
