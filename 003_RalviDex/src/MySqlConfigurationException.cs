/// <summary>
/// Thrown by MySqlConnectionProvider.Close when server or database is empty.
/// </summary>
internal class MySqlConfigurationException : System.Exception {
    public MySqlConfigurationException(string message) : base(message) {
    }
}
