/*
 * Exception carrying a name string plus a line and column alongside the message and inner
 * exception; the setters are private, so these values are fixed by the constructor and read
 * through internal getters.
 */
using System;
using MongoDB.Driver;

/// <summary>
/// An exception carrying a file name, line and column.
/// </summary>
internal sealed class PositionException : Exception
{
    private string _ErrorState;

    private int _Line;

    private int _Column;

    /// <summary>
    /// The errorState argument is what GetFileName later returns.
    /// </summary>
    internal PositionException(string message, string errorState, int line, int column, Exception innerException) : base(message, innerException)
    {
        this.SetFileName(errorState);
        this.SetLine(line);
        this.SetColumn(column);
    }

    internal string GetFileName()
    {
        return _ErrorState;
    }

    private void SetFileName(string value)
    {
        _ErrorState = value;
    }

    internal int GetLine()
    {
        return _Line;
    }

    private void SetLine(int value)
    {
        _Line = value;
    }

    internal int GetColumn()
    {
        return _Column;
    }

    private void SetColumn(int value)
    {
        _Column = value;
    }
}
