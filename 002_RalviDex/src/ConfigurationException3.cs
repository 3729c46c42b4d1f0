/*
 * An exception type that carries only a message, passed unchanged to Exception.
 */
using System;

internal sealed class ConfigurationException3 : Exception
{
    internal ConfigurationException3(string message) : base(message)
    {
    }
}
