/// <summary>
/// The remove Mongodb connection menu.
/// </summary>
internal class RemoveMongoDbConnectionMenu : UnregisterServerCommand2
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RemoveMongoDbConnectionMenu"/> class.
    /// </summary>
    public RemoveMongoDbConnectionMenu()
        : base("删除MongoDB连接")
    {
    }
}
