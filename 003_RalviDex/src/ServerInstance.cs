using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// The program's connection to one server, replica set or shard router over the legacy driver API:
/// collects the settings ConnectionStringApplier writes, opens SSH tunnels and connects on Connect.
/// </summary>
internal partial class ServerInstance : IServerSession
{
	private ConnectProgressHandler progressHandler;
	private readonly List<ServerEndpoint> endpoints = new List<ServerEndpoint>();
	private readonly List<SshTunnel> tunnels = new List<SshTunnel>();
	private readonly List<MongoServerAddress> addresses = new List<MongoServerAddress>();
	private ClusterType clusterType;
	private string replicaSetName = string.Empty;
	private ReplicaSetPreference readPreference = ReplicaSetPreference.PrimaryPreferred;
	private AuthMechanism2 authMechanism;
	private string userName = string.Empty;
	private string password = string.Empty;
	private string authDatabase = string.Empty;
	private bool useSsl;
	private string sslPemKeyFile = string.Empty;
	private string sslPemKeyPassword = string.Empty;
	private string sslCaFile = string.Empty;
	private bool allowInvalidCertificates;
	private string label = string.Empty;
	private int connectTimeout = 30;
	private int maxIdleTime = 600;
	private MongoServer server;
	private Version version;
	private string versionTag = string.Empty;

	public void SetClusterType(ClusterType value) { clusterType = value; }
	public void AddServer(ServerEndpoint endpoint) { endpoints.Add(endpoint); }
	public void SetReplicaSetName(string name) { replicaSetName = name ?? string.Empty; }
	public void SetReadPreference(ReplicaSetPreference preference) { readPreference = preference; }
	public void SetAuthMechanism(AuthMechanism2 mechanism) { authMechanism = mechanism; }
	public void SetUserName(string value) { userName = value ?? string.Empty; }
	public void SetPassword(string value) { password = value ?? string.Empty; }
	public void SetUseSsl(bool value) { useSsl = value; }
	public void SetSslPemKeyFile(string path) { sslPemKeyFile = path ?? string.Empty; }
	public void SetSslPemKeyPassword(string value) { sslPemKeyPassword = value ?? string.Empty; }
	public void SetSslCaFile(string path) { sslCaFile = path ?? string.Empty; }
	public void SetAllowInvalidCertificates(bool allow) { allowInvalidCertificates = allow; }
	public void SetLabel(string value) { label = value ?? string.Empty; }
	public void SetConnectTimeout(int seconds) { connectTimeout = seconds; }
	public void SetMaxIdleTime(int seconds) { maxIdleTime = seconds; }
	public string GetAuthenticationDatabase() { return authDatabase; }
	public void SetAuthenticationDatabase(string name) { authDatabase = name ?? string.Empty; }

	public void AddProgressHandler(ConnectProgressHandler handler)
	{
		ConnectProgressHandler current = progressHandler;
		ConnectProgressHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange(ref progressHandler, (ConnectProgressHandler)Delegate.Combine(previous, handler), previous);
		}
		while (current != previous);
	}

	public void RemoveProgressHandler(ConnectProgressHandler handler)
	{
		ConnectProgressHandler current = progressHandler;
		ConnectProgressHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange(ref progressHandler, (ConnectProgressHandler)Delegate.Remove(previous, handler), previous);
		}
		while (current != previous);
	}

	private void Report(string message, bool isFinal)
	{
		progressHandler?.Invoke(message, isFinal);
	}

	/// <summary>
	/// Opens the SSH tunnels, builds the client settings and asks the server for its build info;
	/// on failure the tunnels are closed again.
	/// </summary>
	public void Connect()
	{
		if (endpoints.Count == 0)
		{
			throw new InvalidOperationException("No server to connect to.");
		}
		Disconnect();
		try
		{
			foreach (ServerEndpoint endpoint in endpoints)
			{
				addresses.Add(OpenAddress(endpoint));
			}
			MongoClientSettings settings = BuildSettings();
			Report("Connecting to " + string.Join(", ", addresses.Select(a => a.ToString())) + "...", false);
			MongoServer connecting = new MongoClient(settings).GetServer();
			connecting.Connect();
			BsonDocument buildInfo = connecting.GetDatabase("admin").RunCommand(new CommandDocument("buildInfo", 1)).Response;
			ReadVersion(buildInfo.GetValue("version", string.Empty).ToString());
			server = connecting;
			Report("Connected.", true);
		}
		catch
		{
			Disconnect();
			throw;
		}
	}

	private MongoServerAddress OpenAddress(ServerEndpoint endpoint)
	{
		if (!endpoint.GetUseSsh())
		{
			return new MongoServerAddress(endpoint.GetHost(), endpoint.GetPort());
		}
		Report("Opening SSH tunnel to " + endpoint.GetSshHost() + "...", false);
		SshTunnel tunnel = new SshTunnel(endpoint.GetSshHost());
		tunnel.Version((uint)endpoint.GetSshPort());
		tunnel.Path(endpoint.GetSshUser());
		tunnel.Name(endpoint.GetSshPassword());
		tunnel.IsEnabled(endpoint.GetUseSshKey());
		tunnel.Prefix(endpoint.GetSshKeyFile());
		tunnel.Suffix(endpoint.GetSshPassphrase());
		tunnel.RemoteHost(endpoint.GetHost());
		tunnel.Capacity((uint)endpoint.GetPort());
		tunnel.ConnectTimeout(connectTimeout);
		tunnel.Open();
		tunnels.Add(tunnel);
		return new MongoServerAddress("localhost", (int)tunnel.Count());
	}

	private MongoClientSettings BuildSettings()
	{
		MongoClientSettings settings = new MongoClientSettings();
		settings.Servers = addresses.ToList();
		switch (clusterType)
		{
			case ClusterType.StandaloneHost:
				settings.DirectConnection = true;
				break;
			case ClusterType.ReplicaSet:
				if (replicaSetName != string.Empty)
				{
					settings.ReplicaSetName = replicaSetName;
				}
				settings.ReadPreference = new ReadPreference(ToReadPreferenceMode(readPreference));
				break;
		}
		if (connectTimeout > 0)
		{
			settings.ConnectTimeout = TimeSpan.FromSeconds(connectTimeout);
			settings.ServerSelectionTimeout = TimeSpan.FromSeconds(connectTimeout);
		}
		if (maxIdleTime > 0)
		{
			settings.MaxConnectionIdleTime = TimeSpan.FromSeconds(maxIdleTime);
		}
		if (useSsl)
		{
			settings.UseTls = true;
			settings.AllowInsecureTls = allowInvalidCertificates;
			SslSettings ssl = new SslSettings();
			if (sslPemKeyFile != string.Empty)
			{
				ssl.ClientCertificates = new[] { new X509Certificate2(sslPemKeyFile, sslPemKeyPassword) };
			}
			if (sslCaFile != string.Empty && !allowInvalidCertificates)
			{
				X509Certificate2 ca = new X509Certificate2(sslCaFile);
				ssl.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => IsTrusted(ca, certificate, errors);
			}
			settings.SslSettings = ssl;
		}
		settings.Credential = BuildCredential();
		return settings;
	}

	/// <summary>A certificate that fails only for its unknown root is trusted when the chain ends at the given CA.</summary>
	internal static bool IsTrusted(X509Certificate2 ca, X509Certificate certificate, SslPolicyErrors errors)
	{
		if (errors == SslPolicyErrors.None)
		{
			return true;
		}
		if (errors != SslPolicyErrors.RemoteCertificateChainErrors)
		{
			return false;
		}
		X509Chain chain = new X509Chain();
		chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
		chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
		chain.ChainPolicy.ExtraStore.Add(ca);
		return chain.Build(new X509Certificate2(certificate)) && chain.ChainElements[chain.ChainElements.Count - 1].Certificate.Thumbprint == ca.Thumbprint;
	}

	private MongoCredential BuildCredential()
	{
		string source = authDatabase == string.Empty ? "admin" : authDatabase;
		switch (authMechanism)
		{
			case AuthMechanism2.None:
				return null;
			case AuthMechanism2.MongoCr:
				return MongoCredential.CreateMongoCRCredential(source, userName, password);
			case AuthMechanism2.X509:
				return MongoCredential.CreateMongoX509Credential(userName == string.Empty ? null : userName);
			case AuthMechanism2.Plain:
				return MongoCredential.CreatePlainCredential(source, userName, password);
			case AuthMechanism2.ScramSha1:
				return new MongoCredential("SCRAM-SHA-1", new MongoInternalIdentity(source, userName), new PasswordEvidence(password));
			case AuthMechanism2.Gssapi:
				return password == string.Empty ? MongoCredential.CreateGssapiCredential(userName) : MongoCredential.CreateGssapiCredential(userName, password);
			default:
				throw new ArgumentOutOfRangeException("authMechanism");
		}
	}

	private static ReadPreferenceMode ToReadPreferenceMode(ReplicaSetPreference preference)
	{
		switch (preference)
		{
			case ReplicaSetPreference.PrimaryOnly:
				return ReadPreferenceMode.Primary;
			case ReplicaSetPreference.PrimaryPreferred:
				return ReadPreferenceMode.PrimaryPreferred;
			case ReplicaSetPreference.SecondaryOnly:
				return ReadPreferenceMode.Secondary;
			case ReplicaSetPreference.SecondaryPreferred:
				return ReadPreferenceMode.SecondaryPreferred;
			case ReplicaSetPreference.Nearest:
				return ReadPreferenceMode.Nearest;
			default:
				throw new ArgumentOutOfRangeException("preference");
		}
	}

	/// <summary>"3.6.2-rc1" gives 3.6.2.0 and the tag "-rc1"; text without numbers leaves the version null.</summary>
	private void ReadVersion(string text)
	{
		int end = 0;
		while (end < text.Length && (char.IsDigit(text[end]) || text[end] == '.'))
		{
			end++;
		}
		List<int> parts = text.Substring(0, end).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
		versionTag = text.Substring(end);
		if (parts.Count == 0)
		{
			version = null;
			return;
		}
		while (parts.Count < 4)
		{
			parts.Add(0);
		}
		version = new Version(parts[0], parts[1], parts[2], parts[3]);
	}

	public void Disconnect()
	{
		server = null;
		version = null;
		versionTag = string.Empty;
		addresses.Clear();
		foreach (SshTunnel tunnel in tunnels)
		{
			tunnel.Reset();
		}
		tunnels.Clear();
	}

	public bool IsConnected()
	{
		return server != null;
	}

	public Version GetServerVersion()
	{
		return version;
	}

	public string GetVersionTag()
	{
		return versionTag;
	}

	/// <summary>The addresses the client uses (the local end of a tunnel); before Connect, the configured ones.</summary>
	public string[] GetHosts()
	{
		return addresses.Count > 0 ? addresses.Select(a => a.Host).ToArray() : endpoints.Select(e => e.GetHost()).ToArray();
	}

	public int[] GetPorts()
	{
		return addresses.Count > 0 ? addresses.Select(a => a.Port).ToArray() : endpoints.Select(e => e.GetPort()).ToArray();
	}

	private MongoServer GetServer()
	{
		if (server == null)
		{
			throw new InvalidOperationException("Not connected.");
		}
		return server;
	}

	public IList<string> GetDatabaseNames()
	{
		BsonDocument reply = GetServer().GetDatabase("admin").RunCommand(new CommandDocument("listDatabases", 1)).Response;
		return reply["databases"].AsBsonArray.Select(d => d["name"].AsString).OrderBy(n => n).ToList();
	}

	public bool DatabaseExists(string name)
	{
		return GetDatabaseNames().Contains(name);
	}

	public IDatabaseEngine GetDatabase(string name)
	{
		return new MongoDatabaseAdapter(GetServer().GetDatabase(name));
	}

	public IDatabaseEngine GetAdminDatabase()
	{
		return GetDatabase("admin");
	}

	/// <summary>
	/// The server lists a database only once it holds data, so a collection is created and dropped
	/// again; on servers that keep empty databases listed this leaves the new database in place.
	/// </summary>
	public void CreateDatabase(string name)
	{
		MongoDatabase database = GetServer().GetDatabase(name);
		database.RunCommand(new CommandDocument("create", "__new_database"));
		if (!DatabaseExists(name))
		{
			return;
		}
		database.DropCollection("__new_database");
		if (!DatabaseExists(name))
		{
			database.RunCommand(new CommandDocument("create", "__new_database"));
		}
	}

	public void DropDatabase(string name)
	{
		GetServer().GetDatabase(name).RunCommand(new CommandDocument("dropDatabase", 1));
	}

	public BsonDocument RunCommand(string command, string value)
	{
		int number;
		CommandDocument document = int.TryParse(value, out number) ? new CommandDocument(command, number) : new CommandDocument(command, value);
		return GetServer().GetDatabase("admin").RunCommand(document).Response;
	}
}
