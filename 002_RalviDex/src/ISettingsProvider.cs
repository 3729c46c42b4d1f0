/// <summary>
/// Contract exposing settings values: connection details (host, user, password, connection string,
/// database, collection), several filesystem paths, display and product text, two timestamps, a
/// retry count and boolean flags. SetVerbose is its only setter, and FormatLabel returns a string
/// from two booleans and a count.
/// </summary>
internal interface ISettingsProvider
{
    string GetHostName();
    string FormatLabel(bool first, bool second, int count);
    string GetUserName();
    string GetPassword();
    string GetConnectionString();
    bool IsVerbose();
    void SetVerbose(bool verbose);
    string GetDatabaseName();
    string GetCollectionName();
    string GetLogPath();
    string GetCachePath();
    string GetTempPath();
    string GetPath();
    string GetLocale();
    string GetTheme();
    string GetVersionLabel();
    string GetBuildNumber();
    string GetFooterText();
    string GetTitle();
    string GetDescription();
    string GetProductName();
    string GetSupportEmail();
    System.DateTime GetCreatedAt();
    System.DateTime GetModifiedAt();
    int GetRetryCount();
    bool IsEnabled();
    bool IsDebug();
    string GetRevision();
}
