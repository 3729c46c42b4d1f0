/*
 * Supplies a fixed autocomplete list for a FastColoredTextBox, merging caller-supplied words,
 * reserved keywords and system catalog entries. Each request clears and rebuilds the list,
 * ignoring the typed fragment and the forced flag. AddItem drops any item whose ToString() key is
 * already present, so the earlier source wins on duplicates. The final list follows the
 * SortedList's key order rather than the order of the sources.
 */
using FastColoredTextBoxNS;

internal sealed class WordListAutocompleteProvider : IAutocompleteItemProvider {
    private readonly System.Collections.Generic.List<string> words;
    private readonly System.Collections.Generic.SortedList<string, AutocompleteItem> itemsByText;
    private readonly System.Collections.Generic.List<AutocompleteItem> items;
    private readonly FastColoredTextBox textBox;
    private readonly AutocompleteMenu menu;

    public WordListAutocompleteProvider(FastColoredTextBox textBox, AutocompleteMenu menu) {
        this.menu = menu ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399737491));
        this.textBox = textBox ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399737488));
        itemsByText = new System.Collections.Generic.SortedList<string, AutocompleteItem>();
        items = new System.Collections.Generic.List<AutocompleteItem>();
        words = new System.Collections.Generic.List<string>();
    }

    public System.Collections.Generic.IEnumerator<AutocompleteItem> GetItemEnumerator(string fragment, bool forced) {
        itemsByText.Clear();
        items.Clear();
        // An empty prefix lets every word through the filter in AddWords.
        AddWords(string.Empty);
        AddReservedKeywords();
        AddSystemEntries();
        RebuildItems();
        return items.GetEnumerator();
    }

    public void SetWords(System.Collections.Generic.IEnumerable<string> values) {
        words.Clear();
        words.AddRange(values);
    }

    private void AddWords(string prefix) {
        if(words == null) {
            return;
        }

        foreach(string word in words) {
            if(prefix == string.Empty || word.StartsWith(prefix, System.StringComparison.InvariantCultureIgnoreCase)) {
                AddItem(new AutocompleteItem2(word));
            }
        }
    }

    private void AddReservedKeywords() {
        foreach(string keyword in CatalogNames.ReservedKeywords) {
            AddItem(new ColoredAutocompleteItem(keyword, ColorConstants.GetMinusOne(), ColorConstants.GetBlueColor(), null));
        }
    }

    private void AddSystemEntries() {
        // Each entry array needs at least three elements, which feed MenuEntry's three arguments
        // in order.
        foreach(string[] entry in CatalogNames.SystemEntries) {
            AddItem(new MenuEntry(entry[0], entry[1], entry[2]));
        }
    }

    private void AddItem(AutocompleteItem item) {
        string key = item.ToString();
        if(itemsByText.IndexOfKey(key) == -1) {
            itemsByText.Add(key, item);
            items.Add(item);
        }
    }

    /// <summary>
    /// Replaces the insertion order with the SortedList's key order, so words, keywords and entries
    /// end up interleaved.
    /// </summary>
    private void RebuildItems() {
        items.Clear();
        items.AddRange(itemsByText.Values);
    }
}
