/*
 * Splits statement text into NamedItem3 tokens by running a RuleTokenizer over the stored rules.
 */
using System;
using System.Collections.Generic;

internal sealed class MatchScanner
{
    private readonly IEnumerable<MatchRule2> rules;

    public MatchScanner(IEnumerable<MatchRule2> connections)
    {
        rules = connections
            ?? throw new ArgumentNullException(nameof(connections));
    }

    public NamedItem3[] ScanMatches(string statements, bool showInfoMessages)
    {
        List<NamedItem3> items = new List<NamedItem3>();

        RuleTokenizer tokenizer = new RuleTokenizer(rules, statements, showInfoMessages);

        // A null from NextToken ends the scan. Tokens come back in the order they were produced,
        // and the array may be empty.
        NamedItem3 item = tokenizer.NextToken();
        while (item != null)
        {
            items.Add(item);
            item = tokenizer.NextToken();
        }

        return items.ToArray();
    }
}
