/*
 * Cuts a text into spans by running a rule-based tokenizer over it. It ignores tokens of five
 * listed types and closes a group of the kept tokens at each EofToken. The text is kept in a field
 * that CreateTokenizer and CreateSpan both read, so Split(string) must store it before the private
 * Split runs.
 */
using Be.Windows.Forms;
using System;
using System.Collections.Generic;

internal sealed class SegmentSplitter
{
    private string text;

    public SegmentSplitter()
    {
    }

    internal System.Collections.Generic.IList<TokenSpan> Split(string source)
    {
        text = source ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399774641));
        return Split();
    }

    private System.Collections.Generic.List<TokenSpan> Split()
    {
        System.Collections.Generic.List<TokenSpan> results = new System.Collections.Generic.List<TokenSpan>();

        RuleTokenizer parser = CreateTokenizer();

        System.Collections.Generic.List<NamedItem3> pending = new System.Collections.Generic.List<NamedItem3>();

        NamedItem3 token = parser.NextToken();

        while (token != null)
        {
            // Only tokens outside these five types are collected. The EofToken stays in its group,
            // so a span ends at it. Example: kept tokens A, B, Eof, Eof give one span from A to
            // the first Eof, while the second Eof, alone in its group, gives none.
            if (!(token is TextTag) &&
                !(token is NotificationException) &&
                !(token is MessageException2) &&
                !(token is TextNamedItem) &&
                !(token is TextToken))
            {
                pending.Add(token);

                if (token is EofToken)
                {
                    // finish the ongoing token
                    if (pending.Count != 0 && pending[0] != token)
                    {
                        results.Add(CreateSpan(pending));
                    }

                    pending.Clear();
                }
            }

            token = parser.NextToken();
        }

        // Tokens after the last EofToken still form a final span.
        if (pending.Count != 0)
            results.Add(CreateSpan(pending));

        return results;
    }

    private RuleTokenizer CreateTokenizer()
    {
        return new RuleTokenizer(new MatchRule2[]
        {
            new RegexMatchRule(),
            new PatternTokenRule(),
            new RegexTokenizer(),
            new QuotedStringRule(),
            new QuotedStringMatcher(),
            new NumberTokenizer(),
            new RegexRuleSet(),
            new SecondPatternRule(),
            new PrimaryTokenRule()
        }, text, false);
    }

    private TokenSpan CreateSpan(System.Collections.Generic.List<NamedItem3> tokens)
    {
        NamedItem3 first = tokens[0];
        NamedItem3 last = tokens[tokens.Count - 1];

        // Example: a first token at 10 and a last token at 20 with a three-character name give
        // endOffset 22, and a substring of length 13 covering offsets 10 through 22.
        int endOffset = last.GetOwner().GetFirst() + last.GetName().Length - 1;

        string spanText = text.Substring(first.GetOwner().GetFirst(), endOffset - first.GetOwner().GetFirst() + 1);

        TokenSpan span = new TokenSpan();

        span.SetTokenText(spanText);
        span.SetStartOffset(first.GetOwner().GetFirst());
        span.SetEndOffset(first.GetOwner().GetSecond() - 1);
        span.SetStartLine(first.GetOwner().GetThird() - 1);
        span.SetStartColumn(last.GetOwner().GetSecond() - 1);
        span.SetEndLine(last.GetOwner().GetThird() - 1 + last.GetName().Length - 1);

        return span;
    }
}
