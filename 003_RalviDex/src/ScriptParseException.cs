using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;

/// <summary>
/// Thrown when a parsed SQL statement holds a construct that cannot be turned into a MongoDB query.
/// Keeps the zero-based offset, line and column of the offending fragment (-1 when there is none),
/// so the error can point at it.
/// </summary>
internal sealed class ScriptParseException : Exception
{
	private readonly int offset;

	private readonly int line;

	private readonly int column;

	internal ScriptParseException(string message, TSqlFragment fragment)
		: this(message, fragment != null ? fragment.StartOffset : -1, fragment != null ? fragment.StartLine - 1 : -1, fragment != null ? fragment.StartColumn - 1 : -1)
	{
	}

	internal ScriptParseException(string message, int offset, int line, int column) : base(message)
	{
		this.offset = offset;
		this.line = line;
		this.column = column;
	}

	internal int GetOffset()
	{
		return this.offset;
	}

	internal int GetLine()
	{
		return this.line;
	}

	internal int GetColumn()
	{
		return this.column;
	}
}
