using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;

/// <summary>
/// Thrown when a parsed SQL statement holds a construct that cannot be turned into a MongoDB query;
/// keeps the position of the offending fragment (offset, line and column, zero-based like
/// SqlScriptException's) so the error can point at it.
/// </summary>
internal sealed class ScriptParseException : Exception
{
	private readonly int offset;

	private readonly int line;

	private readonly int column;

	/// <summary>
	/// Without a fragment the line is -1 (no position), and no progress marker is placed.
	/// </summary>
	internal ScriptParseException(string message, TSqlFragment fragment)
		: this(message, fragment != null ? fragment.StartOffset : 0, fragment != null ? fragment.StartLine - 1 : -1, fragment != null ? fragment.StartColumn - 1 : 0)
	{
	}

	/// <summary>
	/// FragmentParser rethrows with the position moved from the statement into the whole script.
	/// </summary>
	internal ScriptParseException(string message, int offset, int line, int column)
		: base(message)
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
