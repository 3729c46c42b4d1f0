/// <summary>
/// A text sink that takes an explicit newline flag and reports whether it is enabled.
/// </summary>
public interface IOutputSink
{
    void Write(string text, bool newLine);

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsEnabled();
}
