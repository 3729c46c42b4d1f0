/// <summary>
/// The connection menu which is displayed on tree node
/// </summary>
public abstract class RegisterServerCommand : MenuCommand
{
    /// <summary>
    /// The the menu text.
    /// </summary>
    private readonly string menuText;

    /// <summary>
    /// Initializes a new instance of the <see cref="RegisterServerCommand"/> class.
    /// </summary>
    /// <param name="commandName">Name of the command.</param>
    protected RegisterServerCommand(string commandName)
        : base("registerserver")
    {
        // The command name is always "registerserver"; the argument is only the label.
        this.menuText = commandName;
    }

    /// <summary>
    /// Determines whether the command can run on the specified node.
    /// </summary>
    /// <param name="e">
    /// The node.
    /// </param>
    /// <returns>
    /// Always true.
    /// </returns>
    public override bool CanRun(ITreeNode e)
    {
        // Runs on every node, including null, but IsApplicableTo stays false from the base class.
        return true;
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override System.Drawing.Image Icon
    {
        get
        {
            return ConnectionIcons.GetServerAddIcon();
        }
    }

    /// <summary>
    /// Gets the name of menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            return this.menuText;
        }
    }
}
