internal interface IRecentDocument : IAccessible
{
    /// <summary>
    /// The path is set through a method; Info and Entries are bindings.
    /// </summary>
    void SetPath(string path);

    ITextBinding Info { get; }

    ICheckBinding Entries { get; }
}
