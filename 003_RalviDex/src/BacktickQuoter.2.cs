/// <summary>
/// Wraps text in backticks, doubling each backtick inside: a`b becomes `a``b`.
/// </summary>
internal static class BacktickQuoter
{
	public static string QuoteBacktick(string text)
	{
		return StringHelper.QuoteWith(text, '`');
	}
}
