using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;

/// <summary>
/// A SQL statement that parsed but cannot be turned into a MongoDB request. Offset, line and
/// column are zero-based, like SqlScriptException's.
/// </summary>
internal sealed class ScriptParseException : Exception
{
    private readonly int offset;
    private readonly int line;
    private readonly int column;

    /// <summary>
    /// The position is taken from the fragment the translator could not handle.
    /// </summary>
    public ScriptParseException(string message, TSqlFragment fragment)
        : this(message, fragment.StartOffset, fragment.StartLine - 1, fragment.StartColumn - 1)
    {
    }

    public ScriptParseException(string message, int offset, int line, int column)
        : base(message)
    {
        this.offset = offset;
        this.line = line;
        this.column = column;
    }

    public int GetOffset()
    {
        return offset;
    }

    public int GetLine()
    {
        return line;
    }

    public int GetColumn()
    {
        return column;
    }
}
