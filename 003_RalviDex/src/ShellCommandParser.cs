using System.Collections.Generic;

/// <summary>
/// Helper class to split a shell script into statements
/// and to find the collection of a find statement
/// </summary>
internal class ShellCommandParser
{
    private Token[] tokens;
    private int position;

    internal TextRange[] ExtractStatements(string script)
    {
        List<TextRange> list = new List<TextRange>();
        Tokenize(script);

        int parenDepth = 0;
        int bracketDepth = 0;
        int braceDepth = 0;
        Token firstToken = null;
        Token lastToken = null;
        while (MoveNext())
        {
            if (!(Current() is WhitespaceToken || Current() is NewlineToken || Current() is BlockCommentToken))
            {
                if (firstToken == null)
                {
                    firstToken = Current();
                }
                lastToken = Current();
            }
            if (Current() is OpenParenToken)
            {
                parenDepth++;
            }
            else if (Current() is CloseParenToken)
            {
                if (parenDepth > 0)
                {
                    parenDepth--;
                }
            }
            else if (Current() is OpenBracketToken)
            {
                bracketDepth++;
            }
            else if (Current() is CloseBracketToken)
            {
                if (bracketDepth > 0)
                {
                    bracketDepth--;
                }
            }
            else if (Current() is OpenBraceToken)
            {
                braceDepth++;
            }
            else if (Current() is CloseBraceToken)
            {
                if (braceDepth > 0)
                {
                    braceDepth--;
                }
            }
            else if (Current() is NewlineToken && firstToken != null && parenDepth == 0 && bracketDepth == 0 && braceDepth == 0)
            {
                TextRange range = CreateRange(script, firstToken, lastToken);
                if (range != null)
                {
                    list.Add(range);
                }
                firstToken = null; // Start again
            }
        }
        if (firstToken != null)
        {
            TextRange lastRange = CreateRange(script, firstToken, lastToken);
            if (lastRange != null)
            {
                list.Add(lastRange);
                lastRange.IsSelected = parenDepth != 0 || bracketDepth != 0 || braceDepth != 0; // Un-terminated
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// Rcognize primary table
    /// </summary>
    internal string ExtractCollectionName(string script)
    {
        Tokenize(script);
        if (MoveNext() && Current().Text == "db")
        {
            if (MoveNext() && Current().Text == ".")
            {
                if (MoveNext())
                {
                    string text = Current().Text;
                    if (MoveNext() && Current().Text == ".")
                    {
                        if (MoveNext() && Current().Text.StartsWith("find"))
                        {
                            if (MoveNext() && Current().Text == "(")
                            {
                                return text;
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
        return string.Empty;
    }

    private static TextRange CreateRange(string script, Token firstToken, Token lastToken)
    {
        int endIndex = lastToken.Position.Position + lastToken.Text.Length - 1;
        string text = script.Substring(firstToken.Position.Position, endIndex - firstToken.Position.Position + 1);
        if (firstToken.Position.Line == lastToken.Position.Line && text.Trim().StartsWith("//"))
        {
            // Single line is comment
            return null;
        }
        return new TextRange(text, firstToken.Position.Position, endIndex, firstToken.Position.Line - 1, lastToken.Position.Line - 1);
    }

    private void Tokenize(string script)
    {
        Tokenizer tokenizer = new Tokenizer(new TokenConstructor[]
        {
            new DoubleQuotedStringTokenRule(),
            new NumberTokenRule(),
            new IdentifierTokenRule(),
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
        position = -1;
        tokens = tokenizer.Tokenize(script, false);
    }

    private bool MoveNext()
    {
        position++;
        return position < tokens.Length;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private Token Current()
    {
        if (position >= tokens.Length)
        {
            return null;
        }
        return tokens[position];
    }
}
