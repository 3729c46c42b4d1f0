/// <summary>
/// Token created with the single-character text ")".
/// </summary>
internal class CloseParenToken : Token
{
	public CloseParenToken()
		: base(")")
	{
	}
}
