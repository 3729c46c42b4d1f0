using System;

/// <summary>
/// A token BlockExtractor did not expect where it stands; the text and the token's position
/// (line and column, as Triplet prints them) are in the message, as in 003's UnexpectedTokenException.
/// </summary>
internal sealed class UnexpectedTokenException2 : Exception
{
	public UnexpectedTokenException2(NamedItem3 token)
		: base(string.Format("Unexpected token '{0}' at {1}.", token.GetName(), token.GetOwner()))
	{
	}
}
