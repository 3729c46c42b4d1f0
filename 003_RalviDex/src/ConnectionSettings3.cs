/*
 * Holds one saved database connection's options and moves them to and from a key-value settings
 * store. These options are the target kind, a host, SRV string or replica set members,
 * credentials, SSL and SSH tunnel settings, timeouts, alias, tab colour and a database list. The
 * constructor gives every string a non-null value. SaveTo writes the connection type first, then
 * only the keys that the type and the SSL, SSH and StorePassword switches call for. LoadFrom reads
 * them back in a version-aware order. The type crosses a round trip as a string key through the
 * private mapping pair at the bottom.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

[ClassId(6)]
public class ConnectionSettings3 : IEntityWriter
{
  private ConnectionType connectionType;
  [CanBeNull]
  private string host;
  private int port;
  [CanBeNull]
  private string mongoSrv;
  [CanBeNull]
  private string authMechanism;
  [CanBeNull]
  private string user;
  [CanBeNull]
  private string password;
  private bool storePassword;
  [CanBeNull]
  private string authDatabase;
  private bool useSsl;
  [CanBeNull]
  private string sslPemKeyFile;
  [CanBeNull]
  private string sslPemKeyPassword;
  [CanBeNull]
  private string sslCaKeyFile;
  private bool sslAllowInvalidCertificates;
  [NotNull]
  private string x509Name;
  private int connectionTimeout;
  private int maxConnectionIdleTime;
  [CanBeNull]
  private string replicaSetName;
  [CanBeNull]
  private string replicaSetPreferenceMode;
  private bool useSsh;
  [CanBeNull]
  private string sshHost;
  private int sshPort;
  [CanBeNull]
  private string sshUser;
  [CanBeNull]
  private string sshPassword;
  private bool sshUsePrivateKey;
  [CanBeNull]
  private string sshPrivateKey;
  [CanBeNull]
  private string sshPassphrase;
  [NotNull]
  private string alias;
  private bool autoconnectOnStartup;
  private System.Drawing.Color windowTabColor;
  [NotNull]
  private List<string> databases;
  [NotNull]
  private readonly IList<ConnectionSettings2> replicaSetHosts;

  /// <summary>
  /// 27017 and 22 are the standard MongoDB and SSH ports, the auth database starts as "admin" and
  /// StorePassword starts true; every string starts non-null so the NotNull properties hold before
  /// any load.
  /// </summary>
  public ConnectionSettings3()
  {
    this.ConnectionType = ConnectionType.StandaloneHost;
    this.replicaSetHosts = (IList<ConnectionSettings2>) new List<ConnectionSettings2>();
    this.ConnectionTimeout = 30;
    this.MaxConnectionIdleTime = 600;
    this.ReplicaSetName = string.Empty;
    this.ReplicaSetPreferenceMode = string.Empty;
    this.MongoSrv = string.Empty;
    this.Host = "localhost";
    this.Port = 27017;
    this.User = string.Empty;
    this.Password = string.Empty;
    this.SshHost = string.Empty;
    this.SshPort = 22;
    this.SshUser = string.Empty;
    this.SshPassword = string.Empty;
    this.SshUsePrivateKey = false;
    this.SshPrivateKey = string.Empty;
    this.SshPassphrase = string.Empty;
    this.UseSsh = false;
    this.SslPemKeyFile = string.Empty;
    this.SslPemKeyPassword = string.Empty;
    this.SslCaKeyFile = string.Empty;
    this.SslAllowInvalidCertificates = false;
    this.X509Name = string.Empty;
    this.StorePassword = true;
    this.Alias = string.Empty;
    this.databases = new List<string>();
    this.AuthDatabase = "admin";
    this.AuthMechanism = string.Empty;
    this.WindowTabColor = System.Drawing.SystemColors.WindowText;
  }

  public ConnectionType ConnectionType
  {
    get { return this.connectionType; }
    set { this.connectionType = value; }
  }

  /// <summary>
  /// Exposes the live list with no setter; edits made through it are what SaveTo writes for
  /// ReplicaSet connections.
  /// </summary>
  public IList<ConnectionSettings2> ReplicaSetHosts
  {
    get { return this.replicaSetHosts; }
  }

  [NotNull]
  public string Host
  {
    get { return this.host; }
    set { this.host = value; }
  }

  public int Port
  {
    get { return this.port; }
    set { this.port = value; }
  }

  [NotNull]
  public string MongoSrv
  {
    get { return this.mongoSrv; }
    set { this.mongoSrv = value; }
  }

  [NotNull]
  public string AuthMechanism
  {
    get { return this.authMechanism; }
    set { this.authMechanism = value; }
  }

  [NotNull]
  public string User
  {
    get { return this.user; }
    set { this.user = value; }
  }

  [NotNull]
  public string Password
  {
    get { return this.password; }
    set { this.password = value; }
  }

  public bool StorePassword
  {
    get { return this.storePassword; }
    set { this.storePassword = value; }
  }

  [NotNull]
  public string AuthDatabase
  {
    get { return this.authDatabase; }
    set { this.authDatabase = value; }
  }

  public bool UseSsl
  {
    get { return this.useSsl; }
    set { this.useSsl = value; }
  }

  [NotNull]
  public string SslPemKeyFile
  {
    get { return this.sslPemKeyFile; }
    set { this.sslPemKeyFile = value; }
  }

  [NotNull]
  public string SslPemKeyPassword
  {
    get { return this.sslPemKeyPassword; }
    set { this.sslPemKeyPassword = value; }
  }

  [NotNull]
  public string SslCaKeyFile
  {
    get { return this.sslCaKeyFile; }
    set { this.sslCaKeyFile = value; }
  }

  public bool SslAllowInvalidCertificates
  {
    get { return this.sslAllowInvalidCertificates; }
    set { this.sslAllowInvalidCertificates = value; }
  }

  [NotNull]
  public string X509Name
  {
    get { return this.x509Name; }
    set { this.x509Name = value; }
  }

  public int ConnectionTimeout
  {
    get { return this.connectionTimeout; }
    set { this.connectionTimeout = value; }
  }

  public int MaxConnectionIdleTime
  {
    get { return this.maxConnectionIdleTime; }
    set { this.maxConnectionIdleTime = value; }
  }

  [NotNull]
  public string ReplicaSetName
  {
    get { return this.replicaSetName; }
    set { this.replicaSetName = value; }
  }

  [NotNull]
  public string ReplicaSetPreferenceMode
  {
    get { return this.replicaSetPreferenceMode; }
    set { this.replicaSetPreferenceMode = value; }
  }

  public bool UseSsh
  {
    get { return this.useSsh; }
    set { this.useSsh = value; }
  }

  [NotNull]
  public string SshHost
  {
    get { return this.sshHost; }
    set { this.sshHost = value; }
  }

  public int SshPort
  {
    get { return this.sshPort; }
    set { this.sshPort = value; }
  }

  [NotNull]
  public string SshUser
  {
    get { return this.sshUser; }
    set { this.sshUser = value; }
  }

  [NotNull]
  public string SshPassword
  {
    get { return this.sshPassword; }
    set { this.sshPassword = value; }
  }

  public bool SshUsePrivateKey
  {
    get { return this.sshUsePrivateKey; }
    set { this.sshUsePrivateKey = value; }
  }

  [NotNull]
  public string SshPrivateKey
  {
    get { return this.sshPrivateKey; }
    set { this.sshPrivateKey = value; }
  }

  [NotNull]
  public string SshPassphrase
  {
    get { return this.sshPassphrase; }
    set { this.sshPassphrase = value; }
  }

  [NotNull]
  public string Alias
  {
    get { return this.alias; }
    set { this.alias = value; }
  }

  public bool AutoconnectOnStartup
  {
    get { return this.autoconnectOnStartup; }
    set { this.autoconnectOnStartup = value; }
  }

  [NotNull]
  public IList<string> Databases
  {
    get { return (IList<string>) this.databases; }
    // Copies the given sequence into a fresh list, so later changes to the caller's collection do
    // not show here; a null value makes the List constructor throw ArgumentNullException. The
    // getter hands out the stored list itself.
    set { this.databases = new List<string>((IEnumerable<string>) value); }
  }

  public System.Drawing.Color WindowTabColor
  {
    get { return this.windowTabColor; }
    set { this.windowTabColor = value; }
  }

  /// <summary>
  /// Writes the type key, then type-specific keys, then shared auth, timeout, SSL and display keys.
  /// Secrets are skipped unless StorePassword is set, and every secret string passes true as the
  /// final argument, matching the true passed when LoadFrom reads it.
  /// </summary>
  public void SaveTo([NotNull] ISettingsWriter writer)
  {
    writer.WriteString("connectiontype", ConnectionSettings3.ConnectionTypeToKey(this.ConnectionType), false);
    // Only standalone hosts and shard routers carry host, port and SSH keys; ConnectionType.None
    // and unlisted values reach the default branch and throw after connectiontype has already been
    // written.
    switch (this.ConnectionType)
    {
      case ConnectionType.StandaloneHost:
      case ConnectionType.ShardRouter:
        writer.WriteString("host", this.Host, false);
        writer.WriteInt("port", this.Port, false);
        writer.WriteBool("usessh", this.UseSsh);
        // sshuseprivatekey decides which secret follows: with a key, the key path and passphrase;
        // without one, the SSH password.
        if (this.UseSsh)
        {
          writer.WriteString("sshhost", this.SshHost, false);
          writer.WriteInt("sshport", this.SshPort, false);
          writer.WriteStringIfNotEmpty("sshuser", this.SshUser, true, false);
          writer.WriteBool("sshuseprivatekey", this.SshUsePrivateKey);
          if (this.SshUsePrivateKey)
          {
            writer.WriteString("sshprivatekey", this.SshPrivateKey, false);
            if (this.StorePassword)
              writer.WriteStringIfNotEmpty("sshpassphrase", this.SshPassphrase, true, true);
          }
          else if (this.StorePassword)
            writer.WriteStringIfNotEmpty("sshpassword", this.SshPassword, true, true);
        }
        break;
      // Members are written as a nested list of ConnectionSettings2 entries under one key.
      case ConnectionType.ReplicaSet:
        writer.WriteObjectList<ConnectionSettings2>("ReplicaSetHosts", this.replicaSetHosts);
        writer.WriteString("ReplicaSetName", this.ReplicaSetName, false);
        writer.WriteString("ReplicaSetPreferenceMode", this.ReplicaSetPreferenceMode, false);
        break;
      case ConnectionType.MongoSrv:
        writer.WriteString("MongoSrv", this.MongoSrv, false);
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }
    writer.WriteString("authmechanism", this.AuthMechanism, false);
    writer.WriteStringIfNotEmpty("user", this.User, true, false);
    if (this.StorePassword)
      writer.WriteStringIfNotEmpty("password", this.Password, true, true);
    writer.WriteString("authdatabase", this.AuthDatabase, false);
    writer.WriteBool("storepassword", this.StorePassword);
    writer.WriteInt("ConnectionTimeout", this.ConnectionTimeout, false);
    writer.WriteInt("MaxConnectionIdleTime", this.MaxConnectionIdleTime, false);
    // usessl is written only when true, and LoadFrom treats a missing usessl as false, so a
    // disabled SSL setting round-trips by absence and the SSL keys are skipped in both directions.
    if (this.UseSsl)
    {
      writer.WriteBool("usessl", this.UseSsl);
      writer.WriteString("SSLPemKeyFile", this.SslPemKeyFile, false);
      if (this.StorePassword)
        writer.WriteStringIfNotEmpty("SSLPemKeyPassword", this.SslPemKeyPassword, true, true);
      writer.WriteString("SSLCaKeyFile", this.SslCaKeyFile, false);
      writer.WriteBool("SSLAllowInvalidCertificates", this.SslAllowInvalidCertificates);
      writer.WriteString("X509Name", this.X509Name, false);
    }
    writer.WriteString("alias", this.Alias, false);
    writer.WriteBool("AutoconnectOnStartup", this.AutoconnectOnStartup);
    writer.WriteColor("WindowTabColor", this.WindowTabColor);
    // Written last; LoadFrom reads it only for version 2 or later.
    writer.WriteStringList("databases", (IList<string>) this.databases);
  }

  /// <summary>
  /// version is the format number of the stored data, and each gate leaves older formats with
  /// defaults. Example: version 4 with connectiontype "ReplicaSet" reads the member list but not
  /// ReplicaSetName or ReplicaSetPreferenceMode, which keep their current values (empty on a fresh
  /// instance).
  /// </summary>
  public void LoadFrom([NotNull] ISettingsStore store, int version)
  {
    // Before version 4 there is no connectiontype key, so every such entry loads as a standalone
    // host.
    if (version >= 4)
    {
      string key = store.ReadStringOrDefault("connectiontype", string.Empty, false);
      this.ConnectionType = ConnectionSettings3.ConnectionTypeFromKey(key);
    }
    else
      this.ConnectionType = ConnectionType.StandaloneHost;
    // The type must already be set here because the replica set name and mode are read only for
    // ReplicaSet.
    if (version >= 5)
    {
      this.ConnectionTimeout = store.ReadInt32("ConnectionTimeout", this.ConnectionTimeout);
      if (this.ConnectionType == ConnectionType.ReplicaSet)
      {
        this.ReplicaSetName = store.ReadStringOrDefault("ReplicaSetName", string.Empty, false);
        this.ReplicaSetPreferenceMode = store.ReadStringOrDefault("ReplicaSetPreferenceMode", string.Empty, false);
      }
    }
    this.MaxConnectionIdleTime = store.ReadInt32("MaxConnectionIdleTime", this.MaxConnectionIdleTime);
    // Read before Password and SshPassword because those reads depend on it; a missing key gives
    // false, unlike the constructor's true.
    this.StorePassword = store.ReadBoolOrDefault("storepassword", false);
    // Reads that pass the current value as default keep the constructor defaults when the key is
    // absent, e.g. authdatabase stays "admin".
    this.AuthMechanism = store.ReadStringOrDefault("authmechanism", this.AuthMechanism, false);
    this.User = store.ReadStringOrDefault("user", string.Empty, false);
    if (this.StorePassword)
      this.Password = store.ReadStringOrDefault("password", string.Empty, true);
    this.AuthDatabase = store.ReadStringOrDefault("authdatabase", this.AuthDatabase, false);
    this.UseSsl = store.ReadBoolOrDefault("usessl", false);
    if (this.UseSsl)
    {
      this.SslPemKeyFile = store.ReadStringOrDefault("SSLPemKeyFile", this.SslPemKeyFile, false);
      // Read whenever SSL is on, without checking StorePassword; if SaveTo left it out, the
      // current value stays.
      this.SslPemKeyPassword = store.ReadStringOrDefault("SSLPemKeyPassword", this.SslPemKeyPassword, true);
      this.SslCaKeyFile = store.ReadStringOrDefault("SSLCaKeyFile", this.SslCaKeyFile, false);
      this.SslAllowInvalidCertificates = store.ReadBoolOrDefault("SSLAllowInvalidCertificates", this.SslAllowInvalidCertificates);
      this.X509Name = store.ReadStringOrDefault("X509Name", this.X509Name, false);
    }
    switch (this.ConnectionType)
    {
      case ConnectionType.StandaloneHost:
      case ConnectionType.ShardRouter:
        // host, port and alias use readers with no fallback value, unlike most keys here.
        this.Host = store.ReadString("host", false);
        this.Port = store.ReadInt("port");
        this.UseSsh = store.ReadBoolOrDefault("usessh", false);
        if (this.UseSsh)
        {
          this.SshHost = store.ReadStringOrDefault("sshhost", string.Empty, false);
          // A missing sshport falls back to 22 rather than to the current SshPort.
          this.SshPort = store.ReadInt32("sshport", 22);
          this.SshUser = store.ReadStringOrDefault("sshuser", string.Empty, false);
          this.SshUsePrivateKey = store.ReadBoolOrDefault("sshuseprivatekey", false);
          if (this.SshUsePrivateKey)
          {
            this.SshPrivateKey = store.ReadStringOrDefault("sshprivatekey", string.Empty, false);
            // Not gated by StorePassword; when SaveTo left the passphrase out, the empty default
            // is used.
            this.SshPassphrase = store.ReadStringOrDefault("sshpassphrase", string.Empty, true);
          }
          else if (this.StorePassword)
            this.SshPassword = store.ReadStringOrDefault("sshpassword", string.Empty, true);
        }
        break;
      case ConnectionType.ReplicaSet:
        // Passes the existing readonly list to be filled rather than assigning a new one.
        store.ReadObjectList<ConnectionSettings2>(this.replicaSetHosts, "ReplicaSetHosts");
        break;
      case ConnectionType.MongoSrv:
        this.MongoSrv = store.ReadStringOrDefault("MongoSrv", string.Empty, false);
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }
    this.Alias = store.ReadString("alias", false);
    this.AutoconnectOnStartup = store.ReadBoolOrDefault("AutoconnectOnStartup", false);
    this.WindowTabColor = store.ReadColor("WindowTabColor", this.WindowTabColor);
    // Version 1 data has no databases key, so the list is left as it is.
    if (version < 2)
      return;
    store.ReadStringList((IList<string>) this.databases, "databases");
  }

  /// <summary>
  /// Produces the mixed-case key SaveTo stores; ConnectionTypeFromKey lowercases before matching,
  /// so these spellings only need to agree with it ignoring case.
  /// </summary>
  [NotNull]
  [Pure]
  private static string ConnectionTypeToKey(ConnectionType connectionType)
  {
    switch (connectionType)
    {
      case ConnectionType.None:
        return "none";
      case ConnectionType.StandaloneHost:
        return "StandaloneHost";
      case ConnectionType.ReplicaSet:
        return "ReplicaSet";
      case ConnectionType.ShardRouter:
        return "ShardRouter";
      case ConnectionType.MongoSrv:
        return "MongoSrv";
      default:
        throw new ArgumentOutOfRangeException(nameof (connectionType));
    }
  }

  /// <summary>
  /// Matches case-insensitively through ToLowerInvariant, e.g. stored "ReplicaSet" becomes
  /// "replicaset" and maps back to ReplicaSet. "none", the empty default LoadFrom passes when
  /// connectiontype is missing, and any unrecognised text all give StandaloneHost, so this method
  /// never returns None.
  /// </summary>
  [Pure]
  private static ConnectionType ConnectionTypeFromKey([NotNull] string key)
  {
    switch (key.ToLowerInvariant())
    {
      case "none":
        return ConnectionType.StandaloneHost;
      case "standalonehost":
        return ConnectionType.StandaloneHost;
      case "replicaset":
        return ConnectionType.ReplicaSet;
      case "shardrouter":
        return ConnectionType.ShardRouter;
      case "mongosrv":
        return ConnectionType.MongoSrv;
      default:
        return ConnectionType.StandaloneHost;
    }
  }
}
