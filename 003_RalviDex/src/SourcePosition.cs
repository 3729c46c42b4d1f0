/// <summary>
/// Immutable location in source text: a character offset, which Tokenizer starts at 0, plus a line
/// and column, which it starts at 1. ToString shows only line:column, for example 3:7.
/// </summary>
public class SourcePosition
{
	private readonly int line;

	private readonly int column;

	private readonly int position;

	public SourcePosition(int position, int line, int column)
	{
		this.position = position;
		this.line = line;
		this.column = column;
	}

	public override string ToString()
	{
		return string.Format("{0}:{1}", this.line, this.column);
	}

	public int Position
	{
		get
		{
			return this.position;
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
