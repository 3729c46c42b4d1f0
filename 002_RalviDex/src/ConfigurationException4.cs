/*
 * Exception whose message is the given text placed between two fixed lookup strings.
 */
using System;

internal sealed class ConfigurationException4 : Exception
{
    internal ConfigurationException4(string message)
        : base(string.Concat(StringLookup.GetString(-1399399153), message, StringLookup.GetString(-1399399140)))
    {
    }
}
