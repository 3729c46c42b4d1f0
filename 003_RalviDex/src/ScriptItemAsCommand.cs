using System.Drawing;

/// <summary>
/// The item script as menu.
/// </summary>
public class ScriptItemAsCommand : CommandGroup
{
    /// <summary>
    /// The menu text.
    /// </summary>
    private readonly string menuText;

    /// <summary>
    /// The item name.
    /// </summary>
    private readonly string itemName;

    /// <summary>
    /// Initializes a new instance of the <see cref="ScriptItemAsCommand"/> class.
    /// </summary>
    /// <param name="itemName">The name of menu</param>
    /// <param name="menuText">The text of menu</param>
    public ScriptItemAsCommand(string itemName, string menuText)
        : base("ItemScriptAs", new InitWindowsMenu(new MenuCommand[] { new ScriptToEditorCommand(itemName), new ClipboardScriptMenuItem(itemName) }))
    {
        // Both sub-commands built in the base call receive this same item name.
        this.itemName = itemName;
        // " to" is appended once here; e.g. "Script Collection" becomes "Script Collection to". A
        // null menuText yields " to".
        this.menuText = menuText + " to";
    }

    /// <summary>
    /// Gets the name of the Menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            // Overrides CommandGroup, which would otherwise show the command name "ItemScriptAs".
            return this.menuText;
        }
    }

    /// <summary>
    /// Gets the item name.
    /// </summary>
    public string GetItemName()
    {
        return this.itemName;
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return IconResources.GetScriptAsIcon();
        }
    }
}
