/// <summary>
/// Wraps an identifier in backtick characters using TextHelpers2.QuoteWith.
/// </summary>
internal static class IdentifierHelper
{
    public static string QuoteIdentifier(string identifier)
    {
        return TextHelpers2.QuoteWith(identifier, '`');
    }
}
