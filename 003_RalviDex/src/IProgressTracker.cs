/// <summary>
/// Tracks node items with start, stop, pause, resume and seek controls, takes notes, exports to a
/// path, and keeps a settable ControlLayout cursor.
/// </summary>
internal interface IProgressTracker {
    void Start();
    void Stop();
    /// <summary>
    /// The snapshot is an ItemList, which is the type that ISession.CreateSnapshot returns, so a
    /// session snapshot can be passed straight in here.
    /// </summary>
    void Restore(ItemList snapshot);
    void Track(INodeBase item);
    void Note(string text);
    void Pause();
    void Resume();
    void Export(string path);
    void Seek(int position);
    ControlLayout Cursor();
    void SetCursor(ControlLayout cursor);
    /// <summary>
    /// Progressing and Completed share CompleteHandler; Failed uses its own delegate.
    /// </summary>
    void AddProgressingHandler(CompleteHandler handler);
    void RemoveProgressingHandler(CompleteHandler handler);
    void AddCompletedHandler(CompleteHandler handler);
    void RemoveCompletedHandler(CompleteHandler handler);
    void AddFailedHandler(ExpressionHandler handler);
    void RemoveFailedHandler(ExpressionHandler handler);
}
