using System;
using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// The program's connection to one server (ServerInstance): connects with the applied settings,
/// reports connect progress, and opens the server's databases and server-level commands.
/// </summary>
internal interface IServerSession
{
	void SetClusterType(ClusterType clusterType);

	/// <summary>Adds one server (a replica set takes several); SSH settings open a tunnel on Connect.</summary>
	void AddServer(ServerEndpoint endpoint);

	void SetReplicaSetName(string name);

	void SetReadPreference(ReplicaSetPreference preference);

	void SetAuthMechanism(AuthMechanism2 mechanism);

	void SetUserName(string userName);

	void SetPassword(string password);

	void SetUseSsl(bool useSsl);

	void SetSslPemKeyFile(string path);

	void SetSslPemKeyPassword(string password);

	void SetSslCaFile(string path);

	void SetAllowInvalidCertificates(bool allow);

	void SetLabel(string label);

	/// <summary>Seconds.</summary>
	void SetConnectTimeout(int seconds);

	/// <summary>Seconds.</summary>
	void SetMaxIdleTime(int seconds);

	string GetAuthenticationDatabase();

	void SetAuthenticationDatabase(string name);

	void AddProgressHandler(ConnectProgressHandler handler);

	void RemoveProgressHandler(ConnectProgressHandler handler);

	void Connect();

	void Disconnect();

	bool IsConnected();

	/// <summary>Null until connected.</summary>
	Version GetServerVersion();

	/// <summary>The version text after the numbers (e.g. "-rc1"), empty when there is none.</summary>
	string GetVersionTag();

	string[] GetHosts();

	int[] GetPorts();

	IList<string> GetDatabaseNames();

	bool DatabaseExists(string name);

	IDatabaseEngine GetDatabase(string name);

	IDatabaseEngine GetAdminDatabase();

	void CreateDatabase(string name);

	void DropDatabase(string name);

	/// <summary>Runs {command: value} on the admin database.</summary>
	BsonDocument RunCommand(string command, string value);
}
