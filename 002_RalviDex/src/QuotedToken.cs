/// <summary>
/// Configuration exception saying the bracketed item must be a simple enumerable element.
/// </summary>
internal sealed class QuotedToken : ConfigurationException6
{
    public QuotedToken(string item)
        : base("[" + item + "] must be a simple enumerable element!")
    {
    }
}
