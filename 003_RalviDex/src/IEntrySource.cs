/*
 * Produces FastColoredTextBox autocomplete items for a given text; it returns an enumerator, not
 * an enumerable, so the result is walked once.
 */
using FastColoredTextBoxNS;
using System.Collections.Generic;

public interface IEntrySource2
{
	IEnumerator<AutocompleteItem> EnumerateEntries(string text);
}
