/// <summary>
/// Thrown by SqlServerConnectionProvider.Disconnect when a required setting is empty.
/// </summary>
internal class SqlServerConfigurationException : System.Exception {
    public SqlServerConfigurationException(string message) : base(message) {
    }
}
