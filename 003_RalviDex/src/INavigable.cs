/// <summary>
/// Accessible item that navigates to a named target.
/// </summary>
internal interface INavigable : IAccessible {
    void Navigate(string target);

    /// <summary>Repaints the view (the form's own Refresh).</summary>
    void Refresh();
}
