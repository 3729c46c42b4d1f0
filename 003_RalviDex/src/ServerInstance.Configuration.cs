using System;
using System.Linq;
using System.Text;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// ServerInstance under the other naming's server contract (IConfigurationNode): the same settings
/// read back, databases handed out as IDatabase, progress reported through CompletedEventHandler.
/// </summary>
internal partial class ServerInstance : IConfigurationNode
{
	private string srvAddress = string.Empty;

	private CompletedEventHandler changedHandler;

	public ClusterType GetClusterType() { return clusterType; }
	public string GetUserName() { return userName; }
	public string GetPassword() { return password; }
	public int GetConnectTimeout() { return connectTimeout; }
	public int GetMaxIdleTime() { return maxIdleTime; }
	public string GetReplicaSetName() { return replicaSetName; }
	public ReplicaSetPreference GetReadPreference() { return readPreference; }
	public string GetSrvAddress() { return srvAddress; }
	public void SetSrvAddress(string address) { srvAddress = address ?? string.Empty; }
	public bool GetUseSsl() { return useSsl; }
	public string GetSslPemKeyFile() { return sslPemKeyFile; }
	public string GetSslPemKeyPassword() { return sslPemKeyPassword; }
	public string GetSslCaFile() { return sslCaFile; }
	public bool GetAllowInvalidCertificates() { return allowInvalidCertificates; }
	public string GetLabel() { return label; }
	public AuthMechanism2 GetAuthMechanism() { return authMechanism; }
	public string GetVersionLabel() { return GetVersionTag(); }

	/// <summary>Adds one server; ServerSettings2 carries the host, port and its SSH tunnel.</summary>
	public void ApplySettings(ServerSettings2 settings)
	{
		ServerEndpoint endpoint = new ServerEndpoint(settings.Host, settings.Port);
		endpoint.SetUseSsh(settings.UseTls);
		endpoint.SetSshHost(settings.Username);
		endpoint.SetSshPort(settings.Timeout);
		endpoint.SetSshUser(settings.AuthSource);
		endpoint.SetSshPassword(settings.ReplicaSet);
		endpoint.SetUseSshKey(settings.AllowInvalidCertificates);
		endpoint.SetSshKeyFile(settings.Password);
		endpoint.SetSshPassphrase(settings.Label);
		AddServer(endpoint);
	}

	/// <summary>The connection as a URI, without the password.</summary>
	public string GetConnectionString()
	{
		StringBuilder builder = new StringBuilder(srvAddress != string.Empty ? "mongodb+srv://" : "mongodb://");
		if (userName != string.Empty)
		{
			builder.Append(Uri.EscapeDataString(userName)).Append('@');
		}
		if (srvAddress != string.Empty)
		{
			builder.Append(srvAddress);
		}
		else
		{
			string[] hosts = GetHosts();
			int[] ports = GetPorts();
			builder.Append(string.Join(",", hosts.Select((h, i) => h + ":" + ports[i])));
		}
		builder.Append('/');
		if (replicaSetName != string.Empty)
		{
			builder.Append("?replicaSet=").Append(Uri.EscapeDataString(replicaSetName));
		}
		return builder.ToString();
	}

	IDatabase IConfigurationNode.GetDatabase(string name)
	{
		return new MongoDatabaseWrapper(GetServer().GetDatabase(name));
	}

	IDatabase IConfigurationNode.GetAdminDatabase()
	{
		return ((IConfigurationNode)this).GetDatabase("admin");
	}

	IDatabase IConfigurationNode.CreateDatabase(string name)
	{
		CreateDatabase(name);
		return ((IConfigurationNode)this).GetDatabase(name);
	}

	public BsonDocument RunCommand(string command, string value, BsonDocument options)
	{
		int number;
		CommandDocument document = int.TryParse(value, out number) ? new CommandDocument(command, number) : new CommandDocument(command, value);
		if (options != null)
		{
			document.Merge(options);
		}
		return GetServer().GetDatabase("admin").RunCommand(document).Response;
	}

	public BsonDocument RunCommand(BsonDocument command)
	{
		return GetServer().GetDatabase("admin").RunCommand(new CommandDocument(command)).Response;
	}

	/// <summary>Connection progress goes to these handlers as well as to the progress handlers.</summary>
	public void AddChangedHandler(CompletedEventHandler handler)
	{
		if (changedHandler == null)
		{
			AddProgressHandler(OnChanged);
		}
		changedHandler += handler;
	}

	public void RemoveChangedHandler(CompletedEventHandler handler)
	{
		changedHandler -= handler;
		if (changedHandler == null)
		{
			RemoveProgressHandler(OnChanged);
		}
	}

	private void OnChanged(string message, bool isFinal)
	{
		changedHandler?.Invoke(message, isFinal);
	}
}
