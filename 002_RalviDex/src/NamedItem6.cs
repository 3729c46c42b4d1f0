/// <summary>
/// Abstract base whose subclasses supply a display name through GetDisplayName.
/// </summary>
internal abstract class NamedItem6
{
    public abstract string GetDisplayName();

    protected NamedItem6()
    {
    }
}
