/// <summary>
/// Get and set pairs for host, user and database; TryValidate takes message by ref, so it may
/// overwrite the caller's string.
/// </summary>
internal interface IConnectionSettings
{
    string GetHost();
    void SetHost(string host);
    string GetUser();
    void SetUser(string user);
    string GetDatabase();
    void SetDatabase(string database);
    bool TryValidate(ref string message);
}
