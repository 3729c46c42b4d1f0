using System;

/// <summary>
/// Raised when input cannot be converted; carries only a message.
/// </summary>
internal class ConversionException : Exception
{
    public ConversionException(string message)
      : base(message)
    {
    }
}
