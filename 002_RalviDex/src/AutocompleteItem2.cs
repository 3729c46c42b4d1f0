/*
 * Autocomplete entry whose Text comes from TextEscaper.QuoteIfNeeded, and which matches typed
 * input case-insensitively against either that Text or the raw name.
 */
using System;
using FastColoredTextBoxNS;

internal sealed class AutocompleteItem2 : ColoredAutocompleteItem
{
    private readonly string originalText;

    public AutocompleteItem2(string text) : base(TextEscaper.QuoteIfNeeded(text), ColorConstants.GetZero(), ColorConstants.GetPrimaryColor(), text)
    {
        ToolTipTitle = "Information";
        ToolTipText = text;

        originalText = text;
    }

    public override CompareResult Compare(string incomplete)
    {
        if (
            Text.StartsWith(incomplete, StringComparison.InvariantCultureIgnoreCase)
            || originalText.StartsWith(incomplete, StringComparison.InvariantCultureIgnoreCase)
           )
        {
            // The equality check is case-sensitive: with Text "abc", "AB" and "ABC" both show and
            // select the item, but "abc" hides it.
            if (Text != incomplete)
                return
                    CompareResult.VisibleAndSelected;
        }

        return
            CompareResult.Hidden;
    }
}
