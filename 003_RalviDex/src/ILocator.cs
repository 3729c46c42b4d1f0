/// <summary>
/// Accessible item that locates by text and exposes a target column view.
/// </summary>
internal interface ILocator : IAccessible {
    void Locate(string text);
    IColumnView Target();
}
