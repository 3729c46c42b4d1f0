/// <summary>
/// Accessible item that navigates to a named target.
/// </summary>
internal interface INavigable : IAccessible {
    void Navigate(string target);
    void Refresh();
}
