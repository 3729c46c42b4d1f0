/// <summary>
/// Menu entry for a target named at construction: it shows a fixed bitmap, builds its title by
/// placing the target name between two looked-up strings, and uses the Del key as its shortcut.
/// </summary>
internal sealed class MenuItemAction : MenuNode
{
    private readonly string _target;

    internal MenuItemAction(string n) : base(StringLookup.GetString(-1399423098))
    {
        _target = n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap65();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string Title()
    {
        return StringLookup.GetString(-1399426493) + _target + StringLookup.GetString(-1399426446);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override KeyCommand Shortcut()
    {
        return KeyCommand.Del;
    }
}
