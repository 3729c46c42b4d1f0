using RalviDex;
using RalviDex.L;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Splits a script into statements at newlines outside any brackets.
/// </summary>
internal class ScriptSession
{
	internal TextMatch[] ParseStatements(string script, ScriptLineCallback callback)
	{
		// With a callback set, statements go to it and the returned array stays empty.
		this.callback = callback;
		List<TextMatch> list = new List<TextMatch>();
		this.LoadTokens(script);
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		ConnectionScheme first = null;
		ConnectionScheme last = null;
		while (this.MoveNext())
		{
			// Whitespace, newlines and block comments never start or end a statement.
			if (!(this.CurrentToken() is WhitespaceToken) && !(this.CurrentToken() is NewLineToken) && !(this.CurrentToken() is BlockCommentToken))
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
				// Stray closers are ignored so depth never goes below zero.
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
			else if (this.CurrentToken() is NewLineToken && first != null && num == 0 && num2 == 0 && num3 == 0)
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
				// Resetting first starts the next statement. last is reassigned before it is read
				// again.
				first = null;
			}
		}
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
				// The trailing statement is marked when any bracket is still open at the end of
				// the script.
				lastMatch.SetIsMarked(num != 0 || num2 != 0 || num3 != 0);
			}
		}
		return list.ToArray();
	}

	internal string ExtractCollectionName(string query)
	{
		this.LoadTokens(query);
		// Only db.<name>.find...( yields a name. findOne( also matches; anything else gives an
		// empty string.
		if (this.MoveNext() && this.CurrentToken().Prefix() == "db")
		{
			if (this.MoveNext() && this.CurrentToken().Prefix() == ".")
			{
				if (!this.MoveNext())
				{
					return string.Empty;
				}
				string result = this.CurrentToken().Prefix();
				if (this.MoveNext() && this.CurrentToken().Prefix() == ".")
				{
					if (this.MoveNext() && this.CurrentToken().Prefix().StartsWith("find"))
					{
						if (this.MoveNext() && this.CurrentToken().Prefix() == "(")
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

	private static TextMatch CreateMatch(string script, ConnectionScheme first, ConnectionScheme last)
	{
		// The end offset is inclusive: a last token at offset 10 with 3 characters ends at 12.
		int num = last.Parts().GetOffset() + last.Prefix().Length - 1;
		string text = script.Substring(first.Parts().GetOffset(), num - first.Parts().GetOffset() + 1);
		// A statement on one line that begins with // is dropped. Multi-line statements are kept.
		if (first.Parts().GetLine() == last.Parts().GetLine() && text.Trim().StartsWith("//"))
		{
			return null;
		}
		// The line numbers handed to TextMatch are one less than the tokens report.
		return new TextMatch(text, first.Parts().GetOffset(), num, first.Parts().GetLine() - 1, last.Parts().GetLine() - 1);
	}

	private void LoadTokens(string script)
	{
		TokenizerFacade tokenizer = new TokenizerFacade(new TokenFactory[]
		{
			new DoubleQuotedStringTokenRule(),
			new NumberTokenRule(),
			new WordTokenRule(),
			new OpenParenTokenRule(),
			new CloseParenTokenRule(),
			new OpenBraceTokenRule(),
			new ClosingBraceRule(),
			new OpenBracketTokenRule(),
			new CloseBracketTokenRule(),
			new SemicolonTokenRule(),
			new DotTokenRule(),
			new BlockCommentTokenRule()
		});
		// Starting at -1 makes the first MoveNext land on token 0.
		this.position = -1;
		this.tokens = tokenizer.Tokenize(script, false);
	}

	private bool MoveNext()
	{
		this.position++;
		return this.position < this.tokens.Length;
	}

	private ConnectionScheme CurrentToken()
	{
		if (this.position >= this.tokens.Length)
		{
			return null;
		}
		return this.tokens[this.position];
	}

	private ConnectionScheme[] tokens;

	private int position;

	private ScriptLineCallback callback;
}
