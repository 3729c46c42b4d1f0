/// <summary>
/// Minimal sink for log text; callers pass a complete message per Write call.
/// </summary>
public interface ILogger {
    void Write(string message);
}
