/// <summary>
/// Autocomplete entry that the FastColoredTextBox popup keeps listed whatever text is typed.
/// </summary>
internal class DefaultResolutionEntry : FastColoredTextBoxNS.AutocompleteItem {
    // Methods
    public DefaultResolutionEntry(string text, int imageIndex) : base(text, imageIndex) {
    }

    public override FastColoredTextBoxNS.CompareResult Compare(string input) {
        // Visible for any input, so typed text never filters this entry out.
        return FastColoredTextBoxNS.CompareResult.Visible;
    }
}
