using ReadPreferenceMode = MongoDB.Driver.ReadPreferenceMode;
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

/// <summary>
/// The cluster kind decides which host data is read: Group reads the host list, Direct and Custom2
/// read the primary host, and Stored builds an SRV string that does not use either.
/// </summary>
internal class MongoConnectionSettings : ICloneable
{
  /// <summary>
  /// These initializers are overwritten by both constructors, so a new instance starts as Direct
  /// with PrimaryPreferred, not with the values written here.
  /// </summary>
  private ClusterKind connectionTopology = ClusterKind.Default2;
  private ServerConfiguration primaryHost = null;
  private AuthMechanism authMechanism = AuthMechanism.None;
  private string username = string.Empty;
  private string password = string.Empty;
  private bool useSsl = false;
  private string sslPemKeyFile = string.Empty;
  private string sslPemKeyPassword = string.Empty;
  private string sslCaFile = string.Empty;
  private bool allowInvalidCertificates = false;
  private string tag = string.Empty;
  private string defaultDatabase = string.Empty;
  private int connectTimeoutSeconds = 0;
  private int maxIdleTimeSeconds = 0;
  private string authSource = string.Empty;
  private ReadPreferenceMode readPreference = ReadPreferenceMode.Primary;
  private string replicaSetName = string.Empty;
  private string databaseName = string.Empty;
  /// <summary>
  /// Readonly, so the list object is fixed at construction, but callers can add or remove entries
  /// through GetHosts.
  /// </summary>
  private readonly List<ServerConfiguration> hosts;

  /// <summary>
  /// Defaults: auth source "admin", no auth mechanism, a direct connection to an empty
  /// ServerConfiguration, a 30-second connect timeout and a 600-second max idle time.
  /// </summary>
  internal MongoConnectionSettings()
  {
    this.SetUsername(string.Empty);
    this.SetPassword(string.Empty);
    this.SetAuthSource("admin");
    this.SetAuthMechanism(AuthMechanism.None);
    this.SetConnectionTopology(ClusterKind.Direct);
    this.SetPrimaryHost(new ServerConfiguration());
    this.hosts = new List<ServerConfiguration>();
    this.SetReplicaSetName(string.Empty);
    this.SetReadPreference(ReadPreferenceMode.PrimaryPreferred);
    this.SetUseSsl(false);
    this.SetSslPemKeyFile(string.Empty);
    this.SetSslPemKeyPassword(string.Empty);
    this.SetSslCaFile(string.Empty);
    this.SetAllowInvalidCertificates(false);
    this.SetTag(string.Empty);
    this.SetDefaultDatabase(string.Empty);
    this.SetConnectTimeoutSeconds(30);
    this.SetMaxIdleTimeSeconds(600);
    this.SetDatabaseName(string.Empty);
  }

  /// <summary>
  /// The primary host is copied through its own constructor. The host list is a new list, but its
  /// ServerConfiguration entries are the same objects as in the source.
  /// </summary>
  internal MongoConnectionSettings(MongoConnectionSettings other)
  {
    this.SetUsername(other.GetUsername());
    this.SetPassword(other.GetPassword());
    this.SetAuthSource(other.GetAuthSource());
    this.SetAuthMechanism(other.GetAuthMechanism());
    this.SetConnectionTopology(other.GetConnectionTopology());
    this.SetPrimaryHost(new ServerConfiguration(other.GetPrimaryHost()));
    this.hosts = new List<ServerConfiguration>(other.GetHosts());
    this.SetReplicaSetName(other.GetReplicaSetName());
    this.SetReadPreference(other.GetReadPreference());
    this.SetUseSsl(other.GetUseSsl());
    this.SetSslPemKeyFile(other.GetSslPemKeyFile());
    this.SetSslPemKeyPassword(other.GetSslPemKeyPassword());
    this.SetSslCaFile(other.GetSslCaFile());
    this.SetAllowInvalidCertificates(other.GetAllowInvalidCertificates());
    this.SetTag(other.GetTag());
    this.SetDefaultDatabase(other.GetDefaultDatabase());
    this.SetConnectTimeoutSeconds(other.GetConnectTimeoutSeconds());
    this.SetMaxIdleTimeSeconds(other.GetMaxIdleTimeSeconds());
    this.SetDatabaseName(other.GetDatabaseName());
  }

  /// <summary>
  /// Returns a MongoConnectionSettings built by the copy constructor, so the caller must cast the
  /// result back.
  /// </summary>
  public object Clone()
  {
    return new MongoConnectionSettings(this);
  }

  /// <summary>
  /// Collects host names and ports into two parallel arrays and passes them to
  /// BuildStandardConnectionString, except for Stored, which returns the SRV form at once. For
  /// Direct with host "db1" and port 27017, the arrays are ["db1"] and [27017].
  /// </summary>
  internal string BuildConnectionString()
  {
    List<string> list1 = new List<string>();
    List<int> list2 = new List<int>();
    switch (this.GetConnectionTopology())
    {
      case ClusterKind.Group:
        for (int index = 0; index < this.hosts.Count; ++index)
        {
          list1.Add(this.hosts[index].Host);
          list2.Add(this.hosts[index].Port);
        }
        break;
      case ClusterKind.Direct:
      case ClusterKind.Custom2:
        list1.Add(this.GetPrimaryHost().Host);
        list2.Add(this.GetPrimaryHost().Port);
        break;
      case ClusterKind.Stored:
        return this.BuildSrvConnectionString();
    }
    // Any kind not matched above, such as Default2, reaches this line with empty arrays, and the
    // standard builder then writes no host part.
    return this.BuildStandardConnectionString(list1.ToArray(), list2.ToArray(), false);
  }

  /// <summary>
  /// Writes the scheme, the credentials and then the database name, and adds the default database
  /// and full options, including the SSL and auth options.
  /// </summary>
  private string BuildSrvConnectionString()
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append("mongodb+srv://");
    this.AppendCredentials(stringBuilder);
    // In the SRV form, the DatabaseName value takes the place of the host, directly after any
    // "user:password@".
    stringBuilder.Append(this.GetDatabaseName());
    this.AppendDatabaseAndOptions(false, stringBuilder);
    return stringBuilder.ToString();
  }

  /// <summary>
  /// Writes the host list in the same order as the arrays. When omitCredentials is true, both the
  /// user-info part and the credential-related query options (ssl, authMechanism, authSource) are
  /// left out.
  /// </summary>
  private string BuildStandardConnectionString(string[] hostNames, int[] ports, bool omitCredentials)
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append("mongodb://");
    if (!omitCredentials)
      this.AppendCredentials(stringBuilder);
    switch (this.GetConnectionTopology())
    {
      case ClusterKind.Group:
        for (int index = 0; index < hostNames.Length; ++index)
        {
          if (index != 0)
            stringBuilder.Append(",");
          stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", hostNames[index], ports[index]));
        }
        break;
      case ClusterKind.Direct:
      case ClusterKind.Custom2:
        stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", hostNames[0], ports[0]));
        break;
    }
    this.AppendDatabaseAndOptions(omitCredentials, stringBuilder);
    return stringBuilder.ToString();
  }

  /// <summary>
  /// Appends "/defaultDb" when one is set, then "?key=value&amp;key=value" from GetOptions. The
  /// slash before the "?" is added on its own when there is no database, giving forms like
  /// "host:27017/?connectTimeoutMS=30000&amp;...".
  /// </summary>
  private void AppendDatabaseAndOptions(bool omitCredentials, StringBuilder builder)
  {
    bool flag;
    if (flag = this.GetDefaultDatabase().Length != 0)
      builder.AppendFormat("/{0}", this.GetDefaultDatabase());
    Dictionary<string, string> dictionary = this.GetOptions(omitCredentials);
    // GetOptions always adds the two timeout entries, so in practice the query string is always
    // written.
    if (dictionary.Count == 0)
      return;
    if (!flag)
      builder.Append("/");
    builder.Append("?");
    bool flag1 = true;
    foreach (KeyValuePair<string, string> keyValuePair in dictionary)
    {
      if (!flag1)
        builder.Append("&");
      builder.AppendFormat("{0}={1}", keyValuePair.Key, keyValuePair.Value);
      flag1 = false;
    }
  }

  /// <summary>
  /// Writes nothing unless HasCredentials is true. The username is percent-escaped with
  /// Uri.EscapeDataString, while the password goes through TextHelpers.EscapeSpecialChars.
  /// </summary>
  private void AppendCredentials(StringBuilder builder)
  {
    if (!this.HasCredentials())
      return;
    builder.AppendFormat("{0}:{1}@", Uri.EscapeDataString(this.GetUsername()), TextHelpers.EscapeSpecialChars(this.GetPassword()));
  }

  /// <summary>
  /// Builds an argument string in which each part begins with a space, so callers can append it to
  /// an executable path. The replicaSet argument is read through Length, so it must not be null.
  /// </summary>
  internal string ToShellArguments(string[] hostNames, int[] ports, string replicaSet, ProtocolVersion version)
  {
    StringBuilder stringBuilder = new StringBuilder();
    switch (this.GetConnectionTopology())
    {
      case ClusterKind.Group:
      case ClusterKind.Stored:
        stringBuilder.Append(" --host ");
        // A non-empty replicaSet argument overrides the stored replica set name. With set "rs0"
        // and hosts a:1 and b:2, this gives " --host rs0/a:1,b:2".
        string str = replicaSet.Length != 0 ? replicaSet : this.GetReplicaSetName();
        if (str.Length != 0)
          stringBuilder.Append(string.Format("{0}/", str));
        for (int index = 0; index < hostNames.Length; ++index)
        {
          stringBuilder.Append(string.Format("{0}:{1}", hostNames[index], ports[index]));
          if (index != hostNames.Length - 1)
            stringBuilder.Append(",");
        }
        break;
      case ClusterKind.Direct:
      case ClusterKind.Custom2:
        // Only the first array entry is used here, so the arrays need at least one element for
        // these kinds.
        stringBuilder.AppendFormat(" --host {0} --port {1}", hostNames[0], ports[0]);
        break;
      // Default2 adds no host arguments at all, while any kind not listed makes the method throw.
      case ClusterKind.Default2:
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }
    // The username and password are wrapped by TextUtil.DoubleQuote, but the authentication
    // database is written as it is.
    if (this.HasCredentials())
    {
      stringBuilder.AppendFormat(" --username {0}", TextUtil.DoubleQuote(this.GetUsername()));
      if (this.GetPassword() != string.Empty)
        stringBuilder.AppendFormat(" --password {0}", TextUtil.DoubleQuote(this.GetPassword()));
      if (this.GetAuthSource() != string.Empty)
        stringBuilder.AppendFormat(" --authenticationDatabase {0}", this.GetAuthSource());
    }
    // X509 and None add no mechanism flag here, unlike GetOptions, which still puts MONGODB-X509
    // into the connection string.
    if (this.GetAuthMechanism() != AuthMechanism.None && this.GetAuthMechanism() != AuthMechanism.X509)
      stringBuilder.AppendFormat(" --authenticationMechanism {0}", this.GetAuthMechanismName());
    if (this.GetUseSsl())
    {
      stringBuilder.Append(" --ssl");
      // The PEM key password is only written when a PEM key file is set too.
      if (this.GetSslPemKeyFile().Length != 0)
      {
        stringBuilder.AppendFormat(" --sslPEMKeyFile \"{0}\"", this.GetSslPemKeyFile());
        if (this.GetSslPemKeyPassword().Length != 0)
          stringBuilder.AppendFormat(" --sslPEMKeyPassword {0}", TextUtil.DoubleQuote(this.GetSslPemKeyPassword()));
      }
      if (this.GetSslCaFile().Length != 0)
        stringBuilder.AppendFormat(" --sslCAFile \"{0}\"", this.GetSslCaFile());
      if (this.GetAllowInvalidCertificates())
        stringBuilder.Append(" --sslAllowInvalidCertificates");
    }
    return stringBuilder.ToString();
  }

  /// <summary>
  /// Builds the URI query options. Timeouts are stored in seconds and written in milliseconds, so
  /// the default 30 becomes "30000" and 600 becomes "600000".
  /// </summary>
  private Dictionary<string, string> GetOptions(bool omitCredentials)
  {
    Dictionary<string, string> dictionary = new Dictionary<string, string>();
    dictionary.Add("connectTimeoutMS", (this.GetConnectTimeoutSeconds() * 1000).ToString(CultureInfo.InvariantCulture));
    dictionary.Add("maxIdleTimeMS", (this.GetMaxIdleTimeSeconds() * 1000).ToString(CultureInfo.InvariantCulture));
    if (!omitCredentials)
    {
      if (this.GetUseSsl())
        dictionary.Add("ssl", "true");
      // Auth options are added for every mechanism other than None, including X509, even though
      // HasCredentials is false for X509.
      if (this.GetAuthMechanism() != AuthMechanism.None)
      {
        string str = this.GetAuthMechanismName();
        if (str != string.Empty)
          dictionary.Add("authMechanism", str);
        // "admin" is left out, since it is the value the constructor sets by default.
        if (this.GetAuthSource().Length != 0 && this.GetAuthSource() != "admin")
          dictionary.Add("authSource", this.GetAuthSource());
      }
    }
    // Replica set name and read preference are written only for Group. Primary maps to an empty
    // string and so adds no entry.
    if (this.GetConnectionTopology() == ClusterKind.Group)
    {
      if (this.GetReplicaSetName() != string.Empty)
        dictionary.Add("replicaSet", this.GetReplicaSetName());
      string str;
      switch (this.GetReadPreference())
      {
        case ReadPreferenceMode.Primary:
          str = string.Empty;
          break;
        case ReadPreferenceMode.PrimaryPreferred:
          str = "primaryPreferred";
          break;
        case ReadPreferenceMode.Secondary:
          str = "secondary";
          break;
        case ReadPreferenceMode.SecondaryPreferred:
          str = "secondaryPreferred";
          break;
        case ReadPreferenceMode.Nearest:
          str = "nearest";
          break;
        default:
          str = "";
          break;
      }
      if (str != string.Empty)
        dictionary.Add("readPreference", str);
    }
    return dictionary;
  }

  /// <summary>
  /// Maps the enum to the mechanism names used in the URI and the shell flag. Any value not listed,
  /// including None, gives an empty string.
  /// </summary>
  private string GetAuthMechanismName()
  {
    switch (this.GetAuthMechanism())
    {
      case AuthMechanism.MongoDbCr:
        return "MONGODB-CR";
      case AuthMechanism.ScramSha1:
        return "SCRAM-SHA-1";
      case AuthMechanism.Plain:
        return "PLAIN";
      case AuthMechanism.Gssapi:
        return "GSSAPI";
      case AuthMechanism.X509:
        return "MONGODB-X509";
      default:
        return string.Empty;
    }
  }

  internal ClusterKind GetConnectionTopology()
  {
    return this.connectionTopology;
  }

  internal void SetConnectionTopology(ClusterKind value)
  {
    this.connectionTopology = value;
  }

  internal ServerConfiguration GetPrimaryHost()
  {
    return this.primaryHost;
  }

  /// <summary>
  /// Private: after construction callers change the primary host through the object that
  /// GetPrimaryHost returns, not by replacing it.
  /// </summary>
  private void SetPrimaryHost(ServerConfiguration value)
  {
    this.primaryHost = value;
  }

  /// <summary>
  /// True only for a mechanism that is neither None nor X509. It controls the "user:password@" part
  /// and the shell username and password flags.
  /// </summary>
  internal bool HasCredentials()
  {
    if (this.GetAuthMechanism() != AuthMechanism.None)
      return this.GetAuthMechanism() != AuthMechanism.X509;
    return false;
  }

  internal AuthMechanism GetAuthMechanism()
  {
    return this.authMechanism;
  }

  internal void SetAuthMechanism(AuthMechanism value)
  {
    this.authMechanism = value;
  }

  internal string GetUsername()
  {
    return this.username;
  }

  internal void SetUsername(string value)
  {
    this.username = value;
  }

  internal string GetPassword()
  {
    return this.password;
  }

  internal void SetPassword(string value)
  {
    this.password = value;
  }

  internal bool GetUseSsl()
  {
    return this.useSsl;
  }

  internal void SetUseSsl(bool value)
  {
    this.useSsl = value;
  }

  internal string GetSslPemKeyFile()
  {
    return this.sslPemKeyFile;
  }

  internal void SetSslPemKeyFile(string value)
  {
    this.sslPemKeyFile = value;
  }

  internal string GetSslPemKeyPassword()
  {
    return this.sslPemKeyPassword;
  }

  internal void SetSslPemKeyPassword(string value)
  {
    this.sslPemKeyPassword = value;
  }

  internal string GetSslCaFile()
  {
    return this.sslCaFile;
  }

  internal void SetSslCaFile(string value)
  {
    this.sslCaFile = value;
  }

  internal bool GetAllowInvalidCertificates()
  {
    return this.allowInvalidCertificates;
  }

  internal void SetAllowInvalidCertificates(bool value)
  {
    this.allowInvalidCertificates = value;
  }

  internal string GetTag()
  {
    return this.tag;
  }

  internal void SetTag(string value)
  {
    this.tag = value;
  }

  internal string GetDefaultDatabase()
  {
    return this.defaultDatabase;
  }

  internal void SetDefaultDatabase(string value)
  {
    this.defaultDatabase = value;
  }

  internal int GetConnectTimeoutSeconds()
  {
    return this.connectTimeoutSeconds;
  }

  internal void SetConnectTimeoutSeconds(int value)
  {
    this.connectTimeoutSeconds = value;
  }

  public int GetMaxIdleTimeSeconds()
  {
    return this.maxIdleTimeSeconds;
  }

  public void SetMaxIdleTimeSeconds(int value)
  {
    this.maxIdleTimeSeconds = value;
  }

  internal string GetAuthSource()
  {
    return this.authSource;
  }

  internal void SetAuthSource(string value)
  {
    this.authSource = value;
  }

  /// <summary>
  /// Returns the live list, not a copy, so changes made through it appear in later connection
  /// strings.
  /// </summary>
  internal IList<ServerConfiguration> GetHosts()
  {
    return this.hosts;
  }

  internal ReadPreferenceMode GetReadPreference()
  {
    return this.readPreference;
  }

  internal void SetReadPreference(ReadPreferenceMode value)
  {
    this.readPreference = value;
  }

  internal string GetReplicaSetName()
  {
    return this.replicaSetName;
  }

  internal void SetReplicaSetName(string value)
  {
    this.replicaSetName = value;
  }

  internal string GetDatabaseName()
  {
    return this.databaseName;
  }

  internal void SetDatabaseName(string value)
  {
    this.databaseName = value;
  }

  /// <summary>
  /// Checks the primary host's flag for Direct and whether any host in the list uses SSL for Group.
  /// Every other kind, Custom2 and Stored included, returns false.
  /// </summary>
  internal bool HasSslHost()
  {
    if (this.GetConnectionTopology() == ClusterKind.Direct && this.GetPrimaryHost().UseSsl)
      return true;
    if (this.GetConnectionTopology() == ClusterKind.Group)
      return this.GetHosts().Any<ServerConfiguration>(host => host.UseSsl);
    return false;
  }
}

/// <summary>
/// The settings object is created in the constructor and never replaced afterwards, so GetSettings
/// always returns the same instance for a profile.
/// </summary>
internal class ConnectionProfile : ICloneable
{
  private readonly MongoConnectionSettings settings = null;
  private IList<string> labels = null;
  private bool isEnabled = true;
  private string name = string.Empty;
  private bool isFavorite = false;
  private Color color = SystemColors.WindowText;

  internal ConnectionProfile()
  {
    this.settings = new MongoConnectionSettings();
    this.labels = new List<string>();
    this.SetIsEnabled(true);
    this.SetName(string.Empty);
    this.SetColor(SystemColors.WindowText);
  }

  /// <summary>
  /// Chains to the default constructor first, then replaces its new settings and label list with
  /// copies from the source. isFavorite is only set here, so the default constructor leaves it
  /// false.
  /// </summary>
  internal ConnectionProfile(ConnectionProfile other)
    : this()
  {
    this.settings = new MongoConnectionSettings(other.GetSettings());
    this.SetIsEnabled(other.GetIsEnabled());
    this.SetName(other.GetName());
    this.SetIsFavorite(other.GetIsFavorite());
    // The label list is a new list, so adding labels to one profile does not change the other.
    this.labels = new List<string>(other.GetLabels());
    this.SetColor(other.GetColor());
  }

  public object Clone()
  {
    return new ConnectionProfile(this);
  }

  internal MongoConnectionSettings GetSettings()
  {
    return this.settings;
  }

  internal bool GetIsEnabled()
  {
    return this.isEnabled;
  }

  internal void SetIsEnabled(bool value)
  {
    this.isEnabled = value;
  }

  internal string GetName()
  {
    return this.name;
  }

  internal void SetName(string value)
  {
    this.name = value;
  }

  internal bool GetIsFavorite()
  {
    return this.isFavorite;
  }

  internal void SetIsFavorite(bool value)
  {
    this.isFavorite = value;
  }

  internal Color GetColor()
  {
    return this.color;
  }

  internal void SetColor(Color value)
  {
    this.color = value;
  }

  internal IList<string> GetLabels()
  {
    return this.labels;
  }

  /// <summary>
  /// Stores a copy of the given list, so later changes to the caller's list are not seen here.
  /// </summary>
  internal void SetLabels(IList<string> value)
  {
    this.labels = new List<string>(value);
  }

  internal bool HasNoLabels()
  {
    return this.labels.Count == 0;
  }
}

/// <summary>
/// Collection options built on NamedItem. Equality and copying cover every field listed here plus
/// whatever the base class compares and copies.
/// </summary>
internal class CollectionOptions : NamedItem, ICloneable
{
  private bool isCapped = false;
  /// <summary>
  /// -1 means no limit is set. HasMaxSize and HasMaxCount test for values of zero or more, so 0
  /// counts as a set limit.
  /// </summary>
  private long maxSize = -1L;
  private long maxCount = -1L;
  private bool isReadOnly = true;
  private bool allowDiskUse = false;
  private BsonDocument validator = null;
  private BsonDocument collation = null;
  private LocaleOption sortOrder = LocaleOption.Simple;
  private ChangeType collectionType = ChangeType.None;
  private ValidationLevel validationLevel = ValidationLevel.Strict;
  private CollationOptions encryptionSettings = null;

  internal CollectionOptions()
    : this(string.Empty)
  {
  }

  /// <summary>
  /// The validator is left null, meaning none, while collation and encryption settings start as new
  /// empty objects. IsEqualTo and CopyFrom dereference both without a null check.
  /// </summary>
  internal CollectionOptions(string name)
    : base(name)
  {
    this.SetMaxSize(-1L);
    this.SetMaxCount(-1L);
    this.SetIsReadOnly(true);
    this.SetValidationLevel(ValidationLevel.Strict);
    this.SetCollation(new BsonDocument());
    this.SetSortOrder(LocaleOption.Simple);
    this.SetCollectionType(ChangeType.None);
    this.SetEncryptionSettings(new CollationOptions());
  }

  /// <summary>
  /// Builds a fresh instance with the same name, then copies every field through CopyFrom.
  /// </summary>
  public object Clone()
  {
    CollectionOptions copy = new CollectionOptions(this.GetName());
    copy.CopyFrom(this);
    return copy;
  }

  /// <summary>
  /// Casts the argument directly, so passing a NamedItem that is not a CollectionOptions throws
  /// InvalidCastException. Two null validators count as equal, while a null validator here against
  /// a non-null one returns false.
  /// </summary>
  public override bool IsEqualTo(NamedItem other)
  {
    CollectionOptions options = (CollectionOptions)other;
    if (base.IsEqualTo(other) && this.GetIsCapped() == options.GetIsCapped() && (this.GetMaxSize() == options.GetMaxSize() && this.GetMaxCount() == options.GetMaxCount()) && this.GetIsReadOnly() == options.GetIsReadOnly() && (this.GetAllowDiskUse() == options.GetAllowDiskUse() && (this.GetValidator() == null && options.GetValidator() == null || this.GetValidator() != null && this.GetValidator().Equals((object)options.GetValidator())) && (this.GetValidationLevel() == options.GetValidationLevel() && this.GetCollation().Equals((object)options.GetCollation()) && this.GetSortOrder() == options.GetSortOrder())) && this.GetCollectionType() == options.GetCollectionType())
      return this.GetEncryptionSettings().Equals(options.GetEncryptionSettings());
    return false;
  }

  /// <summary>
  /// Calls the base copy first, then copies each field. Validator and collation are rebuilt as new
  /// BsonDocuments from the source's elements, and encryption settings go through the
  /// CollationOptions copy constructor.
  /// </summary>
  public override void CopyFrom(NamedItem other)
  {
    base.CopyFrom(other);
    CollectionOptions options = (CollectionOptions)other;
    this.SetIsCapped(options.GetIsCapped());
    this.SetMaxSize(options.GetMaxSize());
    this.SetMaxCount(options.GetMaxCount());
    this.SetIsReadOnly(options.GetIsReadOnly());
    this.SetAllowDiskUse(options.GetAllowDiskUse());
    // A null validator stays null rather than becoming an empty document, which keeps IsEqualTo's
    // null check true between source and copy.
    this.SetValidator(options.GetValidator() == null ? null : new BsonDocument((IEnumerable<BsonElement>)options.GetValidator()));
    this.SetValidationLevel(options.GetValidationLevel());
    this.SetCollation(new BsonDocument((IEnumerable<BsonElement>)options.GetCollation()));
    this.SetSortOrder(options.GetSortOrder());
    this.SetCollectionType(options.GetCollectionType());
    this.SetEncryptionSettings(new CollationOptions(options.GetEncryptionSettings()));
  }

  internal bool GetIsCapped()
  {
    return this.isCapped;
  }

  internal void SetIsCapped(bool value)
  {
    this.isCapped = value;
  }

  internal long GetMaxSize()
  {
    return this.maxSize;
  }

  internal void SetMaxSize(long value)
  {
    this.maxSize = value;
  }

  internal bool HasMaxSize()
  {
    return this.GetMaxSize() >= 0L;
  }

  /// <summary>
  /// The argument is ignored: the limit is always reset to -1.
  /// </summary>
  internal void ClearMaxSize(bool value)
  {
    this.SetMaxSize(-1L);
  }

  internal long GetMaxCount()
  {
    return this.maxCount;
  }

  internal void SetMaxCount(long value)
  {
    this.maxCount = value;
  }

  internal bool HasMaxCount()
  {
    return this.GetMaxCount() >= 0L;
  }

  /// <summary>
  /// Like ClearMaxSize, this ignores its argument and always resets the count limit to -1.
  /// </summary>
  internal void ClearMaxCount(bool value)
  {
    this.SetMaxCount(-1L);
  }

  internal bool GetIsReadOnly()
  {
    return this.isReadOnly;
  }

  internal void SetIsReadOnly(bool value)
  {
    this.isReadOnly = value;
  }

  internal bool GetAllowDiskUse()
  {
    return this.allowDiskUse;
  }

  internal void SetAllowDiskUse(bool value)
  {
    this.allowDiskUse = value;
  }

  internal BsonDocument GetValidator()
  {
    return this.validator;
  }

  internal void SetValidator(BsonDocument value)
  {
    this.validator = value;
  }

  internal BsonDocument GetCollation()
  {
    return this.collation;
  }

  internal void SetCollation(BsonDocument value)
  {
    this.collation = value;
  }

  internal LocaleOption GetSortOrder()
  {
    return this.sortOrder;
  }

  internal void SetSortOrder(LocaleOption value)
  {
    this.sortOrder = value;
  }

  internal ChangeType GetCollectionType()
  {
    return this.collectionType;
  }

  internal void SetCollectionType(ChangeType value)
  {
    this.collectionType = value;
  }

  internal ValidationLevel GetValidationLevel()
  {
    return this.validationLevel;
  }

  internal void SetValidationLevel(ValidationLevel value)
  {
    this.validationLevel = value;
  }

  internal CollationOptions GetEncryptionSettings()
  {
    return this.encryptionSettings;
  }

  internal void SetEncryptionSettings(CollationOptions value)
  {
    this.encryptionSettings = value;
  }
}
