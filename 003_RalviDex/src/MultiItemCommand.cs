using System.Linq;

/// <summary>
/// The sub command with selected items.
/// </summary>
/// <typeparam name="T">
/// The the type of selected item.
/// </typeparam>
public abstract class MultiItemCommand<T> : MenuCommand, IItemSource<T>, IItemArrayWriter
    where T : class, ITreeNode
{
    /// <summary>
    /// The the selected items.
    /// </summary>
    private T[] selectedItems;

    /// <summary>
    /// The the command text.
    /// </summary>
    private string statusText;

    /// <summary>
    /// Initializes a new instance of the <see cref="MultiItemCommand{T}"/> class.
    /// </summary>
    /// <param name="commandName">Name of the command.</param>
    protected MultiItemCommand(string commandName)
        : base(commandName)
    {
        // Starts as an empty array, so GetItemArray never returns null before WriteItems runs.
        this.selectedItems = new T[0];
    }

    /// <summary>
    /// Sets the selected items.
    /// </summary>
    /// <param name="values">The values.</param>
    public virtual void WriteItems(ITreeNode[] values)
    {
        // Every node must be a T, or Cast throws InvalidCastException; a null array throws
        // ArgumentNullException.
        this.selectedItems = values.Cast<T>().ToArray();
    }

    /// <summary>
    /// Sets the menu text.
    /// </summary>
    /// <param name="text">The text.</param>
    protected void SetStatus(string text)
    {
        this.statusText = text;
    }

    /// <summary>
    /// Gets the selected items.
    /// </summary>
    public T[] GetItemArray()
    {
        return this.selectedItems;
    }

    /// <summary>
    /// Gets the name of the Menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            // Null until a subclass calls SetStatus.
            return this.statusText;
        }
    }
}
