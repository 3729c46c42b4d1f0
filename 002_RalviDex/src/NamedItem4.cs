/// <summary>
/// Abstract base that keeps a name and a description, both empty until set; anyone may read them,
/// but only code in this assembly can change them.
/// </summary>
internal abstract class NamedItem4
{
    private string name = string.Empty;
    private string description = string.Empty;

    protected NamedItem4() { }

    public string GetName()
    {
        return name;
    }

    internal void SetName(string value)
    {
        name = value;
    }

    public string GetDescription()
    {
        return description;
    }

    internal void SetDescription(string value)
    {
        description = value;
    }
}
