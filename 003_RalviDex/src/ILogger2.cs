/// <summary>
/// A sink that takes one message string on each Write call.
/// </summary>
public interface ILogger2 {
    void Write(string message);
}
