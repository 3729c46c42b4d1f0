/// <summary>
/// Menu node that groups child nodes under a name, uses that name as its title and shows no image.
/// </summary>
internal class ItemGroup : MenuNode
{
    public ItemGroup(string name, System.Collections.Generic.IEnumerable<MenuNode> items) : base(name, items)
    {
    }

    public ItemGroup(string name, params MenuNode[] items) : base(name, items)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string Title()
    {
        return GetName();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return null;
    }
}
