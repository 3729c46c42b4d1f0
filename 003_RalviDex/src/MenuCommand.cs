using System;
using System.Drawing;

/// <summary>
/// The menu command.
/// </summary>
public abstract class MenuCommand
{
    /// <summary>
    /// Whether the command is visible.
    /// </summary>
    private bool isVisible;

    /// <summary>
    /// Whether the command is enabled.
    /// </summary>
    private bool isEnabled;

    /// <summary>
    /// The the command name.
    /// </summary>
    private readonly string commandName;

    /// <summary>
    /// The the sub commands.
    /// </summary>
    private readonly InitWindowsMenu subCommands;

    /// <summary>
    /// Gets the name of the Menu item.
    /// </summary>
    public abstract string Label { get; }

    /// <summary>
    /// Gets the menu images
    /// </summary>
    public abstract Image Icon { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="MenuCommand"/> class.
    /// </summary>
    /// <param name="commandName">
    /// Name of the command.
    /// </param>
    protected MenuCommand(string commandName)
    {
        // Only the name is checked; a null or empty Label is left to the subclass.
        if (commandName == null)
        {
            throw new ArgumentNullException("commandName");
        }

        this.commandName = commandName;
        // Every command gets a sub-command list, possibly empty, so Subcommands and HasSubcommands
        // never see null.
        this.subCommands = new InitWindowsMenu();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MenuCommand"/> class.
    /// </summary>
    /// <param name="commandName">
    /// Name of the command.
    /// </param>
    /// <param name="commands">
    /// The commands.
    /// </param>
    protected MenuCommand(string commandName, System.Collections.Generic.IEnumerable<MenuCommand> commands)
    {
        if (commandName == null)
        {
            throw new ArgumentNullException("commandName");
        }

        this.commandName = commandName;
        // Whatever sequence is passed here becomes the sub-command list, which HasSubcommands
        // reads.
        this.subCommands = new InitWindowsMenu(commands);
    }

    /// <summary>
    /// Determines whether the command can run on the specified node.
    /// </summary>
    /// <param name="e">
    /// The node.
    /// </param>
    /// <returns>
    /// True if the command can run; otherwise, false.
    /// </returns>
    public virtual bool CanRun(ITreeNode e)
    {
        // The default is false, so a subclass must override this before the command can run on any
        // node.
        return false;
    }

    /// <summary>
    /// Determines whether the command applies to the specified node.
    /// </summary>
    /// <param name="e">
    /// The node.
    /// </param>
    /// <returns>
    /// True if the command applies; otherwise, false.
    /// </returns>
    public virtual bool IsApplicableTo(ITreeNode e)
    {
        // The default is false; only overriding subclasses apply to any node.
        return false;
    }

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string CommandName
    {
        get
        {
            return this.commandName;
        }
    }

    /// <summary>
    /// Gets the action on click.
    /// </summary>
    public virtual CommandKind2 Kind
    {
        get
        {
            // None unless a subclass overrides it; Create and Delete come from overrides.
            return CommandKind2.None;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is visible.
    /// </summary>
    public bool IsVisible
    {
        get
        {
            // A new command starts hidden and disabled, because both fields default to false until
            // a caller sets them.
            return isVisible;
        }

        set
        {
            isVisible = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is enabled.
    /// </summary>
    public bool IsEnabled
    {
        get
        {
            return isEnabled;
        }

        set
        {
            isEnabled = value;
        }
    }

    /// <summary>
    /// Gets a value indicating whether [has sub commands].
    /// </summary>
    public bool HasSubcommands
    {
        get
        {
            // True only when the sub-command list is non-empty; an empty group reports false.
            return subCommands.Count != 0;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the command is supported.
    /// </summary>
    public virtual bool IsSupported
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Gets the sub commands.
    /// </summary>
    public InitWindowsMenu Subcommands
    {
        get
        {
            return subCommands;
        }
    }
}
