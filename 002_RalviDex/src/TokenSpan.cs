/// <summary>
/// One batch of a SQL script as the segment splitter cuts it: its text, where it starts and ends
/// in the script, and the lines and column it covers.
/// </summary>
internal sealed class TokenSpan
{
	private string tokenText;
	private int startOffset;
	private int endOffset;
	private int startLine;
	private int startColumn;
	private int endLine;

	public string GetTokenText()
	{
		return tokenText;
	}

	public void SetTokenText(string value)
	{
		tokenText = value;
	}

	public int GetStartOffset()
	{
		return startOffset;
	}

	public void SetStartOffset(int value)
	{
		startOffset = value;
	}

	public int GetEndOffset()
	{
		return endOffset;
	}

	public void SetEndOffset(int value)
	{
		endOffset = value;
	}

	public int GetStartLine()
	{
		return startLine;
	}

	public void SetStartLine(int value)
	{
		startLine = value;
	}

	public int GetStartColumn()
	{
		return startColumn;
	}

	public void SetStartColumn(int value)
	{
		startColumn = value;
	}

	public int GetEndLine()
	{
		return endLine;
	}

	public void SetEndLine(int value)
	{
		endLine = value;
	}
}
