/// <summary>
/// Tracks progress with start, stop, pause and resume, seek and export.
/// </summary>
internal interface IProgressTracker {
    void Start();
    void Stop();
    /// <summary>
    /// Restores from the snapshot type that ISession.CreateSnapshot returns.
    /// </summary>
    void Restore(ItemCollection3 snapshot);
    void Track(IItem item);
    void Note(string text);
    void Pause();
    void Resume();
    void Export(string path);
    void Seek(int position);
    ViewOptions Cursor();
    void SetCursor(ViewOptions cursor);
    /// <summary>
    /// Progressing and Completed share ProgressHandler; Failed uses its own delegate.
    /// </summary>
    void AddProgressingHandler(ProgressHandler handler);
    void RemoveProgressingHandler(ProgressHandler handler);
    void AddCompletedHandler(ProgressHandler handler);
    void RemoveCompletedHandler(ProgressHandler handler);
    void AddFailedHandler(FailedHandler handler);
    void RemoveFailedHandler(FailedHandler handler);
}
