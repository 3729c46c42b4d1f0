/// <summary>
/// Exception carrying only a message, passed straight to System.Exception.
/// </summary>
internal sealed class ConfigurationException2 : System.Exception {
    internal ConfigurationException2(string message) : base(message) {
    }
}
