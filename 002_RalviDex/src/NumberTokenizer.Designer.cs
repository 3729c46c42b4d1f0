internal sealed class NumberTokenizer : TextPatternMatcher
{
    public NumberTokenizer() : base(StringLookup.GetString(-1399411559), false)
    {
        // No-op
    }

    protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match match)
    {
        double num;
        double.TryParse(match.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out num);

        return new WeightedItem(match.Value, num);
    }
}
