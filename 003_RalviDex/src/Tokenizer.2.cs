/*
 * Splits source text into tokens by trying rules in order at the current offset, tracking the line
 * and column as it goes. The caller's rules come first, then the built-in whitespace and newline
 * rules. The first non-null token wins, and a one-character UnknownToken is used when none match.
 * The scan state lives in fields that each Tokenize call resets, so one instance runs one scan at
 * a time.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal class Tokenizer
{
	private int position;

	private int line;

	private int column;

	private string text;

	private readonly Regex newlineRegex;

	private readonly List<TokenConstructor> constructors;

	private SourcePosition lastPosition;

	public Tokenizer(IEnumerable<TokenConstructor> tokenConstructors)
	{
		if (tokenConstructors == null)
		{
			throw new ArgumentNullException("tokenConstructors");
		}
		this.constructors = new List<TokenConstructor>(tokenConstructors);
		this.constructors.Add(new WhitespaceTokenRule());
		this.constructors.Add(new NewlineTokenRule());
		// Line breaks inside token text, such as in multi-line comments, are counted so positions
		// stay right; a lone CR is not counted.
		this.newlineRegex = new Regex("\\r\\n|\\n", RegexOptions.Compiled);
	}

	public Token[] Tokenize(string source, bool skipWhitespace = false)
	{
		this.text = source;
		this.position = 0;
		this.line = 1;
		this.column = 1;
		List<Token> list = new List<Token>();
		Token token;
		for (token = this.NextToken(); token != null; token = this.NextToken())
		{
			// The type checks are exact, so subclasses of WhitespaceToken or NewlineToken are kept
			// even when skipping.
			if (!skipWhitespace || (token.GetType() != typeof(WhitespaceToken) && token.GetType() != typeof(NewlineToken)))
			{
				list.Add(token);
			}
		}
		return list.ToArray();
	}

	private Token NextToken()
	{
		Token result = null;
		if (this.text.Length > this.position)
		{
			for (int i = 0; i < this.constructors.Count; i++)
			{
				if (result != null)
				{
					break;
				}
				result = this.constructors[i].CreateToken(this.text, this.position);
			}
			if (result == null)
			{
				result = new UnknownToken(this.text.Substring(this.position, 1));
			}
			// Each token's text must be non-empty; otherwise the position would not move and the
			// scan would not end.
			result.Position = this.CurrentPosition();
			this.Advance(result.Text);
			this.position += result.Text.Length;
		}
		else
		{
			result = null;
			// At the end of input, the position just past the last token is recorded for
			// LastPosition.
			this.lastPosition = this.CurrentPosition();
		}
		return result;
	}

	private SourcePosition CurrentPosition()
	{
		return new SourcePosition(this.position, this.line, this.column);
	}

	private void Advance(string tokenText)
	{
		MatchCollection matchCollection = this.newlineRegex.Matches(tokenText);
		if (matchCollection.Count != 0)
		{
			this.line += matchCollection.Count;
			Match match = matchCollection[matchCollection.Count - 1];
			this.column = tokenText.Length - (match.Index + match.Length) + 1;
			return;
		}
		this.column += tokenText.Length;
	}

	public SourcePosition LastPosition
	{
		get
		{
			return this.lastPosition;
		}
	}
}
