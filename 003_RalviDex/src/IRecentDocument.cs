internal interface IRecentDocument : IAccessible
{
    /// <summary>
    /// The collection name is set through a method; the new name and the drop-target option are bindings.
    /// </summary>
    void SetDocumentName(string path);

    ITextBinding GetNameBinding();

    ICheckBinding GetDropOptionBinding();
}
