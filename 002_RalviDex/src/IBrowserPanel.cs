/// <summary>
/// Start and Cancel contract with IsRunning and ImportedCount queries, plus add and remove methods
/// for DetailCallback and CompletionHandler callbacks.
/// </summary>
internal interface IBrowserPanel
{
    void Start();
    void Cancel();
    bool IsRunning();
    int ImportedCount();
    void AddProgressHandler(DetailCallback handler);
    void RemoveProgressHandler(DetailCallback handler);
    void AddCompletedHandler(CompletionHandler handler);
    void RemoveCompletedHandler(CompletionHandler handler);
}
