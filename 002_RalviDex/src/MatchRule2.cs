/// <summary>
/// Base for rules that build a NamedItem3 from text and an index.
/// </summary>
internal abstract class MatchRule2
{
    public abstract NamedItem3 Create(string text, int index);

    protected MatchRule2()
    {
    }
}
