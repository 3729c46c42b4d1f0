/*
 * Exception carrying only a message; the update checker throws it when a page has no version
 * entries.
 */
using System;

internal class EmptyVersionException : Exception
{
	internal EmptyVersionException(string msg) : base(msg)
	{
	}
}
