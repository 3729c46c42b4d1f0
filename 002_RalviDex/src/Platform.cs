/// <summary>
/// Enumerates four platforms, with Native as the default zero value followed by Net, Java and
/// Python.
/// </summary>
internal enum Platform
{
    Native,
    Net,
    Java,
    Python
}
