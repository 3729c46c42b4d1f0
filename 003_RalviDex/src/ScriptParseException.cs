using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;

/// <summary>
/// Thrown when a parsed SQL statement holds a construct that cannot be turned into a MongoDB query;
/// keeps the offending fragment so the error can point at its line.
/// </summary>
internal sealed class ScriptParseException : Exception
{
	private readonly TSqlFragment fragment;

	internal ScriptParseException(string message, TSqlFragment fragment) : base(message)
	{
		this.fragment = fragment;
	}

	/// <summary>
	/// Zero-based line of the fragment, or -1 when there is no fragment.
	/// </summary>
	internal int GetLine()
	{
		return this.fragment != null ? this.fragment.StartLine - 1 : -1;
	}
}
