/// <summary>
/// Keyword token of FailurePatternMatcher; its name is the matcher's own pattern text, as with
/// ReferenceToken and MatchResultHandler.
/// </summary>
internal sealed class FailureException : NamedItem3
{
    public FailureException() : base(StringLookup.GetString(-1399738015)) {}
}
