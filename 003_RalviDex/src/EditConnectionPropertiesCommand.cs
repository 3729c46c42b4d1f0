/// <summary>
/// The edit Mongodb connection menu.
/// </summary>
internal class EditConnectionPropertiesCommand : ConnectionMenuCommand
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EditConnectionPropertiesCommand"/> class.
    /// </summary>
    public EditConnectionPropertiesCommand()
        : base("编辑MongoDB连接属性...")
    {
    }
}
