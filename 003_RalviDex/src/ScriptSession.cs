/*
 * Splits a script into statements and reads a collection name from a find query, both by walking a
 * token array with a shared cursor. LoadTokens must run before MoveNext and CurrentToken, and each
 * public method reloads the tokens and resets the cursor, so calls overwrite each other's state.
 */
using RalviDex;
using System;
using System.Collections.Generic;
using System.Linq;

internal class ScriptSession
{
	internal TextMatch[] ParseStatements(string script, ScriptLineCallback callback)
	{
		this.callback = callback;
		List<TextMatch> list = new List<TextMatch>();
		this.LoadTokens(script);
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		Token first = null;
		Token last = null;
		// A statement ends at a newline only when no parenthesis, bracket or brace is open, so a
		// call spanning lines like find( {...} ) stays one match.
		while (this.MoveNext())
		{
			// first and last track the outer non-blank tokens, so leading and trailing whitespace,
			// newlines and block comments fall outside the match.
			if (!(this.CurrentToken() is WhitespaceToken) && !(this.CurrentToken() is NewlineToken) && !(this.CurrentToken() is BlockCommentToken))
			{
				if (first == null)
				{
					first = this.CurrentToken();
				}
				last = this.CurrentToken();
			}
			if (this.CurrentToken() is OpenParenToken)
			{
				num++;
			}
			else if (this.CurrentToken() is CloseParenToken)
			{
				if (num > 0)
				{
					num--;
				}
			}
			else if (this.CurrentToken() is OpenBracketToken)
			{
				num2++;
			}
			else if (this.CurrentToken() is CloseBracketToken)
			{
				if (num2 > 0)
				{
					num2--;
				}
			}
			else if (this.CurrentToken() is OpenBraceToken)
			{
				num3++;
			}
			else if (this.CurrentToken() is CloseBraceToken)
			{
				if (num3 > 0)
				{
					num3--;
				}
			}
			else if (this.CurrentToken() is NewlineToken && first != null && num == 0 && num2 == 0 && num3 == 0)
			{
				TextMatch match = ScriptSession.CreateMatch(script, first, last);
				if (match != null)
				{
					if (this.callback == null)
					{
						list.Add(match);
					}
					else
					{
						this.callback(match.GetText());
					}
				}
				first = null;
			}
		}
		// Text left after the last top-level newline becomes a final match.
		if (first != null)
		{
			TextMatch lastMatch = ScriptSession.CreateMatch(script, first, last);
			if (lastMatch != null)
			{
				if (this.callback == null)
				{
					list.Add(lastMatch);
				}
				else
				{
					this.callback(lastMatch.GetText());
				}
				// Marked when the script ended with an unclosed parenthesis, bracket or brace; in
				// callback mode the text was already passed on.
				lastMatch.SetIsMarked(num != 0 || num2 != 0 || num3 != 0);
			}
		}
		return list.ToArray();
	}

	internal string ExtractCollectionName(string query)
	{
		this.LoadTokens(query);
		// Returns the name only for the shape db.<name>.find...( so db.users.findOne( gives users;
		// any other shape gives an empty string.
		if (this.MoveNext() && this.CurrentToken().Text == "db")
		{
			if (this.MoveNext() && this.CurrentToken().Text == ".")
			{
				if (!this.MoveNext())
				{
					return string.Empty;
				}
				string result = this.CurrentToken().Text;
				if (this.MoveNext() && this.CurrentToken().Text == ".")
				{
					if (this.MoveNext() && this.CurrentToken().Text.StartsWith("find"))
					{
						if (this.MoveNext() && this.CurrentToken().Text == "(")
						{
							return result;
						}
						return string.Empty;
					}
					return string.Empty;
				}
				return string.Empty;
			}
			return string.Empty;
		}
		return string.Empty;
	}

	private static TextMatch CreateMatch(string script, Token first, Token last)
	{
		// End index is inclusive: a last token at 10 with length 3 gives 12.
		int num = last.Position.Position + last.Text.Length - 1;
		string text = script.Substring(first.Position.Position, num - first.Position.Position + 1);
		// Single-line statements starting with // are dropped by returning null.
		if (first.Position.Line == last.Position.Line && text.Trim().StartsWith("//"))
		{
			return null;
		}
		return new TextMatch(text, first.Position.Position, num, first.Position.Line - 1, last.Position.Line - 1);
	}

	private void LoadTokens(string script)
	{
		Tokenizer tokenizer = new Tokenizer(new TokenConstructor[]
		{
			new DoubleQuotedStringTokenRule(),
			new NumberTokenRule(),
			new WordTokenRule(),
			new OpenParenTokenRule(),
			new CloseParenTokenRule(),
			new OpenBraceTokenRule(),
			new CloseBraceTokenRule(),
			new OpenBracketTokenRule(),
			new CloseBracketTokenRule(),
			new SemicolonTokenRule(),
			new DotTokenRule(),
			new BlockCommentTokenRule()
		});
		// Starts at -1 so the first MoveNext lands on index 0.
		this.position = -1;
		this.tokens = tokenizer.Tokenize(script, false);
	}

	private bool MoveNext()
	{
		this.position++;
		return this.position < this.tokens.Length;
	}

	private Token CurrentToken()
	{
		if (this.position >= this.tokens.Length)
		{
			return null;
		}
		return this.tokens[this.position];
	}

	private Token[] tokens;

	private int position;

	private ScriptLineCallback callback;
}
