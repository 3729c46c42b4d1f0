using System;

/// <summary>
/// Extends IDisposable, so it fits a using block. Close is declared separately from Dispose.
/// Session id, active flag, session type, timeouts, context, auto-commit and per-name timeouts are
/// set through plain methods.
/// </summary>
internal interface IPagedCursor : IDisposable
{
    bool ShowForCreate();
    void Close();
    string GetSessionId();
    void SetSessionId(string sessionId);
    bool IsActive();
    void SetActive(bool active);
    BsonKind GetSessionType();
    void SetSessionType(BsonKind kind);
    TimeKind GetTimeouts();
    void SetTimeouts(TimeKind kind);
    object GetContext();
    void SetContext(object context);
    void SetAutoCommit(bool autoCommit);
    void SetTimeout(string name, int seconds);
}
