/// <summary>
/// Abstract base that keeps a FormatNumberFunc parent and three text values (label, title and
/// description) behind get and set method pairs. The parent starts null and the strings start
/// non-null, though the setters accept null.
/// </summary>
internal abstract class ElementBase
{
    private FormatNumberFunc parent;
    private string label;
    private string title;
    private string description;

    /// <summary>
    /// Initializes a new instance of the <see cref="ElementBase"/> class.
    /// </summary>
    /// <remarks>Sets the label, title and description to empty strings.</remarks>
    protected ElementBase()
    {
        this.SetLabel(string.Empty);
        this.SetTitle(string.Empty);
        this.SetDescription(string.Empty);
    }

    public FormatNumberFunc GetParent()
    {
        return parent;
    }

    public void SetParent(FormatNumberFunc value)
    {
        parent = value;
    }

    public string GetLabel()
    {
        return label;
    }

    public void SetLabel(string value)
    {
        label = value;
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public string GetDescription()
    {
        return description;
    }

    public void SetDescription(string value)
    {
        description = value;
    }

}
