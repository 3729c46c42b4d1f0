/*
 * Internal exception that UpdateChecker.ParseFeed raises for an empty feed or a feed without
 * data-version entries.
 */
using System;

internal class UpdateFeedException : Exception
{
	internal UpdateFeedException(string message)
		: base(message)
	{
	}
}
