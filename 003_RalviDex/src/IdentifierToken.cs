internal class IdentifierToken : Token
{
	public IdentifierToken(string val) : base(val)
	{
	}
}
