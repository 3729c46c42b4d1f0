using System;

/// <summary>
/// Carries only a message; it has no inner exception overload.
/// </summary>
internal class ConfigurationException6 : Exception
{
    public ConfigurationException6(string message) : base(message)
    {
    }
}
