using System.Drawing;

/// <summary>
/// The linq query menu.
/// </summary>
internal class LinqQueryCommand : MenuCommand
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LinqQueryCommand"/> class.
    /// </summary>
    internal LinqQueryCommand()
        : base("LinqQuery")
    {
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return IconResources.GetLinqQueryIcon();
        }
    }

    /// <summary>
    /// Gets the name of the menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            // Neither CanRun nor IsApplicableTo is overridden, so both stay false and ClickAction
            // stays None.
            return "LINQ Query";
        }
    }
}
