/// <summary>
/// Minimal sink for log text; callers pass a complete message per Write call.
/// </summary>
internal interface ILogger {
    void Write(string message);
}
