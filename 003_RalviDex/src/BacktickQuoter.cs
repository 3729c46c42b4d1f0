/// <summary>
/// Wraps text in backticks and doubles any backtick inside it, through TextUtil.QuoteWith.
/// </summary>
public static class BacktickQuoter
{
	public static string Quote(string text)
	{
		return TextUtil.QuoteWith(text, '`');
	}
}
