using System.Drawing;

/// <summary>
/// The delete database menu.
/// </summary>
internal class DeleteDatabaseCommand : MultiItemCommand<IMongoRepository>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteDatabaseCommand"/> class.
    /// </summary>
    /// <param name="databases">
    /// The databases.
    /// </param>
    internal DeleteDatabaseCommand(string databases)
        : base("DeleteDatabase")
    {
        // This label names one database; WriteItems replaces it with a count-based label.
        this.SetStatus(string.Format("删除'{0}' 数据库", databases));
    }

    /// <summary>
    /// Sets the selected items.
    /// </summary>
    /// <param name="values">
    /// The values.
    /// </param>
    public override void WriteItems(ITreeNode[] values)
    {
        base.WriteItems(values);
        // The base call must run first so the count reflects the new selection; e.g. 3 selected
        // nodes put 3 in the label.
        this.SetStatus(string.Format("删除 {0} 选择数据库", this.GetItemArray().Length));
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return IconResources.GetDatabaseDeleteIcon();
        }
    }
}
