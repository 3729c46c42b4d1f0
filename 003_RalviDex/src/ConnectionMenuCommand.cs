/// <summary>
/// The connection menu on tree root node.
/// </summary>
public abstract class ConnectionMenuCommand : MenuCommand
{
    /// <summary>
    /// The menu text.
    /// </summary>
    private readonly string menuText;

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectionMenuCommand"/> class.
    /// </summary>
    /// <param name="commandName">Name of the command.</param>
    protected ConnectionMenuCommand(string commandName)
        : base(CommandNames.EditServerCommand)
    {
        // The base name is always CommandNames.EditServerCommand, so every subclass shares one
        // command name; the argument is only the display text.
        this.menuText = commandName;
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override System.Drawing.Image Icon
    {
        get
        {
            return ConnectionIcons.GetServerEditIcon();
        }
    }

    /// <summary>
    /// Gets the name of the menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            return this.menuText;
        }
    }
}
