internal class DefaultResolutionEntry : CompletionItem {
    // Methods
    public DefaultResolutionEntry(string text, int imageIndex) : base(text, imageIndex) {
    }

    /// <summary>
    /// Ignores input, so every typed text yields a partial match.
    /// </summary>
    public override MatchKind GetMatchType(string input) {
        return MatchKind.Partial;
    }
}
