using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

internal class ConnectionSettings : ICloneable
{
	/// <summary>
	/// Holds the replica set members and is read only when ClusterType is ReplicaSet. Callers edit
	/// it in place through Hosts, because there is no setter.
	/// </summary>
	private readonly List<ServerConfiguration> hosts;

	internal ConnectionSettings()
	{
		this.Username = string.Empty;
		this.Password = string.Empty;
		// The defaults are no authentication, a standalone server, primaryPreferred reads, a
		// 30-second connect timeout and a 600-second idle time.
		this.AuthDatabase = "admin";
		this.AuthMechanism = AuthMechanism.None;
		this.ClusterType = ConnectionKind.Standalone;
		this.Host = new ServerConfiguration();
		this.hosts = new List<ServerConfiguration>();
		this.ReplicaSetName = string.Empty;
		this.ReadPreference = ReplicaSetPreferenceInput.PrimaryPreferred;
		this.UseSsl = false;
		this.SslPemKeyFile = string.Empty;
		this.SslPemKeyPassword = string.Empty;
		this.SslCaFile = string.Empty;
		this.AllowInvalidCertificates = false;
		this.Label = string.Empty;
		this.ConnectTimeoutSeconds = 30;
		this.MaxIdleTimeSeconds = 600;
	}

	internal ConnectionSettings(ConnectionSettings source)
	{
		this.Username = source.Username;
		this.Password = source.Password;
		this.AuthDatabase = source.AuthDatabase;
		this.AuthMechanism = source.AuthMechanism;
		this.ClusterType = source.ClusterType;
		this.Host = new ServerConfiguration(source.Host);
		// This is a new list, so adding or removing members on the copy leaves the source's list
		// unchanged.
		this.hosts = new List<ServerConfiguration>(source.Hosts);
		this.ReplicaSetName = source.ReplicaSetName;
		this.ReadPreference = source.ReadPreference;
		this.UseSsl = source.UseSsl;
		this.SslPemKeyFile = source.SslPemKeyFile;
		this.SslPemKeyPassword = source.SslPemKeyPassword;
		this.SslCaFile = source.SslCaFile;
		this.AllowInvalidCertificates = source.AllowInvalidCertificates;
		this.Label = source.Label;
		this.ConnectTimeoutSeconds = source.ConnectTimeoutSeconds;
		this.MaxIdleTimeSeconds = source.MaxIdleTimeSeconds;
	}

	public object Clone()
	{
		return new ConnectionSettings(this);
	}

	internal string BuildConnectionString()
	{
		// The two lists run in parallel: hostNames[i] pairs with ports[i], and BuildUri relies on
		// that order.
		List<string> hostNames = new List<string>();
		List<int> ports = new List<int>();
		switch (this.ClusterType)
		{
			case ConnectionKind.ReplicaSet:
				{
					for (int i = 0; i < this.hosts.Count; i++)
					{
						hostNames.Add(this.hosts[i].Host);
						ports.Add(this.hosts[i].Port);
					}
					break;
				}
			case ConnectionKind.Sharded:
			case ConnectionKind.Standalone:
				{
					// Sharded and standalone connections use only the single Host, even when Hosts
					// has entries.
					hostNames.Add(this.Host.Host);
					ports.Add(this.Host.Port);
					break;
				}
		}
		return this.BuildUri(hostNames.ToArray(), ports.ToArray(), false);
	}

	private string BuildUri(string[] hostNames, int[] ports, bool omitCredentials)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("mongodb://");
		if (this.RequiresAuthentication && !omitCredentials)
		{
			// Uri.EscapeDataString escapes the username and TextHelpers.EscapeSpecialChars escapes
			// the password. The colon and the @ separate them from the host list.
			stringBuilder.AppendFormat("{0}:{1}@", Uri.EscapeDataString(this.Username), TextHelpers.EscapeSpecialChars(this.Password));
		}
		switch (this.ClusterType)
		{
			case ConnectionKind.ReplicaSet:
				{
					for (int i = 0; i < hostNames.Length; i++)
					{
						if (i != 0)
						{
							stringBuilder.Append(",");
						}
						stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", new object[]
						{
							hostNames[i],
							ports[i]
						}));
					}
					break;
				}
			case ConnectionKind.Sharded:
			case ConnectionKind.Standalone:
				{
					// Only the first pair is written, so callers must pass at least one host for
					// these kinds.
					stringBuilder.Append(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", new object[]
					{
						hostNames[0],
						ports[0]
					}));
					break;
				}
		}
		bool hasPath = false;
		// The auth database goes into the path only when credentials are written, so the
		// shell-argument URI never carries it.
		if (this.RequiresAuthentication && this.AuthDatabase != string.Empty && !omitCredentials)
		{
			stringBuilder.AppendFormat("/{0}", this.AuthDatabase);
			hasPath = true;
		}
		Dictionary<string, string> options = this.BuildOptions(omitCredentials);
		// When no auth database was written, a bare slash separates the host list from the query.
		// BuildOptions always adds both timeouts, so options is never empty, and this slash and
		// the query below are always written in that case.
		if (!hasPath && options.Count != 0)
		{
			stringBuilder.Append("/");
		}
		if (options.Count != 0)
		{
			stringBuilder.Append("?");
			bool isFirst = true;
			foreach (KeyValuePair<string, string> option in options)
			{
				if (!isFirst)
				{
					stringBuilder.Append("&");
				}
				stringBuilder.AppendFormat("{0}={1}", option.Key, option.Value);
				isFirst = false;
			}
		}
		return stringBuilder.ToString();
	}

	internal string BuildShellArguments(string[] hostNames, int[] ports, ServerVersion serverVersion, bool useConnectionUri)
	{
		StringBuilder stringBuilder = new StringBuilder();
		if (useConnectionUri)
		{
			// With omitCredentials true, the username, password, auth database, ssl and
			// authMechanism stay out of the URI. The flags below add them instead.
			stringBuilder.Append(StringHelper.QuoteDouble(this.BuildUri(hostNames, ports, true)));
		}
		else
		{
			switch (this.ClusterType)
			{
				case ConnectionKind.None:
					{
						break;
					}
				case ConnectionKind.Sharded:
				case ConnectionKind.Standalone:
					{
						stringBuilder.AppendFormat(" --host {0} --port {1}", hostNames[0], ports[0]);
						break;
					}
				case ConnectionKind.ReplicaSet:
					{
						stringBuilder.Append(" --host ");
						// A set "rs0" with members a:27017 and b:27018 gives " --host
						// rs0/a:27017,b:27018". Without a set name, the member list follows --host
						// directly.
						if (this.ReplicaSetName != string.Empty)
						{
							stringBuilder.Append(string.Format("{0}/", this.ReplicaSetName));
						}
						for (int i = 0; i < hostNames.Length; i++)
						{
							stringBuilder.Append(string.Format("{0}:{1}", hostNames[i], ports[i]));
							if (i != hostNames.Length - 1)
							{
								stringBuilder.Append(",");
							}
						}
						break;
					}
				default:
					{
						// Any ConnectionKind other than the four listed throws.
						throw new ArgumentOutOfRangeException();
					}
			}
		}
		if (this.RequiresAuthentication)
		{
			stringBuilder.AppendFormat(" --username {0}", StringHelper.QuoteDouble(this.Username));
			if (this.Password != string.Empty)
			{
				stringBuilder.AppendFormat(" --password {0}", StringHelper.QuoteDouble(this.Password));
			}
			if (this.AuthDatabase != string.Empty)
			{
				stringBuilder.AppendFormat(" --authenticationDatabase {0}", StringHelper.QuoteDouble(this.AuthDatabase));
			}
		}
		// None and X509 are left out here. X509 also writes no username, because
		// RequiresAuthentication is false for it.
		if (this.AuthMechanism != AuthMechanism.None && this.AuthMechanism != AuthMechanism.X509)
		{
			stringBuilder.AppendFormat(" --authenticationMechanism {0}", this.GetAuthMechanismName());
		}
		if (this.UseSsl)
		{
			stringBuilder.Append(" --ssl");
			// The key password flag is written only together with a key file.
			if (this.SslPemKeyFile.Length != 0)
			{
				stringBuilder.AppendFormat(" --sslPEMKeyFile \"{0}\"", this.SslPemKeyFile);
				if (this.SslPemKeyPassword.Length != 0)
				{
					stringBuilder.AppendFormat(" --sslPEMKeyPassword {0}", StringHelper.QuoteDouble(this.SslPemKeyPassword));
				}
			}
			if (this.SslCaFile.Length != 0)
			{
				stringBuilder.AppendFormat(" --sslCAFile \"{0}\"", this.SslCaFile);
			}
			if (this.AllowInvalidCertificates)
			{
				stringBuilder.Append(" --sslAllowInvalidCertificates");
			}
		}
		return stringBuilder.ToString();
	}

	private Dictionary<string, string> BuildOptions(bool omitCredentials)
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		// Seconds become milliseconds, so 30 becomes "30000". Both timeout entries are added every
		// time.
		dictionary.Add("connectTimeoutMS", (this.ConnectTimeoutSeconds * 1000).ToString(CultureInfo.InvariantCulture));
		dictionary.Add("maxIdleTimeMS", (this.MaxIdleTimeSeconds * 1000).ToString(CultureInfo.InvariantCulture));
		// In the shell form, ssl and authMechanism are left to the flags in BuildShellArguments.
		// For X509 this branch still adds authMechanism=MONGODB-X509, even though no username is
		// written.
		if (!omitCredentials)
		{
			if (this.UseSsl)
			{
				dictionary.Add("ssl", "true");
			}
			if (this.AuthMechanism != AuthMechanism.None)
			{
				string mechanism = this.GetAuthMechanismName();
				if (mechanism != string.Empty)
				{
					dictionary.Add("authMechanism", mechanism);
				}
			}
		}
		// These options apply to replica sets only. Primary and any unlisted preference map to an
		// empty string, which adds no readPreference entry.
		if (this.ClusterType == ConnectionKind.ReplicaSet)
		{
			if (this.ReplicaSetName != string.Empty)
			{
				dictionary.Add("replicaSet", this.ReplicaSetName);
			}
			string readPreference;
			switch (this.ReadPreference)
			{
				default:
				{
					readPreference = "";
					break;
				}
				case ReplicaSetPreferenceInput.Primary:
				{
					readPreference = string.Empty;
					break;
				}
				case ReplicaSetPreferenceInput.PrimaryPreferred:
				{
					readPreference = "primaryPreferred";
					break;
				}
				case ReplicaSetPreferenceInput.Secondary:
				{
					readPreference = "secondary";
					break;
				}
				case ReplicaSetPreferenceInput.SecondaryPreferred:
				{
					readPreference = "secondaryPreferred";
					break;
				}
				case ReplicaSetPreferenceInput.Nearest:
				{
					readPreference = "nearest";
					break;
				}
			}
			if (readPreference != string.Empty)
			{
				dictionary.Add("readPreference", readPreference);
			}
		}
		return dictionary;
	}

	/// <summary>
	/// Turns the enum into the mechanism's string name. None and unlisted values give an empty
	/// string, which callers test to skip the option.
	/// </summary>
	private string GetAuthMechanismName()
	{
		switch (this.AuthMechanism)
		{
			case AuthMechanism.None:
			{
				return string.Empty;
			}
			case AuthMechanism.MongoDbCr:
			{
				return "MONGODB-CR";
			}
			case AuthMechanism.ScramSha1:
			{
				return "SCRAM-SHA-1";
			}
			case AuthMechanism.Plain:
			{
				return "PLAIN";
			}
			case AuthMechanism.Gssapi:
			{
				return "GSSAPI";
			}
			case AuthMechanism.X509:
			{
				return "MONGODB-X509";
			}
		}
		return string.Empty;
	}

	internal ConnectionKind ClusterType { get; set; }

	internal ServerConfiguration Host { get; private set; }

	internal bool RequiresAuthentication
	{
		get
		{
			// X509 is excluded, so for X509 no username, password or auth database is ever
			// written.
			return this.AuthMechanism != AuthMechanism.None && this.AuthMechanism != AuthMechanism.X509;
		}
	}

	internal AuthMechanism AuthMechanism { get; set; }

	internal string Username { get; set; }

	internal string Password { get; set; }

	internal bool UseSsl { get; set; }

	internal string SslPemKeyFile { get; set; }

	internal string SslPemKeyPassword { get; set; }

	internal string SslCaFile { get; set; }

	internal bool AllowInvalidCertificates { get; set; }

	internal string Label { get; set; }

	internal int ConnectTimeoutSeconds { get; set; }

	public int MaxIdleTimeSeconds { get; set; }

	internal string AuthDatabase { get; set; }

	internal IList<ServerConfiguration> Hosts
	{
		get
		{
			return this.hosts;
		}
	}

	internal ReplicaSetPreferenceInput ReadPreference { get; set; }

	internal string ReplicaSetName { get; set; }

	internal bool HasFlaggedHost()
	{
		// Standalone checks only Host, and ReplicaSet checks only the member list. Sharded or None
		// always gives false.
		return (this.ClusterType == ConnectionKind.Standalone && this.Host.UseSsl) || (this.ClusterType == ConnectionKind.ReplicaSet && this.Hosts.Any((ServerConfiguration server) => server.UseSsl));
	}
}
