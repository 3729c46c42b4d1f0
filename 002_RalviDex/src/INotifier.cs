/// <summary>
/// Shows a message and, separately, refreshes, with no return values.
/// </summary>
internal interface INotifier2 {
    void ShowMessage(string message);
    void Refresh();
}
