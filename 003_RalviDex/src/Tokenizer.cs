/*
 * Splits text into tokens by asking each rule in turn at the current position. It takes the first
 * non-null result, and when no rule matches it falls back to a one-character CharacterToken.
 * Position, line and column advance over the text returned by each token's Prefix(). NextToken can
 * skip whitespace and line-break tokens, and every call consumes text, so calls must go in order.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class Tokenizer
{
	private int position;

	private int line;

	private int column;

	private readonly string text;

	private readonly bool skipWhitespace;

	private readonly Regex newLineRegex;

	private readonly List<TokenFactory> rules;

	private TokenPosition endPosition;

	public Tokenizer(IEnumerable<TokenFactory> tokenConstructors, string text, bool skipWhitespace = false)
	{
		if (tokenConstructors == null)
		{
			throw new ArgumentNullException("tokenConstructors");
		}
		if (text == null)
		{
			throw new ArgumentNullException("text");
		}
		// The whitespace and newline rules are appended after the caller's rules, so the caller's
		// rules win any overlap.
		this.rules = new List<TokenFactory>(tokenConstructors)
		{
			new WhitespaceTokenRule(),
			new NewLineTokenRule()
		};
		this.text = text;
		this.skipWhitespace = skipWhitespace;
		this.newLineRegex = new Regex("\\r\\n|\\n", RegexOptions.Compiled);
		this.position = 0;
		this.line = 1;
		this.column = 1;
	}

	public ConnectionScheme NextToken()
	{
		ConnectionScheme token = this.ReadToken();
		// The type comparison is exact, so subclasses of the skipped token types are still
		// returned.
		while (token != null && this.skipWhitespace && (token.GetType() == typeof(WhitespaceToken) || token.GetType() == typeof(NewLineToken)))
		{
			token = this.ReadToken();
		}
		return token;
	}

	private ConnectionScheme ReadToken()
	{
		ConnectionScheme token = null;
		if (this.text.Length > this.position)
		{
			for (int i = 0; i < this.rules.Count; i++)
			{
				if (token != null)
				{
					break;
				}
				token = this.rules[i].MatchAt(this.text, this.position);
			}
			if (token == null)
			{
				token = new CharacterToken(this.text.Substring(this.position, 1));
			}
			// The start position is recorded before advancing.
			token.SetParts(this.CurrentPosition());
			this.Advance(token.Prefix());
			this.position += token.Prefix().Length;
		}
		else
		{
			// EndPosition stays null until a read is attempted past the end.
			this.endPosition = this.CurrentPosition();
		}
		return token;
	}

	private TokenPosition CurrentPosition()
	{
		return new TokenPosition(this.position, this.line, this.column);
	}

	private void Advance(string tokenText)
	{
		MatchCollection matchCollection = this.newLineRegex.Matches(tokenText);
		if (matchCollection.Count != 0)
		{
			this.line += matchCollection.Count;
			Match match = matchCollection[matchCollection.Count - 1];
			// Column restarts after the last break: "ab\r\ncd" gives 6 - (2 + 2) + 1 = 3. A lone
			// CR is not counted.
			this.column = tokenText.Length - (match.Index + match.Length) + 1;
		}
		else
		{
			this.column += tokenText.Length;
		}
	}

	public TokenPosition EndPosition
	{
		get
		{
			return this.endPosition;
		}
	}
}
