using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using MongoDB.Bson;

/// <summary>
/// Describes one server connection (host, port, credentials, tunnel and cluster kind) and runs
/// server-level operations through it.
/// </summary>
public interface IConfigurationNode
{
	[SpecialName]
	ClusterType GetClusterType();

	[SpecialName]
	void SetClusterType(ClusterType clusterType);

	[SpecialName]
	string GetName();

	[SpecialName]
	void SetName(string name);

	[SpecialName]
	string GetHost();

	[SpecialName]
	void SetHost(string host);

	[SpecialName]
	int GetPort();

	[SpecialName]
	void SetPort(int port);

	[SpecialName]
	int GetTimeout();

	[SpecialName]
	void SetTimeout(int timeout);

	[SpecialName]
	string GetFilterText();

	[SpecialName]
	void SetFilterText(string filterText);

	[SpecialName]
	FilterMode GetFilterMode();

	[SpecialName]
	void SetFilterMode(FilterMode filterMode);

	[SpecialName]
	string GetReplicaSetName();

	[SpecialName]
	void SetReplicaSetName(string replicaSetName);

	[SpecialName]
	bool GetUseSsl();

	[SpecialName]
	void SetUseSsl(bool useSsl);

	[SpecialName]
	string GetUserName();

	[SpecialName]
	void SetUserName(string userName);

	[SpecialName]
	string GetPassword();

	[SpecialName]
	void SetPassword(string password);

	[SpecialName]
	string GetAuthDatabase();

	[SpecialName]
	void SetAuthDatabase(string authDatabase);

	[SpecialName]
	bool GetUseTunnel();

	[SpecialName]
	void SetUseTunnel(bool useTunnel);

	[SpecialName]
	string GetTunnelHost();

	[SpecialName]
	void SetTunnelHost(string tunnelHost);

	[SpecialName]
	string GetTunnelUser();

	[SpecialName]
	void SetTunnelUser(string tunnelUser);

	[SpecialName]
	AuthMechanism2 GetAuthMechanism();

	[SpecialName]
	void SetAuthMechanism(AuthMechanism2 authMechanism);

	/// <summary>
	/// GetHosts and GetPorts return arrays, unlike the single-valued GetHost and GetPort.
	/// </summary>
	string[] GetHosts();

	int[] GetPorts();

	string GetConnectionString();

	[SpecialName]
	bool IsConnected();

	[SpecialName]
	Version GetServerVersion();

	[SpecialName]
	string GetServerInfo();

	void ApplySettings(ServerSettings2 settings);

	void Connect();

	void Disconnect();

	IList<string> GetDatabaseNames();

	IDatabase GetDatabase(string name);

	bool DatabaseExists(string name);

	/// <summary>
	/// Admin and named databases share the IDatabase contract, so the same command helpers apply to
	/// both.
	/// </summary>
	IDatabase GetAdminDatabase();

	IDatabase CreateDatabase(string name);

	void DropDatabase(string name);

	/// <summary>
	/// These overloads mirror IDatabase's RunStringCommand and RunCommand at server level.
	/// </summary>
	BsonDocument RunCommand(string command, string value);

	BsonDocument RunCommand(string command, string value, BsonDocument options);

	BsonDocument RunCommand(BsonDocument command);

	/// <summary>
	/// Unsubscribe with the same ChangedHandler3 instance that was added.
	/// </summary>
	[SpecialName]
	void AddChangedHandler(ChangedHandler3 handler);

	[SpecialName]
	void RemoveChangedHandler(ChangedHandler3 handler);
}
