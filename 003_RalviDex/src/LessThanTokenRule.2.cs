using System.Text.RegularExpressions;

/// <summary>
/// Rule matching a literal "&lt;" and producing a LessThanToken for it.
/// </summary>
internal class LessThanTokenRule : TokenRule
{
	public LessThanTokenRule()
		: base("<", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new LessThanToken();
	}
}
