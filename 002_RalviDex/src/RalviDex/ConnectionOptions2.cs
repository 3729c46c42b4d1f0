/*
 * Holds one set of connection settings (server, database, user name, password, auth source,
 * certificate file and a TLS flag) and moves them to and from a settings store through SaveTo and
 * LoadFrom. The full constructor rejects any null string, while the parameterless one starts with
 * empty strings and TLS off. LoadFrom replaces each string with the stored value or an empty
 * string, but the TLS flag falls back to its current value. The version argument of LoadFrom is
 * not read.
 */
using System;

namespace RalviDex;

/// <summary>
/// 類別：連線設定
/// </summary>
[Priority(1)]
internal sealed class ConnectionOptions2 : IEntityWriter
{
    /// <summary>
    /// 伺服器
    /// </summary>
    private string server;

    /// <summary>
    /// 資料庫
    /// </summary>
    private string database;

    /// <summary>
    /// 使用者名稱
    /// </summary>
    private string username;

    /// <summary>
    /// 密碼
    /// </summary>
    private string password;

    /// <summary>
    /// 驗證來源
    /// </summary>
    private string authSource;

    /// <summary>
    /// 憑證檔案
    /// </summary>
    private string certificateFile;

    /// <summary>
    /// 是否使用 TLS
    /// </summary>
    private bool useTls;

    /// <summary>
    /// 建構方法
    /// </summary>
    public ConnectionOptions2()
        : this(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false)
    {
    }

    /// <summary>
    /// 建構方法
    /// </summary>
    public ConnectionOptions2(string serverValue, string databaseValue, string usernameValue, string passwordValue, string authSourceValue, string certificateFileValue, bool useTlsValue)
    {
        // The strings are checked in order, so the first null argument decides which exception is
        // thrown, and nothing is assigned until all six pass.
        if (serverValue == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399711630));
        }

        if (databaseValue == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399711355));
        }

        if (usernameValue == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399711352));
        }

        if (passwordValue == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399711341));
        }

        if (authSourceValue == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399711322));
        }

        if (certificateFileValue == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399711319));
        }

        // Values are stored through the same setters LoadFrom uses, and those setters accept null,
        // so only this constructor enforces non-null strings.
        SetServer(serverValue);
        SetDatabase(databaseValue);
        SetUsername(usernameValue);
        SetPassword(passwordValue);
        SetAuthSource(authSourceValue);
        SetCertificateFile(certificateFileValue);
        SetUseTls(useTlsValue);
    }

    /// <summary>
    /// 【儲存屬性】設定檔
    /// </summary>
    public void SaveTo(ISettingsWriter setter)
    {
        // Each key written here must match the key read in LoadFrom, or a saved value comes
        // back as its default.
        setter.SetStringFlag(StringLookup.GetString(-1399711300), GetServer(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399711296), GetDatabase(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399711278), GetUsername(), false);
        // The password goes through the same string call and flag as the other fields.
        setter.SetStringFlag(StringLookup.GetString(-1399711261), GetPassword(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399711235), GetAuthSource(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399711480), GetCertificateFile(), false);
        // TLS is the only value stored as a bool, so it must be read back with GetBool and not
        // GetString.
        setter.SetBool(StringLookup.GetString(-1399711457), GetUseTls());
    }

    /// <summary>
    /// 【讀取屬性】設定檔
    /// </summary>
    public void LoadFrom(ISettingsStore settings, int version)
    {
        // A missing key yields an empty string, not the current value, so loading from a store
        // without these keys clears previously set strings.
        SetServer(settings.GetString(StringLookup.GetString(-1399711300), string.Empty, false));
        SetDatabase(settings.GetString(StringLookup.GetString(-1399711296), string.Empty, false));
        SetUsername(settings.GetString(StringLookup.GetString(-1399711278), string.Empty, false));
        SetPassword(settings.GetString(StringLookup.GetString(-1399711261), string.Empty, false));
        SetAuthSource(settings.GetString(StringLookup.GetString(-1399711235), string.Empty, false));
        SetCertificateFile(settings.GetString(StringLookup.GetString(-1399711480), string.Empty, false));
        // For TLS the default is the current value, so a missing key leaves the flag as it was,
        // unlike the string fields above.
        SetUseTls(settings.GetBool(StringLookup.GetString(-1399711457), GetUseTls()));
    }

    /// <summary>
    /// [讀取] 伺服器
    /// </summary>
    public string GetServer()
    {
        return server;
    }

    /// <summary>
    /// No null check here, unlike the constructor.
    /// </summary>
    public void SetServer(string value)
    {
        server = value;
    }

    /// <summary>
    /// [讀取] 資料庫
    /// </summary>
    public string GetDatabase()
    {
        return database;
    }

    public void SetDatabase(string value)
    {
        database = value;
    }

    /// <summary>
    /// [讀取] 使用者名稱
    /// </summary>
    public string GetUsername()
    {
        return username;
    }

    public void SetUsername(string value)
    {
        username = value;
    }

    /// <summary>
    /// [讀取] 密碼
    /// </summary>
    public string GetPassword()
    {
        return password;
    }

    public void SetPassword(string value)
    {
        password = value;
    }

    /// <summary>
    /// [讀取] 驗證來源
    /// </summary>
    public string GetAuthSource()
    {
        return authSource;
    }

    public void SetAuthSource(string value)
    {
        authSource = value;
    }

    /// <summary>
    /// [讀取] 憑證檔案
    /// </summary>
    public string GetCertificateFile()
    {
        return certificateFile;
    }

    public void SetCertificateFile(string value)
    {
        certificateFile = value;
    }

    /// <summary>
    /// [讀取] 是否使用 TLS
    /// </summary>
    public bool GetUseTls()
    {
        return useTls;
    }

    public void SetUseTls(bool value)
    {
        useTls = value;
    }
}
