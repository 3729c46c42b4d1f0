/*
 * Internal exception whose message is always the fixed text "Aborted."
 */
using System;

internal class AbortedException : Exception
{
	internal AbortedException() : base("Aborted.")
	{
	}
}
