using System;

/// <summary>
/// Raised when input cannot be converted; carries only a message (003's ConversionException formats value and type).
/// </summary>
internal class ConversionException2 : Exception
{
    public ConversionException2(string message)
      : base(message)
    {
    }
}
