/// <summary>
/// Connection settings for a server endpoint: host, port, optional authentication with user name,
/// timeout and password, and then either an SSL certificate file and password or a database name.
/// The constructor fills defaults. SaveTo writes through ISettingsWriter, and LoadFrom reads back
/// from ISettingsStore. Both gate each group of keys on the same authentication and SSL flags, so
/// the stored key set varies with those flags.
/// </summary>
[Priority(1)]
internal sealed class Node : IEntityWriter
{
    private string host;
    private int port;
    private bool authenticationEnabled;
    private string userName;
    private uint timeout;
    private string password;
    private string database;
    private bool sslEnabled;
    private string certificateFile;
    private string certificatePassword;

    public Node()
    {
        SetHost(StringLookup.GetString(-1399679682));
        // 27017 is the standard MongoDB port.
        SetPort(27017);
        SetAuthenticationEnabled(false);
        SetUserName(string.Empty);
        // LoadFrom falls back to the current timeout when the key is missing, so on a fresh
        // instance this 22 becomes the loaded value.
        SetTimeout(22u);
        SetPassword(string.Empty);
        SetDatabase(string.Empty);
        SetSslEnabled(false);
        SetCertificateFile(string.Empty);
        SetCertificatePassword(string.Empty);
    }

    /// <summary>
    /// Writes a subset that depends on the flags: credentials only when authentication is on, and
    /// then either the certificate pair or the database, never both. LoadFrom must read the
    /// same keys under the same conditions or a saved file will load wrongly.
    /// </summary>
    public void SaveTo(ISettingsWriter writer)
    {
        // Host, port and the authentication flag are written unconditionally, so LoadFrom can read
        // them without checking for their presence.
        writer.SetStringFlag(StringLookup.GetString(-1399711444), GetHost(), false);
        writer.SetIntFlag(StringLookup.GetString(-1399711433), GetPort(), false);
        writer.SetBool(StringLookup.GetString(-1399711430), IsAuthenticationEnabled());

        // With authentication off, none of the credential, timeout, SSL or database values are
        // written, and any values held in memory are not persisted.
        if (IsAuthenticationEnabled())
        {
            writer.SetStringFlag(StringLookup.GetString(-1399711409), GetUserName(), false);
            writer.SetUIntFlag(StringLookup.GetString(-1399711395), GetTimeout(), false);
            writer.SetStringFlags(StringLookup.GetString(-1399711389), GetPassword(), true, false);
            writer.SetBool(StringLookup.GetString(-1399711375), IsSslEnabled());

            // The SSL flag alone decides whether the certificate pair or the database name is
            // written.
            if (IsSslEnabled())
            {
                writer.SetStringFlag(StringLookup.GetString(-1399710072), GetCertificateFile(), false);
                writer.SetStringFlags(StringLookup.GetString(-1399710044), GetCertificatePassword(), true, true);
            }
            else
            {
                writer.SetStringFlags(StringLookup.GetString(-1399710032), GetDatabase(), true, true);
            }
        }
    }

    /// <summary>
    /// Mirrors SaveTo branch for branch; fields in untaken branches keep their current
    /// values rather than being reset.
    /// </summary>
    public void LoadFrom(ISettingsStore reader, int version)
    {
        SetHost(reader.GetString(StringLookup.GetString(-1399711444), false));
        // Unlike the other reads, ReadInt is given no fallback value here.
        SetPort(reader.ReadInt(StringLookup.GetString(-1399711433)));
        // A missing flag loads as false, which skips every credential read and leaves those fields
        // as they were.
        SetAuthenticationEnabled(reader.GetBool(StringLookup.GetString(-1399711430), false));

        if (IsAuthenticationEnabled())
        {
            SetUserName(reader.GetString(StringLookup.GetString(-1399711409), string.Empty, false));
            // The current timeout is passed as the fallback, so a missing key keeps the existing
            // value instead of resetting it.
            SetTimeout(reader.ReadUInt32(StringLookup.GetString(-1399711395), GetTimeout()));
            SetPassword(reader.GetString(StringLookup.GetString(-1399711389), string.Empty, false));
            // A missing SSL flag loads as false, which selects the database branch.
            SetSslEnabled(reader.GetBool(StringLookup.GetString(-1399711375), false));

            if (IsSslEnabled())
            {
                SetCertificateFile(reader.GetString(StringLookup.GetString(-1399710072), string.Empty, false));
                SetCertificatePassword(reader.GetString(StringLookup.GetString(-1399710044), string.Empty, true));
            }
            else
            {
                SetDatabase(reader.GetString(StringLookup.GetString(-1399710032), string.Empty, true));
            }
        }
    }

    public string GetHost() => host;

    public void SetHost(string value) => host = value;

    public int GetPort() => port;

    public void SetPort(int value) => port = value;

    public bool IsAuthenticationEnabled() => authenticationEnabled;

    public void SetAuthenticationEnabled(bool value) => authenticationEnabled = value;

    public string GetUserName() => userName;

    public void SetUserName(string value) => userName = value;

    public uint GetTimeout() => timeout;

    public void SetTimeout(uint value) => timeout = value;

    public string GetPassword() => password;

    public void SetPassword(string value) => password = value;

    public string GetDatabase() => database;

    public void SetDatabase(string value) => database = value;

    public bool IsSslEnabled() => sslEnabled;

    public void SetSslEnabled(bool value) => sslEnabled = value;

    public string GetCertificateFile() => certificateFile;

    public void SetCertificateFile(string value) => certificateFile = value;

    public string GetCertificatePassword() => certificatePassword;

    public void SetCertificatePassword(string value) => certificatePassword = value;
}
