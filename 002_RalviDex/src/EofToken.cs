/// <summary>
/// Token named "EofToken", adding nothing to NamedItem3.
/// </summary>
internal sealed class EofToken : NamedItem3
{
    public EofToken() : base("EofToken")
    {
    }
}
