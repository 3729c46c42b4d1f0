/// <summary>
/// Minimal sink for log text; callers pass a complete message per Write call.
/// </summary>
internal interface ILogger2 {
    void Write(string message);
}
