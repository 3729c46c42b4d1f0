using System;
using System.Linq;
using MongoDB.Driver;

/// <summary>
/// Reads a mongodb:// connection string into ConnectionSettings, the inverse of
/// ConnectionSettings.BuildConnectionString. A replica set name makes a replica-set profile with
/// every host; otherwise the first host is used, and several hosts make a sharded profile.
/// Malformed text throws from the driver's parser.
/// </summary>
internal class ConnectionStringParser
{
	internal ConnectionSettings Parse(string connectionString)
	{
		MongoUrl url = new MongoUrl(connectionString);
		ConnectionSettings settings = new ConnectionSettings();
		MongoServerAddress[] servers = url.Servers.ToArray();
		if (!string.IsNullOrEmpty(url.ReplicaSetName))
		{
			settings.ClusterType = ConnectionKind.ReplicaSet;
			settings.ReplicaSetName = url.ReplicaSetName;
			foreach (MongoServerAddress server in servers)
			{
				settings.Hosts.Add(new ServerConfiguration { Host = server.Host, Port = server.Port });
			}
		}
		else
		{
			settings.ClusterType = servers.Length > 1 ? ConnectionKind.Sharded : ConnectionKind.Standalone;
		}
		if (servers.Length != 0)
		{
			settings.Host.Host = servers[0].Host;
			settings.Host.Port = servers[0].Port;
		}
		if (url.ReadPreference != null)
		{
			settings.ReadPreference = ValueConverter.ParseDriverName(url.ReadPreference.ReadPreferenceMode.ToString());
		}
		// A user without a named mechanism gets SCRAM-SHA-1, the server's default.
		if (!string.IsNullOrEmpty(url.AuthenticationMechanism))
		{
			settings.AuthMechanism = AuthenticationNameFormatter.ParseMechanism(url.AuthenticationMechanism);
		}
		else if (!string.IsNullOrEmpty(url.Username))
		{
			settings.AuthMechanism = AuthMechanism.ScramSha1;
		}
		if (settings.AuthMechanism == AuthMechanism.X509)
		{
			// For x509 the user name is the certificate subject.
			settings.Label = url.Username ?? string.Empty;
		}
		else if (settings.RequiresAuthentication)
		{
			settings.Username = url.Username ?? string.Empty;
			settings.Password = url.Password ?? string.Empty;
			settings.AuthDatabase = url.AuthenticationSource ?? url.DatabaseName ?? "admin";
		}
		settings.UseSsl = url.UseTls;
		settings.AllowInvalidCertificates = url.AllowInsecureTls;
		settings.ConnectTimeoutSeconds = (int)url.ConnectTimeout.TotalSeconds;
		settings.MaxIdleTimeSeconds = (int)url.MaxConnectionIdleTime.TotalSeconds;
		return settings;
	}
}
