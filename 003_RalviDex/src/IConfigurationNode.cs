/*
 * Server-connection contract built on MongoDB.Bson types. Each connection setting is a get/set
 * pair. Connect and Disconnect open and close the connection. Database work is handed off as
 * IDatabase objects from GetDatabase, GetAdminDatabase and CreateDatabase. Server commands come
 * back as BsonDocument results, and changes are signalled through CompletedEventHandler
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using MongoDB.Bson;

/// <summary>
/// Describes one server connection (cluster kind, credentials, SSL, timeouts, servers added with
/// ApplySettings) and runs server-level operations through it.
/// </summary>
public interface IConfigurationNode
{
	[SpecialName]
	ClusterType GetClusterType();

	[SpecialName]
	void SetClusterType(ClusterType clusterType);

	[SpecialName]
	string GetUserName();

	[SpecialName]
	void SetUserName(string userName);

	[SpecialName]
	string GetPassword();

	[SpecialName]
	void SetPassword(string password);

	/// <summary>
	/// Both timeouts are plain ints, and the setter parameters name seconds as the unit.
	/// </summary>
	[SpecialName]
	int GetConnectTimeout();

	[SpecialName]
	void SetConnectTimeout(int seconds);

	[SpecialName]
	int GetMaxIdleTime();

	[SpecialName]
	void SetMaxIdleTime(int seconds);

	[SpecialName]
	string GetReplicaSetName();

	[SpecialName]
	void SetReplicaSetName(string name);

	/// <summary>
	/// Read preference uses the ReplicaSetPreference type and is kept apart from the replica set
	/// name.
	/// </summary>
	[SpecialName]
	ReplicaSetPreference GetReadPreference();

	[SpecialName]
	void SetReadPreference(ReplicaSetPreference mode);

	[SpecialName]
	string GetSrvAddress();

	[SpecialName]
	void SetSrvAddress(string address);

	/// <summary>
	/// The SSL settings are a switch, a PEM key file and its password, a CA file, and whether
	/// invalid certificates are allowed.
	/// </summary>
	[SpecialName]
	bool GetUseSsl();

	[SpecialName]
	void SetUseSsl(bool useSsl);

	[SpecialName]
	string GetSslPemKeyFile();

	[SpecialName]
	void SetSslPemKeyFile(string path);

	[SpecialName]
	string GetSslPemKeyPassword();

	[SpecialName]
	void SetSslPemKeyPassword(string password);

	[SpecialName]
	string GetSslCaFile();

	[SpecialName]
	void SetSslCaFile(string path);

	[SpecialName]
	bool GetAllowInvalidCertificates();

	[SpecialName]
	void SetAllowInvalidCertificates(bool allow);

	[SpecialName]
	string GetLabel();

	[SpecialName]
	void SetLabel(string label);

	[SpecialName]
	string GetAuthenticationDatabase();

	[SpecialName]
	void SetAuthenticationDatabase(string name);

	[SpecialName]
	AuthMechanism2 GetAuthMechanism();

	[SpecialName]
	void SetAuthMechanism(AuthMechanism2 authMechanism);

	/// <summary>
	/// GetHosts and GetPorts return the servers added with ApplySettings, index by index.
	/// </summary>
	string[] GetHosts();

	int[] GetPorts();

	string GetConnectionString();

	[SpecialName]
	bool IsConnected();

	/// <summary>
	/// The server version is given both as a System.Version and as a display label string.
	/// </summary>
	[SpecialName]
	Version GetServerVersion();

	[SpecialName]
	string GetVersionLabel();

	void ApplySettings(ServerSettings2 settings);

	void Connect();

	void Disconnect();

	IList<string> GetDatabaseNames();

	/// <summary>
	/// DatabaseExists checks a name, and GetDatabase, CreateDatabase and DropDatabase also address
	/// databases by name.
	/// </summary>
	IDatabase GetDatabase(string name);

	bool DatabaseExists(string name);

	IDatabase GetAdminDatabase();

	IDatabase CreateDatabase(string name);

	void DropDatabase(string name);

	/// <summary>
	/// There are three overloads: a command name with a string value, the same with an options
	/// document, or a complete command document. All of them return a BsonDocument.
	/// </summary>
	BsonDocument RunCommand(string command, string value);

	BsonDocument RunCommand(string command, string value, BsonDocument options);

	BsonDocument RunCommand(BsonDocument command);

	/// <summary>
	/// Unsubscribe with the same CompletedEventHandler instance that was added.
	/// </summary>
	[SpecialName]
	void AddChangedHandler(CompletedEventHandler handler);

	[SpecialName]
	void RemoveChangedHandler(CompletedEventHandler handler);
}
