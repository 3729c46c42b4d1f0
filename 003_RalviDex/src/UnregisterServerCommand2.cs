using System.Drawing;

/// <summary>
/// The menu on the tree node of server
/// </summary>
public abstract class UnregisterServerCommand2 : MenuCommand
{
    /// <summary>
    /// The the menu text.
    /// </summary>
    private readonly string menuText;

    /// <summary>
    /// Initializes a new instance of the <see cref="UnregisterServerCommand2"/> class.
    /// </summary>
    /// <param name="commandName">Name of the command.</param>
    protected UnregisterServerCommand2(string commandName)
        : base("unregisterserver")
    {
        // The command name is always "unregisterserver"; the argument is only the label. CanRun
        // and IsApplicableTo stay false.
        this.menuText = commandName;
    }

    /// <summary>
    /// Gets the name of the Menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            return this.menuText;
        }
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override System.Drawing.Image Icon
    {
        get
        {
            return ConnectionIcons.GetServerDeleteIcon();
        }
    }
}
