/*
 * Immutable index, line and column of a token's start. Tokenizer supplies a 0-based index and a
 * 1-based line and column, and ToString prints only "line:column".
 */
using System;

public class TokenPosition
{
	private readonly int line;

	private readonly int column;

	private readonly int index;

	public TokenPosition(int index, int line, int column)
	{
		this.index = index;
		this.line = line;
		this.column = column;
	}

	public override string ToString()
	{
		return string.Format("{0}:{1}", this.line, this.column);
	}

	public int Index
	{
		get
		{
			return this.index;
		}
	}

	public int Line
	{
		get
		{
			return this.line;
		}
	}

	public int Column
	{
		get
		{
			return this.column;
		}
	}
}
