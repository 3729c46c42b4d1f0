/*
 * Exception whose fixed message reports a find that reached a 30 second timeout.
 */
using System;

internal sealed class ConfigurationException5 : Exception
{
	internal ConfigurationException5()
		: base("Find Reached 30 Second Timeout\nTry Adjusting Query Criteria")
	{
	}
}
