/// <summary>
/// A dialog that takes messages at four levels (AboutDialog; SecondaryBindingController writes to it).
/// </summary>
internal interface ILogWriter3 : IFormLayout
{
    void LogInfo(string message);
    void LogWarning(string message);
    void LogError(string message);
    void LogDebug(string message);
}
