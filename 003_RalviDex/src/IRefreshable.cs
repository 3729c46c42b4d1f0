/// <summary>
/// Request pipeline that refreshes, resets, reports status and raises elapsed events.
/// </summary>
internal interface IRefreshable : IRequestPipeline {
    void Refresh();
    void Reset();
    string Status();
    void AddElapsedHandler(ElapsedHandler handler);
    void RemoveElapsedHandler(ElapsedHandler handler);
}
