using System.Drawing;

/// <summary>
/// The item script to editor menu.
/// </summary>
public class ScriptToEditorCommand : MenuCommand
{
    /// <summary>
    /// The item name.
    /// </summary>
    private readonly string itemName;

    /// <summary>
    /// Initializes a new instance of the <see cref="ScriptToEditorCommand"/> class.
    /// </summary>
    /// <param name="itemName">The name of item.</param>
    public ScriptToEditorCommand(string itemName)
        : base("ItemScriptToEditor")
    {
        // Stored as given, with no null check; it is the same name the parent ScriptItemAsCommand
        // holds.
        this.itemName = itemName;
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
            return IconResources.GetShellIcon();
        }
    }

    /// <summary>
    /// Gets the name of the menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            // The label is fixed; the item name is not shown in it.
            return "Shell";
        }
    }
}
