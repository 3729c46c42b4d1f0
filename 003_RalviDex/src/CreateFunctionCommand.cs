using System.Drawing;

internal class CreateFunctionCommand : MenuCommand
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CreateFunctionCommand"/> class.
    /// </summary>
    internal CreateFunctionCommand()
        : base("newfunction")
    {
    }

    /// <summary>
    /// Determines whether the command applies to the specified node.
    /// </summary>
    /// <param name="e">
    /// The node.
    /// </param>
    /// <returns>
    /// Always true.
    /// </returns>
    public override bool IsApplicableTo(ITreeNode e)
    {
        // Applies to every node, including null, but CanRun stays false from the base class.
        return true;
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return IconResources.GetFunctionAddIcon();
        }
    }

    /// <summary>
    /// Gets the name of the menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            return "创建新的Function...";
        }
    }

    /// <summary>
    /// Gets the actions on click.
    /// </summary>
    public override CommandKind2 Kind
    {
        get
        {
            // Marks the click as a create action.
            return CommandKind2.Create;
        }
    }
}
