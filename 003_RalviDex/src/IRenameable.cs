/// <summary>
/// Accessible item whose name, label, tag and description each take a new string.
/// </summary>
internal interface IRenameable : IAccessible {
    void Rename(string value);
    void Relabel(string value);
    void Retag(string value);
    void Redescribe(string value);
}
