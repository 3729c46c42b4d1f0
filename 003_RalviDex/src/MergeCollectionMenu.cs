using System.Drawing;

/// <summary>
/// The Mongo utilities menu.
/// </summary>
internal class MongoUtilitiesCommand : CommandGroup
{
    /// <summary>
    /// Label is always the fixed text "Mongo Utilities"; the commands become its sub-commands.
    /// </summary>
    internal MongoUtilitiesCommand(System.Collections.Generic.IEnumerable<MenuCommand> collections) : base("Mongo Utilities", collections)
    {
    }

    /// <summary>
    /// Called with no arguments, this builds an empty group whose HasSubcommands is false.
    /// </summary>
    internal MongoUtilitiesCommand(params MenuCommand[] collections)
        : base("Mongo Utilities", collections)
    {
    }
}

public class CommandGroup : MenuCommand
{
    public CommandGroup(string commandName, System.Collections.Generic.IEnumerable<MenuCommand> commands)
        : base(commandName, commands)
    {
    }

    public CommandGroup(string commandName, params MenuCommand[] commands)
        : base(commandName, commands)
    {
    }

    /// <summary>
    /// Gets the name of the menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            // A group shows its command name as its label and has no icon, unless a subclass
            // overrides these.
            return CommandName;
        }
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return null;
        }
    }
}
