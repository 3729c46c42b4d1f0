using System;
using System.Globalization;

// Data format
/// <summary>
/// Expected columns counts are different from the actual one in a line
/// </summary>
public class WrongColumnCountException : Exception
{
    public WrongColumnCountException(int row, int numberOfExpected, int numberOfActual)
        : base(string.Format(CultureInfo.InvariantCulture, "Wrong columns count at line {0}. Expected {1} columns but {2} columns found.", row + 1, numberOfExpected, numberOfActual))
    {
    }
}

/// <summary>
/// File not in the expected format, or no valid data
/// </summary>
public class EmptyFileException : Exception
{
    public EmptyFileException(string shortMessage)
        : base(shortMessage)
    {
    }
}

/// <summary>
/// Can't continue parse because we meet the unexpected character.
/// </summary>
public class UnexpectedCharacterException : Exception
{
    public UnexpectedCharacterException(int row, int position, char wrongCharacter)
        : base(string.Format(CultureInfo.InvariantCulture, "Unexpected character '{0}' at line {1}, position {2}.", wrongCharacter, row + 1, position + 1))
    {
    }
}
