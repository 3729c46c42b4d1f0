/// <summary>
/// Single method, Rename, taking a string name and returning nothing.
/// </summary>
internal interface IRenameable2
{
    void Rename(string name);
}
