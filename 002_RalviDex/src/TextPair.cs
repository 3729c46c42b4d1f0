/// <summary>
/// Holds two strings exactly as given, null included; the fields are read-only, so GetFirst and
/// GetSecond always return the constructor's arguments.
/// </summary>
internal sealed class TextPair
{
    private readonly string firstText;
    private readonly string secondText;


    public TextPair(string first, string second)
    {
        firstText = first;
        secondText = second;
    }


    public string GetFirst()
    {
        return firstText;
    }


    public string GetSecond()
    {
        return secondText;
    }
}
