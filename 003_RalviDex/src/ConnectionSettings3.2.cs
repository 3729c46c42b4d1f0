using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Stored settings carry this version number; LoadFrom branches on it so older saved data still
/// loads (connection type from 4, timeout and replica set name from 5, databases from 2).
/// </summary>
[ClassId(5)]
class ConnectionSettings3 : IEntityWriter
{
    private ConnectionType _connectionType;
    private string _host;
    private int _port;
    private string _authmechanism;
    private string _user;
    private string _password;
    private bool _storepassword;
    private string _authdatabase;
    private bool _UseSSL;
    private string _sslpemkeyfile;
    private string _sslpemkeypassword;
    private string _sslcakeyfile;
    private bool _sslAllowInvalidCertificates;
    private string _x509Name;
    private int _connectiontimeout;
    private int _maxconnectionidletime;
    private string _replicasetname;
    private string _replicasetpreferencemode;
    private bool _usessh;
    private string _sshhost;
    private int _sshport;
    private string _sshuser;
    private string _sshpassword;
    private bool _sshuseprivatekey;
    private string _sshprivatekey;
    private string _sshpassphrase;
    private string _alias;
    private bool _autoconnectatstartup;
    private Color _tabcolor;
    private List<string> _databases;
    private readonly IList<ConnectionSettings2> _replicasethosts;

    /// <summary>
    /// Every field gets a value here so a load that skips keys, or an older version that lacks
    /// them, leaves usable defaults instead of nulls. The X509 name is the one string not set and
    /// stays null until loaded or assigned.
    /// </summary>
    public ConnectionSettings3()
    {
        SetConnectionType(ConnectionType.ConnectionTypeStandaloneHost);
        // The replica set host list is readonly and created once; loading fills this same
        // instance, so callers holding the list see the loaded hosts.
        _replicasethosts = new List<ConnectionSettings2>();
        SetConnectionTimeout(30);
        SetMaxConnectionIdleTime(600);
        SetReplicaSetName(String.Empty);
        SetReplicaSetPreferenceMode(String.Empty);
        SetHost("localhost");
        SetPort(27017);
        SetUser(String.Empty);
        SetPassword(String.Empty);
        SetSshHost(String.Empty);
        SetSshPort(22);
        SetSshUser(String.Empty);
        SetSshPassword(String.Empty);
        SetSshUsePrivateKey(false);
        SetSshPrivateKey(String.Empty);
        SetSshPassphrase(String.Empty);
        SetUseSshTunnel(false);
        SetSslPemKeyFile(String.Empty);
        SetSslPemKeyPassword(String.Empty);
        SetSslCaKeyFile(String.Empty);
        SetSslAllowInvalidCertificates(false);
        SetX509Name(String.Empty);
        SetStorePassword(true);
        SetAlias(String.Empty);
        // Created directly rather than through SetDatabases, which copies its argument.
        _databases = new List<string>();
        SetAuthDatabase("admin");
        SetAuthMechanism(String.Empty);
        SetWindowTabColor(SystemColors.WindowText);
    }

    /// <summary>
    /// Gets the Connection Type
    /// </summary>
    public ConnectionType GetConnectionType()
    {
        return _connectionType;
    }

    /// <summary>
    /// Sets the Connection Type
    /// </summary>
    public void SetConnectionType(ConnectionType value)
    {
        _connectionType = value;
    }

    /// <summary>
    /// The connection hosts of Replica Set Hosts
    /// </summary>
    public IList<ConnectionSettings2> GetReplicaSetHosts()
    {
        return _replicasethosts;
    }

    /// <summary>
    /// Gets the host.
    /// </summary>
    public string GetHost()
    {
        return _host;
    }

    /// <summary>
    /// Sets the host.
    /// </summary>
    public void SetHost(string value)
    {
        _host = value;
    }

    /// <summary>
    /// Gets the port.
    /// </summary>
    public int GetPort()
    {
        return _port;
    }

    /// <summary>
    /// Sets the port.
    /// </summary>
    public void SetPort(int value)
    {
        _port = value;
    }

    /// <summary>
    /// Gets the authmechanism.
    /// </summary>
    public string GetAuthMechanism()
    {
        return _authmechanism;
    }

    /// <summary>
    /// Sets the authmechanism.
    /// </summary>
    public void SetAuthMechanism(string value)
    {
        _authmechanism = value;
    }

    /// <summary>
    /// Gets the user.
    /// </summary>
    public string GetUser()
    {
        return _user;
    }

    /// <summary>
    /// Sets the user.
    /// </summary>
    public void SetUser(string value)
    {
        _user = value;
    }

    /// <summary>
    /// Gets the password.
    /// </summary>
    public string GetPassword()
    {
        return _password;
    }

    /// <summary>
    /// Sets the password.
    /// </summary>
    public void SetPassword(string value)
    {
        _password = value;
    }

    /// <summary>
    /// Gets the storepassword.
    /// </summary>
    public bool GetStorePassword()
    {
        return _storepassword;
    }

    /// <summary>
    /// Sets the storepassword.
    /// </summary>
    public void SetStorePassword(bool value)
    {
        _storepassword = value;
    }

    /// <summary>
    /// Gets the authdatabase.
    /// </summary>
    public string GetAuthDatabase()
    {
        return _authdatabase;
    }

    /// <summary>
    /// Sets the authdatabase.
    /// </summary>
    public void SetAuthDatabase(string value)
    {
        _authdatabase = value;
    }

    /// <summary>
    /// Gets the usessl.
    /// </summary>
    public bool GetUseSsl()
    {
        return _UseSSL;
    }

    /// <summary>
    /// Sets the usessl.
    /// </summary>
    public void SetUseSsl(bool value)
    {
        _UseSSL = value;
    }

    /// <summary>
    /// Gets the pem key file.
    /// </summary>
    public string GetSslPemKeyFile()
    {
        return _sslpemkeyfile;
    }

    /// <summary>
    /// Sets the pem key file.
    /// </summary>
    public void SetSslPemKeyFile(string value)
    {
        _sslpemkeyfile = value;
    }

    /// <summary>
    /// Gets the pem key password.
    /// </summary>
    public string GetSslPemKeyPassword()
    {
        return _sslpemkeypassword;
    }

    /// <summary>
    /// Sets the pem key password.
    /// </summary>
    public void SetSslPemKeyPassword(string value)
    {
        _sslpemkeypassword = value;
    }

    /// <summary>
    /// Gets the CA key file.
    /// </summary>
    public string GetSslCaKeyFile()
    {
        return _sslcakeyfile;
    }

    /// <summary>
    /// Sets the CA key file.
    /// </summary>
    public void SetSslCaKeyFile(string value)
    {
        _sslcakeyfile = value;
    }

    /// <summary>
    /// Gets a value indicating whether [sslallowinvalidcertificates].
    /// </summary>
    public bool GetSslAllowInvalidCertificates()
    {
        return _sslAllowInvalidCertificates;
    }

    /// <summary>
    /// Sets a value indicating whether [sslallowinvalidcertificates].
    /// </summary>
    public void SetSslAllowInvalidCertificates(bool value)
    {
        _sslAllowInvalidCertificates = value;
    }

    /// <summary>
    /// Gets the name of the X509.
    /// </summary>
    public string GetX509Name()
    {
        return _x509Name;
    }

    /// <summary>
    /// Sets the name of the X509.
    /// </summary>
    public void SetX509Name(string value)
    {
        _x509Name = value;
    }

    /// <summary>
    /// Gets the connection timeout.
    /// </summary>
    public int GetConnectionTimeout() { return _connectiontimeout; }

    /// <summary>
    /// Sets the connection timeout.
    /// </summary>
    public void SetConnectionTimeout(int value) { _connectiontimeout = value; }

    /// <summary>
    /// Gets the max connection idle time.
    /// </summary>
    public int GetMaxConnectionIdleTime() { return _maxconnectionidletime; }

    /// <summary>
    /// Sets the max connection idle time.
    /// </summary>
    public void SetMaxConnectionIdleTime(int value) { _maxconnectionidletime = value; }

    /// <summary>
    /// Gets the name of the replica set.
    /// </summary>
    public string GetReplicaSetName() { return _replicasetname; }

    /// <summary>
    /// Sets the name of the replica set.
    /// </summary>
    public void SetReplicaSetName(string value) { _replicasetname = value; }

    /// <summary>
    /// Gets the replicaset read preference mode.
    /// </summary>
    public string GetReplicaSetPreferenceMode() { return _replicasetpreferencemode; }

    /// <summary>
    /// Sets the replicaset read preference mode.
    /// </summary>
    public void SetReplicaSetPreferenceMode(string value) { _replicasetpreferencemode = value; }

    /// <summary>
    /// Gets the usessh.
    /// </summary>
    public bool GetUseSshTunnel()
    {
        return _usessh;
    }

    /// <summary>
    /// Sets the usessh.
    /// </summary>
    public void SetUseSshTunnel(bool value)
    {
        _usessh = value;
    }

    /// <summary>
    /// Gets the sshhost.
    /// </summary>
    public string GetSshHost()
    {
        return _sshhost;
    }

    /// <summary>
    /// Sets the sshhost.
    /// </summary>
    public void SetSshHost(string value)
    {
        _sshhost = value;
    }

    /// <summary>
    /// Gets the sshport.
    /// </summary>
    public int GetSshPort()
    {
        return _sshport;
    }

    /// <summary>
    /// Sets the sshport.
    /// </summary>
    public void SetSshPort(int value)
    {
        _sshport = value;
    }

    /// <summary>
    /// Gets the sshuser.
    /// </summary>
    public string GetSshUser()
    {
        return _sshuser;
    }

    /// <summary>
    /// Sets the sshuser.
    /// </summary>
    public void SetSshUser(string value)
    {
        _sshuser = value;
    }

    /// <summary>
    /// Gets the password for the sshuser.
    /// </summary>
    public string GetSshPassword()
    {
        return _sshpassword;
    }

    /// <summary>
    /// Sets the password for the sshuser.
    /// </summary>
    public void SetSshPassword(string value)
    {
        _sshpassword = value;
    }

    /// <summary>
    /// Gets a value indicating whether to use private key file.
    /// </summary>
    public bool GetSshUsePrivateKey()
    {
        return _sshuseprivatekey;
    }

    /// <summary>
    /// Sets a value indicating whether to use private key file.
    /// </summary>
    public void SetSshUsePrivateKey(bool value)
    {
        _sshuseprivatekey = value;
    }

    /// <summary>
    /// Gets the path to the private key file.
    /// </summary>
    public string GetSshPrivateKey()
    {
        return _sshprivatekey;
    }

    /// <summary>
    /// Sets the path to the private key file.
    /// </summary>
    public void SetSshPrivateKey(string value)
    {
        _sshprivatekey = value;
    }

    /// <summary>
    /// Gets the private key passphrase
    /// </summary>
    public string GetSshPassphrase()
    {
        return _sshpassphrase;
    }

    /// <summary>
    /// Sets the private key passphrase
    /// </summary>
    public void SetSshPassphrase(string value)
    {
        _sshpassphrase = value;
    }

    public string GetAlias()
    {
        return _alias;
    }

    public void SetAlias(string value)
    {
        _alias = value;
    }

    public bool GetAutoconnectOnStartup()
    {
        return _autoconnectatstartup;
    }

    public void SetAutoconnectOnStartup(bool value)
    {
        _autoconnectatstartup = value;
    }

    /// <summary>
    /// Gets the databases.
    /// </summary>
    public IList<string> GetDatabases()
    {
        return _databases;
    }

    /// <summary>
    /// Sets the databases.
    /// </summary>
    public void SetDatabases(IList<string> value)
    {
        _databases = new List<string>(value);
    }

    public Color GetWindowTabColor()
    {
        return _tabcolor;
    }

    public void SetWindowTabColor(Color value)
    {
        _tabcolor = value;
    }

    /// <summary>
    /// Serialize using the specified serialization info.
    /// </summary>
    /// <param name="info">The serialization info.</param>
    public void SaveTo(ISettingsWriter info)
    {
        info.SetString("connectiontype", ConnectionTypeToString(GetConnectionType()), false);
        switch (GetConnectionType())
        {
            case ConnectionType.ConnectionTypeStandaloneHost:
                info.SetString("host", GetHost(), false);
                info.SetInt("port", GetPort(), false);
                info.SetBool("usessh", GetUseSshTunnel());
                if (GetUseSshTunnel())
                {
                    info.SetString("sshhost", GetSshHost(), false);
                    info.SetInt("sshport", GetSshPort(), false);
                    // The extra flag on user and secret strings marks them for protected storage;
                    // secrets pass true for both flags.
                    info.SetString("sshuser", GetSshUser(), true, false);
                    info.SetBool("sshuseprivatekey", GetSshUsePrivateKey());
                    if (GetSshUsePrivateKey())
                    {
                        info.SetString("sshprivatekey", GetSshPrivateKey(), false);
                        // Secrets are written only when the user chose to store passwords; the
                        // storepassword flag itself is always written so the loader knows whether
                        // to expect them.
                        if (GetStorePassword())
                        {
                            info.SetString("sshpassphrase", GetSshPassphrase(), true, true);
                        }
                    }
                    else
                    {
                        if (GetStorePassword())
                        {
                            info.SetString("sshpassword", GetSshPassword(), true, true);
                        }
                    }
                }
                break;
            case ConnectionType.ConnectionTypeReplicaSet:
                info.SetList("ReplicaSetHosts", _replicasethosts);
                info.SetString("ReplicaSetName", GetReplicaSetName(), false);
                info.SetString("ReplicaSetPreferenceMode", GetReplicaSetPreferenceMode(), false);
                break;
            case ConnectionType.ConnectionTypeShardRouter:
                info.SetString("host", GetHost(), false);
                info.SetInt("port", GetPort(), false);
                info.SetBool("usessh", GetUseSshTunnel());
                if (GetUseSshTunnel())
                {
                    info.SetString("sshhost", GetSshHost(), false);
                    info.SetInt("sshport", GetSshPort(), false);
                    info.SetString("sshuser", GetSshUser(), true, false);
                    info.SetBool("sshuseprivatekey", GetSshUsePrivateKey());
                    if (GetSshUsePrivateKey())
                    {
                        info.SetString("sshprivatekey", GetSshPrivateKey(), false);
                        if (GetStorePassword())
                        {
                            info.SetString("sshpassphrase", GetSshPassphrase(), true, true);
                        }
                    }
                    else
                    {
                        if (GetStorePassword())
                        {
                            info.SetString("sshpassword", GetSshPassword(), true, true);
                        }
                    }
                }
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        info.SetString("authmechanism", GetAuthMechanism(), false);
        info.SetString("user", GetUser(), true, false);
        if (GetStorePassword())
        {
            info.SetString("password", GetPassword(), true, true);
        }
        info.SetString("authdatabase", GetAuthDatabase(), false);
        info.SetBool("storepassword", GetStorePassword());
        info.SetInt("ConnectionTimeout", GetConnectionTimeout(), false);
        info.SetInt("MaxConnectionIdleTime", GetMaxConnectionIdleTime(), false);
        // SSL keys are written only when SSL is on; otherwise "usessl" is absent and the loader
        // reads its default of false.
        if (GetUseSsl())
        {
            info.SetBool("usessl", GetUseSsl());
            info.SetString("SSLPemKeyFile", GetSslPemKeyFile(), false);
            if (GetStorePassword())
            {
                info.SetString("SSLPemKeyPassword", GetSslPemKeyPassword(), true, true);
            }
            info.SetString("SSLCaKeyFile", GetSslCaKeyFile(), false);
            info.SetBool("SSLAllowInvalidCertificates", GetSslAllowInvalidCertificates());
            info.SetString("X509Name", GetX509Name(), false);
        }
        info.SetString("alias", GetAlias(), false);
        info.SetBool("AutoconnectOnStartup", GetAutoconnectOnStartup());
        info.SetColor("WindowTabColor", GetWindowTabColor());
        info.SetList("databases", _databases);
    }

    /// <summary>
    /// Deserializes using the specified serialization info.
    /// </summary>
    /// <param name="info">The info.</param>
    /// <param name="version"></param>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    public void LoadFrom(ISettingsStore info, int version)
    {
        // Before version 4 there was no connection type key, so every older entry is treated as a
        // standalone host.
        if (version >= 4)
        {
            var connectiontype = info.GetString("connectiontype", string.Empty, false);
            SetConnectionType(ParseConnectionType(connectiontype));
        }
        else
        {
            SetConnectionType(ConnectionType.ConnectionTypeStandaloneHost);
        }
        if (version >= 5)
        {
            // The current value is passed as the default so a missing key keeps the constructor
            // default, here 30.
            SetConnectionTimeout(info.GetInt("ConnectionTimeout", GetConnectionTimeout()));
            if (GetConnectionType() == ConnectionType.ConnectionTypeReplicaSet)
            {
                SetReplicaSetName(info.GetString("ReplicaSetName", string.Empty, false));
                SetReplicaSetPreferenceMode(info.GetString("ReplicaSetPreferenceMode", string.Empty, false));
            }
        }
        SetMaxConnectionIdleTime(info.GetInt("MaxConnectionIdleTime", GetMaxConnectionIdleTime()));
        // Defaults to false, so data without this key loads without any stored passwords.
        SetStorePassword(info.GetBool("storepassword", false));
        SetAuthMechanism(info.GetString("authmechanism", GetAuthMechanism(), false));
        SetUser(info.GetString("user", string.Empty, false));
        if (GetStorePassword())
        {
            SetPassword(info.GetString("password", string.Empty, true));
        }
        SetAuthDatabase(info.GetString("authdatabase", GetAuthDatabase(), false));
        SetUseSsl(info.GetBool("usessl", false));
        if (GetUseSsl())
        {
            SetSslPemKeyFile(info.GetString("SSLPemKeyFile", GetSslPemKeyFile(), false));
            SetSslPemKeyPassword(info.GetString("SSLPemKeyPassword", GetSslPemKeyPassword(), true));
            SetSslCaKeyFile(info.GetString("SSLCaKeyFile", GetSslCaKeyFile(), false));
            SetSslAllowInvalidCertificates(info.GetBool("SSLAllowInvalidCertificates", GetSslAllowInvalidCertificates()));
            SetX509Name(info.GetString("X509Name", GetX509Name(), false));
        }
        switch (GetConnectionType())
        {
            case ConnectionType.ConnectionTypeReplicaSet:
                // Fills the existing host list in place.
                info.GetList(_replicasethosts, "ReplicaSetHosts");
                break;
            case ConnectionType.ConnectionTypeStandaloneHost:
            case ConnectionType.ConnectionTypeShardRouter:
                SetHost(info.GetString("host", false));
                SetPort(info.GetInt("port"));
                SetUseSshTunnel(info.GetBool("usessh", false));
                if (GetUseSshTunnel())
                {
                    SetSshHost(info.GetString("sshhost", string.Empty, false));
                    SetSshPort(info.GetInt("sshport", 22));
                    SetSshUser(info.GetString("sshuser", string.Empty, false));
                    SetSshUsePrivateKey(info.GetBool("sshuseprivatekey", false));
                    if (GetSshUsePrivateKey())
                    {
                        SetSshPrivateKey(info.GetString("sshprivatekey", string.Empty, false));
                        // The passphrase is read regardless of the storepassword flag; when it was
                        // not saved the default is the empty string.
                        SetSshPassphrase(info.GetString("sshpassphrase", string.Empty, true));
                    }
                    else
                    {
                        if (GetStorePassword())
                        {
                            SetSshPassword(info.GetString("sshpassword", string.Empty, true));
                        }
                    }
                }
                break;
            default:
                // Unreachable for parsed types, since ParseConnectionType never returns None or an
                // unknown value.
                throw new ArgumentOutOfRangeException();
        }
        SetAlias(info.GetString("alias", false));
        SetAutoconnectOnStartup(info.GetBool("AutoconnectOnStartup", false));
        SetWindowTabColor(info.GetColor("WindowTabColor", GetWindowTabColor()));
        // The databases list was added in version 2; older data keeps the empty list from the
        // constructor.
        if (version >= 2)
        {
            info.GetList(_databases, "databases");
        }
    }

    /// <summary>
    /// Produces the key stored under "connectiontype"; ParseConnectionType must accept each of
    /// these strings back.
    /// </summary>
    private static string ConnectionTypeToString(ConnectionType value)
    {
        switch (value)
        {
            default:
                throw new ArgumentOutOfRangeException("connectionType");
            case ConnectionType.None:
                return "none";
            case ConnectionType.ConnectionTypeStandaloneHost:
                return "StandaloneHost";
            case ConnectionType.ConnectionTypeReplicaSet:
                return "ReplicaSet";
            case ConnectionType.ConnectionTypeShardRouter:
                return "ShardRouter";
        }
    }

    /// <summary>
    /// Matching ignores case, so "ReplicaSet" as written parses back. "none" and any unknown text
    /// fall back to standalone host rather than failing; a null value would throw on
    /// ToLowerInvariant.
    /// </summary>
    private static ConnectionType ParseConnectionType(string value)
    {
        var data = value.ToLowerInvariant();
        switch (data)
        {
            case "none":
                return ConnectionType.ConnectionTypeStandaloneHost;
            case "standalonehost":
                return ConnectionType.ConnectionTypeStandaloneHost;
            case "replicaset":
                return ConnectionType.ConnectionTypeReplicaSet;
            case "shardrouter":
                return ConnectionType.ConnectionTypeShardRouter;
            default:
                return ConnectionType.ConnectionTypeStandaloneHost;
        }
    }
}
