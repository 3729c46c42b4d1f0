/// <summary>
/// Pairs a TabSide with a tab; both are set by the constructor through private setters and exposed
/// only through getters.
/// </summary>
public class TabPlacement
{
    public TabPlacement(TabSide side, IColorSource tab)
    {
        this.SetSide(side);
        this.SetTab(tab);
    }

    public TabSide GetSide()
    {
        return this.side;
    }

    private void SetSide(TabSide value)
    {
        this.side = value;
    }

    public IColorSource GetTab()
    {
        return this.tab;
    }

    private void SetTab(IColorSource value)
    {
        this.tab = value;
    }

    private TabSide side;

    private IColorSource tab;
}
