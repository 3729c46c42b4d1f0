/*
 * Collects all tokens of a text into an array. Each call uses a fresh Tokenizer, so calls share no
 * position state.
 */
using System;
using System.Collections.Generic;

public class TokenizerFacade
{
	private readonly IEnumerable<TokenFactory> tokenConstructors;

	public TokenizerFacade(IEnumerable<TokenFactory> tokenConstructors)
	{
		if (tokenConstructors == null)
		{
			throw new ArgumentNullException("tokenConstructors");
		}
		this.tokenConstructors = tokenConstructors;
	}

	public ConnectionScheme[] Tokenize(string text, bool skipWhitespace = false)
	{
		List<ConnectionScheme> list = new List<ConnectionScheme>();
		Tokenizer tokenizer = new Tokenizer(this.tokenConstructors, text, skipWhitespace);
		// Stops at the first null token, so empty text gives an empty array.
		for (ConnectionScheme item = tokenizer.NextToken(); item != null; item = tokenizer.NextToken())
		{
			list.Add(item);
		}
		return list.ToArray();
	}
}
