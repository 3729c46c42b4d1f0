/*
 * Builds MongoDB driver client settings from stored connection options, connects with them, and
 * then hands out database handles and admin commands over that connection. Callers fill the
 * options through the Get/Set pairs and SetLayout, then call Show. Show builds a
 * MongoClientSettings either from a resolved mongodb+srv URL or from the Servers list, opening an
 * SshConnection for entries that ask for one. It then applies TLS, credentials, timeouts and
 * logging, tests the connection and reads the server version through buildInfo. Hide closes the
 * tunnels and clears the client and version, and most database methods need the connected flag
 * that a successful Show sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Core.Clusters;
using MongoDB.Driver.Core.Configuration;
using Microsoft.Extensions.Logging;

/// <summary>
/// Only logHandler is updated with atomic operations; every other field is read and written without
/// synchronisation.
/// </summary>
internal sealed class MongoConnector : IPageDetails
{
	#region Constructor

	/// <summary>
	/// Defaults are standalone mode, auth source "admin", SCRAM-SHA-1, a 30-second connect timeout
	/// and a 600-second idle time. isRetryWritesValue stays null, so Show leaves the driver's
	/// RetryWrites setting alone.
	/// </summary>
	public MongoConnector()
	{
		Servers = new List<ConnectionInfo>();
		sshTunnels = new List<SshConnection>();
		MongoClientSettingsObj = null;

		serverTypeValue = ServerMode.StandaloneHost;
		replicaSetNameValue = string.Empty;
		readPreferenceValue = ReadPreference2.DEFAULT;
		connUsernameValue = string.Empty;
		connPasswordValue = string.Empty;
		sourceValue = "admin";
		authMechanismValue = AuthMechanism.SCRAM_SHA_1;
		hostValue = string.Empty;
		isUseSSLValue = false;
		clientPemKeyFilePathValue = string.Empty;
		sslCertPasswordValue = string.Empty;
		caFilePathValue = string.Empty;
		isInsecureSslValue = false;
		x509UsernameValue = string.Empty;
		serverConnectionTimeoutValue = 30;
		connectionPoolMaxIdleTimeValue = 600;

		MongoServerVersion = null;
	}

	#endregion Constructor

	/// <summary>
	/// Shared by all instances and keyed by host, user name, password and mechanism, so connections
	/// with the same inputs reuse one resolved SRV URL. Entries are only ever added here.
	/// </summary>
	private static readonly Dictionary<string, MongoUrl> MongoServerManagerUrlCache = new Dictionary<string, MongoUrl>();

	/// <summary>
	/// Guards both the lookup and the insert on the shared cache, because Dictionary does not
	/// support concurrent writers; the DNS resolution also runs while this lock is held.
	/// </summary>
	private static readonly object MongoServerManagerMongoDBConnectCacheLock = new object();

	#region Event Handler

	/// <summary>
	/// Appends with no duplicate check; Show reads the list in non-SRV modes, and
	/// IsAtlasHostedServer reads it too.
	/// </summary>
	public void SetLayout(ConnectionInfo serverAddress)
	{
		Servers.Add(serverAddress);
	}

	public void ApplySrvSettings()
	{
		// Outside MongoSrv mode this method does nothing and leaves MongoClientSettingsObj
		// untouched.
		if (GetMode() != ServerMode.MongoSrv)
		{
			return;
		}

		// Builds a URI-escaped user:password@ prefix, so user "a@b" with password "p w" gives
		// "a%40b:p%20w@". With an empty user name no prefix is added and the password is ignored.
		var loginSource = string.Empty;
		if (GetName().Length > 0)
		{
			loginSource = Uri.EscapeDataString(GetName()) + ":";
			if (GetLabel().Length > 0)
			{
				loginSource += Uri.EscapeDataString(GetLabel());
			}
			loginSource += "@";
		}

		MongoUrl cachedUrl;
		lock (MongoServerManagerMongoDBConnectCacheLock)
		{
			var cacheKey = $"{GetText()}:{GetName()}:{GetLabel()}:{GetBorder()}";
			if (MongoServerManagerUrlCache.TryGetValue(cacheKey, out cachedUrl) == false)
			{
				// Resolve(true) performs the DNS lookup so the cached URL holds concrete hosts; if
				// it throws, nothing is cached and the exception leaves the lock.
				cachedUrl = MongoUrl.Create("mongodb+srv://" + loginSource + GetText()).Resolve(true);
				MongoServerManagerUrlCache.Add(cacheKey, cachedUrl);
			}
		}

		// Settings are rebuilt from the URL on every call, replacing any earlier object.
		MongoClientSettingsObj = MongoClientSettings.FromUrl(cachedUrl);

		// Values parsed from the URL overwrite the stored auth source and mechanism so
		// ConfigureAuthentication later sees them. A mechanism not listed in the switch leaves the
		// current setting.
		var credential = cachedUrl.GetCredential();
		if (credential != null)
		{
			if (string.IsNullOrEmpty(credential.Source) == false)
			{
				SetPlaceholder(credential.Source);
			}

			if (string.IsNullOrEmpty(credential.Mechanism) == false)
			{
				switch (credential.Mechanism.ToUpperInvariant())
				{
					case "SCRAM-SHA-1":
						SetBorder(AuthMechanism.SCRAM_SHA_1);
						break;
					case "SCRAM-SHA-256":
						SetBorder(AuthMechanism.SCRAM_SHA_256);
						break;
					case "GSSAPI":
						SetBorder(AuthMechanism.GSSAPI);
						break;
					case "MONGODB-CR":
						SetBorder(AuthMechanism.MONGODB_CR);
						break;
					case "MONGODB-AWS":
						SetBorder(AuthMechanism.MONGODB_AWS);
						break;
					case "PLAIN":
						SetBorder(AuthMechanism.PLAIN);
						break;
					case "MONGODB-X509":
						SetBorder(AuthMechanism.X509);
						break;
				}
			}

			// The replica set name is copied only inside the credential branch, so a URL without
			// credentials leaves the stored name unchanged.
			if (string.IsNullOrEmpty(cachedUrl.ReplicaSetName) == false)
			{
				SetReplicaSetName(cachedUrl.ReplicaSetName);
			}
		}
	}

	public void Show()
	{
		// Calling Show while already connected throws SecondaryNotice, so Hide must come first.
		if (IsRequired())
		{
			throw new SecondaryNotice();
		}

		if (GetMode() == ServerMode.MongoSrv)
		{
			LogDebugMessage("Start parsing the MongoDB SRV address.");
			ApplySrvSettings();
		}
		else
		{
			// Non-SRV modes need at least one SetLayout call beforehand.
			if (Servers.Count == 0)
			{
				throw new PrimaryNotice();
			}

			MongoClientSettingsObj = new MongoClientSettings();

			var validServers = new List<MongoServerAddress>();

			foreach (var server in Servers)
			{
				var invalidServer = false;
				string validHost;
				int validPort;

				// When GetUseTls is false, the entry's host and port are used directly. Otherwise
				// an SshConnection is configured from the entry's values and locked, and the
				// driver is pointed at localhost on the port that GetTimeout returns.
				if (server.GetUseTls() == false)
				{
					validHost = server.GetHost();
					validPort = server.GetPort();
				}
				else
				{
					var sshTunnel = new SshConnection(server.GetUsername());
					sshTunnel.SetSessionId(server.GetHost());
					sshTunnel.SetTimeout((uint)server.GetPort());
					sshTunnel.SetPort((uint)server.GetSshPort());
					sshTunnel.SetUserName(server.GetPassword());
					sshTunnel.SetPassword(server.GetAuthSource());
					sshTunnel.SetEnabled(server.GetUseSsh());
					sshTunnel.SetFileName(server.GetReplicaSet());
					sshTunnel.SetFolder(server.GetDatabase());
					sshTunnel.SetTimeoutSeconds(GetWidth());

					// Only tunnels whose Lock succeeded are added to sshTunnels, so
					// CloseSshTunnels later resets just those.
					try
					{
						LogDebugMessage($"Connecting {server.GetUsername()} [{server.GetHost()}]");
						sshTunnel.Lock();
						sshTunnels.Add(sshTunnel);
					}
					catch (Exception ex)
					{
						invalidServer = true;
						// With more than one server and a registered handler, a failed tunnel is
						// logged and that entry is skipped. With one server or no handler, the
						// exception propagates out of Show.
						if ((Servers.Count > 1) && (logHandler != null))
						{
							LogDebugMessage(ex.Message, true);
						}
						else
						{
							throw;
						}
					}

					// These assignments run even after a failed Lock, but invalidServer keeps such
					// an address out of validServers.
					validHost = "localhost";
					validPort = (int)sshTunnel.GetTimeout();
				}

				if (invalidServer == false)
				{
					validServers.Add(new MongoServerAddress(validHost, validPort));
				}
			}

			// If every entry was skipped there is no usable address, and this is reported as
			// DefaultTextSource.
			if (validServers.Count == 0)
			{
				throw new DefaultTextSource();
			}

			MongoClientSettingsObj.Servers = validServers;
		}

		// The BsonDefaults assignment is static and affects every serializer in the process, not
		// only this client.
		MongoClientSettingsObj.GuidRepresentation = GuidRepresentation.Unspecified;
		BsonDefaults.GuidRepresentation = GuidRepresentation.Unspecified;
		if (GetIsEnabled())
		{
			ConfigureSslSettings(MongoClientSettingsObj);
		}

		// Runs after the SRV branch, so a credential that FromUrl copied from the URL stays unless
		// a mechanism case replaces it; only the SCRAM cases check for an existing credential.
		ConfigureAuthentication(MongoClientSettingsObj);

		string connStrDescription;
		switch (GetMode())
		{
			case ServerMode.StandaloneHost:
				connStrDescription = "mongodb://" + MongoClientSettingsObj.Server.Host + " (standalone)";
				break;
			case ServerMode.ReplicaSet:
				connStrDescription = "mongodb://";
				if (GetReplicaSetName() != string.Empty)
				{
					MongoClientSettingsObj.ReplicaSetName = GetReplicaSetName();
					connStrDescription = "mongodb://" + GetReplicaSetName() + "@" + connStrDescription;
				}
				// Replica-set mode always sets a read preference, with DEFAULT mapped to
				// PrimaryPreferred.
				MongoClientSettingsObj.ReadPreference = GetReadPreference();
				break;
			case ServerMode.ShardRouter:
				connStrDescription = "mongodb://" + MongoClientSettingsObj.Server.Host + " (shard router)";
				break;
			case ServerMode.MongoSrv:
				// SRV mode overrides the URL's read preference only when something other than
				// DEFAULT was chosen.
				if (GetAlignment() != ReadPreference2.DEFAULT)
				{
					MongoClientSettingsObj.ReadPreference = GetReadPreference();
				}
				connStrDescription = "mongodb://" + GetText() + "/";
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}

		// A timeout of zero or less keeps the driver's connect timeout, while the idle time from
		// GetHeight is applied unconditionally.
		if (GetWidth() > 0)
		{
			MongoClientSettingsObj.ConnectTimeout = TimeSpan.FromSeconds(GetWidth());
		}
		MongoClientSettingsObj.MaxConnectionIdleTime = TimeSpan.FromSeconds(GetHeight());

		if (GetIsSelected() != null)
		{
			MongoClientSettingsObj.RetryWrites = (bool)GetIsSelected();
		}

		// Each Show creates a new factory and provider. LoggerFactory.Create runs the builder
		// callback before returning, so managedLogging is set before the client exists.
		loggerFactory = LoggerFactory.Create(builder =>
		{
			managedLogging = new ConnectLoggerProvider();
			builder.AddProvider(managedLogging);
			builder.SetMinimumLevel(LogLevel.Debug);
		});
		MongoClientSettingsObj.LoggingSettings = new LoggingSettings(loggerFactory);

		LogDebugMessage("Connecting to MongoDB with settings [" + connStrDescription + "]");
		try
		{
			mongoClient = new MongoClient(MongoClientSettingsObj);
			// The callback records whether the cluster type is Sharded; IsReadOnly later reports
			// that value.
			mongoClient.TestConnection(session =>
			{
				if (session?.Client?.Cluster?.Description != null)
				{
					IsClusterShardingRequired(session.Client.Cluster.Description.Type == MongoDB.Driver.Core.Clusters.ClusterType.Sharded);
				}
			});
			// The flag is set only after the test passes, and EstabilishConnection needs it
			// because GetDocument goes through EnsureConnected.
			IsMongoConnected(true);
		}
		catch (Exception ex)
		{
			// On failure, logging is re-enabled, the tunnels are closed and the client is dropped
			// before the exception is mapped. A timeout or a driver-version message may become a
			// more specific exception; otherwise the original is rethrown.
			Focus();
			CloseSshTunnels();
			mongoClient = null;
			if (ex is TimeoutException)
			{
				ParseMongoTimeOutError((TimeoutException)ex);
			}

			if (ex is MongoIncompatibleDriverException)
			{
				if (ex.Message.Contains("driver requires at least"))
				{
					throw new CacheException("The server version is no longer supported.", ex);
				}

				if (ex.Message.Contains("driver only supports up to"))
				{
					throw new CacheException("The server version is not yet supported.", ex);
				}
			}

			throw;
		}

		// Runs after the connected flag is set; if buildInfo throws, the instance stays marked
		// connected and MongoServerVersion stays null.
		EstabilishConnection();
	}

	/// <summary>
	/// Works whether or not Show succeeded. It clears the client and version, so GetLayout falls
	/// back to Version4Plain; MongoClientSettingsObj is kept.
	/// </summary>
	public void Hide()
	{
		Focus();
		IsMongoConnected(false);
		mongoClient = null;
		CloseSshTunnels();
		MongoServerVersion = null;
	}

	/// <summary>
	/// Disables capture on the current provider and does nothing before the first Show; Focus
	/// reverses it.
	/// </summary>
	public void ClearLogCapture()
	{
		managedLogging?.DisableAll();
	}

	public void Focus()
	{
		managedLogging?.EnableAll();
	}

	#endregion Event Handler

	#region Public Method

	/// <summary>
	/// Readable whenever Show has built settings, even after a failed test or Hide, because
	/// MongoClientSettingsObj is not cleared. Tunnelled entries appear as localhost.
	/// </summary>
	public string[] GetTags()
	{
		if (MongoClientSettingsObj == null)
		{
			throw new ConfigurationException();
		}

		return MongoClientSettingsObj.Servers.Select(info => info.Host).ToArray();
	}

	/// <summary>
	/// Follows the same server order as GetTags, so index i in each array describes the same
	/// server.
	/// </summary>
	public int[] GetSizes()
	{
		if (MongoClientSettingsObj == null)
		{
			throw new ConfigurationException();
		}

		return MongoClientSettingsObj.Servers.Select(info => info.Port).ToArray();
	}

	/// <summary>
	/// Returns the driver log text captured by the provider, or an empty string before the first
	/// Show.
	/// </summary>
	public string GetValue()
	{
		if (managedLogging != null)
		{
			return managedLogging.GetLogText();
		}

		return string.Empty;
	}

	/// <summary>
	/// Runs listDatabases against admin, adding nameOnly only when GetLayout reports at least 3.6.
	/// Array entries without a string name are skipped.
	/// </summary>
	public IList<string> GetOptions()
	{
		EnsureConnected();

		BsonValue value;
		var dict = new BsonDocument("listDatabases", 1);
		if (GetLayout().IsAtLeast3_6())
		{
			dict.Add("nameOnly", true);
		}

		if (GetDocument(dict).TryGetValue("databases", out value) == false)
		{
			throw new CacheException("The server did not return databases key");
		}

		if (value.IsBsonArray == false)
		{
			throw new CacheException("The server did not return database values");
		}

		var list = new List<string>();
		foreach (var current in value.AsBsonArray)
		{
			if (current.IsBsonDocument && (current.AsBsonDocument.TryGetValue("name", out var value2) && value2.IsString))
			{
				list.Add(value2.AsString);
			}
		}

		return list;
	}

	public IMongoStore2 GetStore(string databaseName)
	{
		EnsureConnected();
		return new MongoStore(mongoClient.GetDatabase(databaseName), databaseName, this);
	}

	/// <summary>
	/// Each call issues a full listDatabases round trip.
	/// </summary>
	public bool HasOption(string databaseName)
	{
		return GetOptions().Any(current => current == databaseName);
	}

	public IMongoStore2 GetFirstItem()
	{
		EnsureConnected();
		return new MongoStore(mongoClient.GetDatabase("admin"), "admin", this);
	}

	public IMongoStore2 GetSecondItem()
	{
		EnsureConnected();
		return new MongoStore(mongoClient.GetDatabase("local"), "local", this);
	}

	public IMongoStore2 GetItem(string dbName)
	{
		// Listing failures are swallowed, so an empty list is used and creation goes ahead; a name
		// that is already listed throws QuotedToken.
		IList<string> list = new List<string>();
		try
		{
			list = GetOptions();
		}
		catch (Exception)
		{
		}

		if (list.Contains(dbName))
		{
			throw new QuotedToken(dbName);
		}

		var database = GetStore(dbName);
		// The handle is returned only after this RunCommandString call succeeds.
		database.RunCommandString("createUser", "SYS_TEMP_USER");
		return database;
	}

	public void RemoveItem(string dbName)
	{
		// Unlike the other database methods, this does not check the connected flag.
		mongoClient.DropDatabase(dbName);
	}

	/// <summary>
	/// Both overloads run against the admin database; here the two strings are passed straight
	/// through as RunCommandString's arguments.
	/// </summary>
	public BsonDocument GetDocument(string databaseName, string method)
	{
		return GetStore("admin").RunCommandString(databaseName, method);
	}

	public BsonDocument GetDocument(BsonDocument cmd)
	{
		return GetStore("admin").RunDocument(cmd);
	}

	#endregion Public Method

	#region Private Method

	/// <summary>
	/// Throws ConfigurationException unless a successful Show has set the connected flag.
	/// </summary>
	private void EnsureConnected()
	{
		if (IsRequired() == false)
		{
			throw new ConfigurationException();
		}
	}

	private void CloseSshTunnels()
	{
		// Walks backwards so that RemoveAt does not shift entries not yet visited; a failing Reset
		// is ignored and the tunnel is still removed.
		for (var i = sshTunnels.Count - 1; i >= 0; i--)
		{
			try
			{
				sshTunnels[i].Reset();
			}
			catch (Exception)
			{
			}

			sshTunnels.RemoveAt(i);
		}
	}

	/// <summary>
	/// Does nothing when no handler is registered.
	/// </summary>
	private void LogDebugMessage(string message, bool isErrorMessage = false)
	{
		logHandler?.Invoke(message, isErrorMessage);
	}

	/// <summary>
	/// Maps the stored preference onto the driver's modes, with DEFAULT becoming PrimaryPreferred.
	/// </summary>
	private ReadPreference GetReadPreference()
	{
		ReadPreferenceMode readMode;

		switch (GetAlignment())
		{
			case ReadPreference2.DEFAULT:
				readMode = ReadPreferenceMode.PrimaryPreferred;
				break;
			case ReadPreference2.PRIMARY:
				readMode = ReadPreferenceMode.Primary;
				break;
			case ReadPreference2.PRIMARY_PREFERRED:
				readMode = ReadPreferenceMode.PrimaryPreferred;
				break;
			case ReadPreference2.SECONDARY:
				readMode = ReadPreferenceMode.Secondary;
				break;
			case ReadPreference2.SECONDARY_PREFERRED:
				readMode = ReadPreferenceMode.SecondaryPreferred;
				break;
			case ReadPreference2.NEAREST:
				readMode = ReadPreferenceMode.Nearest;
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}

		return new ReadPreference(readMode);
	}

	private void ConfigureSslSettings(MongoClientSettings settings)
	{
		settings.UseTls = true;
		// Starts from any SslSettings already present, such as those from an SRV URL, and enables
		// TLS 1.0 through 1.3.
		var sslSettings = settings.SslSettings ?? new SslSettings();

		sslSettings.EnabledSslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12 | SslProtocols.Tls13;
		if (string.IsNullOrEmpty(GetHint()) == false)
		{
			// One loader instance supplies both the initial certificate list and the selection
			// callback.
			var clientCertificateLoader = new PemCertificateLoader(GetHint(), GetNote());
			sslSettings.ClientCertificates = new[] { clientCertificateLoader.GetCertificate() };
			sslSettings.ClientCertificateSelectionCallback += (_, _, _, _, _) => clientCertificateLoader.GetCertificate();
		}

		// When GetIsVisible is true, every server certificate is accepted and the CA file is not
		// read. Otherwise a CA path switches validation to ServerInstance.IsTrusted, using that
		// certificate, which is loaded once per Show.
		if (GetIsVisible())
		{
			sslSettings.ServerCertificateValidationCallback = (_, _, _, _) => true;
		}
		else if (string.IsNullOrEmpty(GetCaption()) == false)
		{
			var caCertificate = new X509Certificate2(GetCaption());
			sslSettings.ServerCertificateValidationCallback = (_, certificate, _, errors) => ServerInstance.IsTrusted(caCertificate, certificate, errors);
		}

		settings.SslSettings = sslSettings;
	}

	private void ConfigureAuthentication(MongoClientSettings settings)
	{
		switch (GetBorder())
		{
			// None and MONGODB_CR both build a MONGODB-CR credential, but only when a user name is
			// set.
			case AuthMechanism.None:
			case AuthMechanism.MONGODB_CR:
				if (GetName() != string.Empty)
				{
					settings.Credential = MongoCredential.CreateMongoCRCredential(GetPlaceholder(), GetName(), GetLabel());
				}

				break;
			case AuthMechanism.SCRAM_SHA_1:
			case AuthMechanism.SCRAM_SHA_256:
				// The SCRAM cases keep any credential already taken from the SRV URL.
				if ((GetName() != string.Empty) && (settings.Credential == null))
				{
					settings.Credential = GetBorder() == AuthMechanism.SCRAM_SHA_1
						? new MongoCredential("SCRAM-SHA-1", new MongoInternalIdentity(GetPlaceholder(), GetName()), new PasswordEvidence(GetLabel()))
						: new MongoCredential("SCRAM-SHA-256", new MongoInternalIdentity(GetPlaceholder(), GetName()), new PasswordEvidence(GetLabel()));
				}

				break;
			case AuthMechanism.MONGODB_AWS:
				// AWS always sets a credential: an explicit name and secret when a user name is
				// given, otherwise the driver's ambient AWS identity with external evidence.
				settings.Credential = GetName() != string.Empty ? new MongoCredential("MONGODB-AWS", new MongoExternalIdentity(GetName()), new PasswordEvidence(GetLabel())) : new MongoCredential("MONGODB-AWS", new MongoExternalAwsIdentity(), new ExternalEvidence());
				break;
			case AuthMechanism.PLAIN:
				if (GetName() != string.Empty)
				{
					settings.Credential = MongoCredential.CreatePlainCredential(GetPlaceholder(), GetName(), GetLabel());
				}

				break;
			case AuthMechanism.GSSAPI:
				if (GetName() != string.Empty)
				{
					// For GSSAPI the password is optional; an empty value uses the single-argument
					// overload.
					settings.Credential = (GetLabel() != string.Empty
						? MongoCredential.CreateGssapiCredential(GetName(), GetLabel())
						: MongoCredential.CreateGssapiCredential(GetName()));
				}

				break;
			case AuthMechanism.X509:
				if (GetTooltip() != string.Empty)
				{
					// X509 takes its user name from GetTooltip rather than GetName.
					settings.Credential = MongoCredential.CreateMongoX509Credential(GetTooltip());
				}

				break;
			default:
				// Any mechanism value without a case throws, which aborts Show before a client is
				// created.
				throw new ArgumentOutOfRangeException();
		}
	}

	private static void ParseMongoTimeOutError(TimeoutException ex)
	{
		// Acts only when the message contains the fixed timeout text and then the MONGODB-CR
		// fragment; otherwise it returns and the caller rethrows the original.
		var pos = -1;
		var errMsg = ex.Message;
		var seprator = "Timed out after 30 seconds while waiting to connect.";
		pos = errMsg.IndexOf(seprator, StringComparison.InvariantCulture);

		if (pos == -1)
		{
			return;
		}

		errMsg = errMsg.Remove(0, pos + 20);
		var mechanismErrorPos = errMsg.IndexOf("mechanism == MONGODB-CR", StringComparison.InvariantCulture);
		if (mechanismErrorPos == -1)
		{
			return;
		}

		// Keeps the text up to the mechanism fragment. Text containing "Connection refused"
		// becomes ServerUnavailableException carrying the full message; anything else becomes
		// CacheException carrying the trimmed text.
		errMsg = errMsg.Substring(0, mechanismErrorPos + 1).Replace("users: [", "Available databases:");
		if (errMsg.IndexOf("Connection refused", StringComparison.InvariantCultureIgnoreCase) != -1)
		{
			throw new ServerUnavailableException(ex.Message);
		}

		throw new CacheException(errMsg);
	}

	private void EstabilishConnection()
	{
		var command1 = new BsonDocument("buildInfo", 1);
		BsonValue bsonValue1;
		// A missing version key or a non-string version value throws CacheException.
		if (GetDocument(command1).TryGetValue("version", out bsonValue1) == false)
		{
			throw new CacheException("Unknown Bson data type");
		}

		if (!(bsonValue1 is BsonString bsonString))
		{
			throw new CacheException("Unknown Bson Data Type");
		}

		// Whether the host looks hosted is passed along with the version string to
		// ProductVersion.Parse.
		MongoServerVersion = ProductVersion.Parse(bsonString.AsString, IsAtlasHostedServer());
	}

	private bool IsAtlasHostedServer()
	{
		switch (GetMode())
		{
			case ServerMode.StandaloneHost:
			case ServerMode.ReplicaSet:
			case ServerMode.ShardRouter:
				// A host counts if, with trailing whitespace removed, it ends with ".mongodb.net";
				// one matching entry is enough, and the comparison is case-sensitive.
				return Servers.Any(server => server.GetHost().TrimEnd().EndsWith(".mongodb.net"));
			case ServerMode.MongoSrv:
				return GetText().TrimEnd().EndsWith(".mongodb.net");
			default:
				throw new InvalidOperationException($"Unsupported server type: {GetMode()}");
		}
	}

	private void IsClusterShardingRequired(bool value)
	{
		isShardedClusterValue = value;
	}

	private void IsMongoConnected(bool value)
	{
		isConnectedValue = value;
	}

	#endregion Private Method

	#region Private Fields

	private bool isShardedClusterValue;

	private ServerMode serverTypeValue;

	private string connUsernameValue;

	private string connPasswordValue;

	private int serverConnectionTimeoutValue = 30;

	private int connectionPoolMaxIdleTimeValue = 600;

	private string replicaSetNameValue;

	private ReadPreference2 readPreferenceValue;

	private bool? isRetryWritesValue;

	private string hostValue;

	private bool isUseSSLValue;

	private string clientPemKeyFilePathValue;

	private string sslCertPasswordValue;

	private string caFilePathValue;

	private bool isInsecureSslValue;

	private string x509UsernameValue;

	private string sourceValue;

	private AuthMechanism authMechanismValue;

	private bool isConnectedValue;

	private ToggleStateHandler logHandler;

	private MongoClientSettings MongoClientSettingsObj;

	private MongoClient mongoClient;

	private ConnectLoggerProvider managedLogging;

	private ILoggerFactory loggerFactory;

	private readonly List<ConnectionInfo> Servers;

	private readonly List<SshConnection> sshTunnels;

	private ProductVersion MongoServerVersion;

	#endregion Private Fields

	#region Public Property

	public bool IsReadOnly()
	{
		return isShardedClusterValue;
	}

	public ServerMode GetMode()
	{
		return serverTypeValue;
	}

	public void SetMode(ServerMode value)
	{
		serverTypeValue = value;
	}

	public string GetName()
	{
		return connUsernameValue;
	}

	public void SetName(string value)
	{
		connUsernameValue = value;
	}

	public string GetLabel()
	{
		return connPasswordValue;
	}

	public void SetLabel(string value)
	{
		connPasswordValue = value;
	}

	public int GetWidth()
	{
		return serverConnectionTimeoutValue;
	}

	public void SetWidth(int value)
	{
		serverConnectionTimeoutValue = value;
	}

	public int GetHeight()
	{
		return connectionPoolMaxIdleTimeValue;
	}

	public void SetHeight(int value)
	{
		connectionPoolMaxIdleTimeValue = value;
	}

	public string GetReplicaSetName()
	{
		return replicaSetNameValue;
	}

	public void SetReplicaSetName(string value)
	{
		replicaSetNameValue = value;
	}

	public ReadPreference2 GetAlignment()
	{
		return readPreferenceValue;
	}

	public void SetAlignment(ReadPreference2 value)
	{
		readPreferenceValue = value;
	}

	public bool? GetIsSelected()
	{
		return isRetryWritesValue;
	}

	public void SetIsSelected(bool? value)
	{
		isRetryWritesValue = value;
	}

	public string GetText()
	{
		return hostValue;
	}

	public void SetText(string value)
	{
		hostValue = value;
	}

	public bool GetIsEnabled()
	{
		return isUseSSLValue;
	}

	public void SetIsEnabled(bool value)
	{
		isUseSSLValue = value;
	}

	public string GetHint()
	{
		return clientPemKeyFilePathValue;
	}

	public void SetHint(string value)
	{
		clientPemKeyFilePathValue = value;
	}

	public string GetNote()
	{
		return sslCertPasswordValue;
	}

	public void SetNote(string value)
	{
		sslCertPasswordValue = value;
	}

	public string GetCaption()
	{
		return caFilePathValue;
	}

	public void SetCaption(string value)
	{
		caFilePathValue = value;
	}

	public bool GetIsVisible()
	{
		return isInsecureSslValue;
	}

	public void SetIsVisible(bool value)
	{
		isInsecureSslValue = value;
	}

	public string GetTooltip()
	{
		return x509UsernameValue;
	}

	public void SetTooltip(string value)
	{
		x509UsernameValue = value;
	}

	public string GetPlaceholder()
	{
		return sourceValue;
	}

	public void SetPlaceholder(string value)
	{
		sourceValue = value;
	}

	public AuthMechanism GetBorder()
	{
		return authMechanismValue;
	}

	public void SetBorder(AuthMechanism value)
	{
		authMechanismValue = value;
	}

	/// <summary>
	/// Returns the connected flag, which only IsMongoConnected changes.
	/// </summary>
	public bool IsRequired()
	{
		return isConnectedValue;
	}

	public ProductVersion GetLayout()
	{
		// Returns Version4Plain when not connected; otherwise returns the version stored by
		// EstabilishConnection.
		if (IsRequired() == false)
		{
			return ProductVersion.Version4Plain;
		}

		return MongoServerVersion;
	}

	public void AddHandler(ToggleStateHandler handler)
	{
		// Lock-free add: it retries Delegate.Combine until CompareExchange finds logHandler
		// unchanged, so concurrent adds are not lost.
		var current = logHandler;
		ToggleStateHandler previous;
		do
		{
			previous = current;
			var combined = (ToggleStateHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref logHandler, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveHandler(ToggleStateHandler handler)
	{
		// Mirrors AddHandler using Delegate.Remove; removing a handler that is not registered
		// leaves the list unchanged.
		var current = logHandler;
		ToggleStateHandler previous;
		do
		{
			previous = current;
			var reduced = (ToggleStateHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref logHandler, reduced, previous);
		}
		while (current != previous);
	}

	#endregion Public Property
}
