internal interface IRenameable
{
    /// <summary>
    /// Renames the object to the given name.
    /// </summary>
    void Rename(string name);
}
