/*
 * Holds one saved connection profile. It covers a host-and-port, a replica node list or a
 * connection URI, depending on the kind, plus database login, read preference, an optional
 * log-database block, an optional tunnel block stored under SSL keys, and display extras. SaveTo
 * writes the fields through an ISettingsWriter under fixed keys, and LoadFrom reads the same keys
 * back from an ISettingsStore. LoadFrom gates some keys on the stored format version and others on
 * flags it read earlier. Because several flags decide whether other keys exist at all, kind,
 * authentication, proxy and tunnel flags must be settled before the fields they guard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Saved connection settings; LoadFrom reads older saved versions, down to version 1, and fills
/// gaps with the constructor defaults.
/// </summary>
[Priority(8)]
internal sealed class ConnectionSettings22 : IEntityWriter
{
	/// <summary>
	/// Selects the single address block that SaveTo writes and LoadFrom reads: host, port and
	/// tunnel for Standalone or Sharded, the node list for ReplicaSet, or the URI for
	/// ConnectionString.
	/// </summary>
	private ConnectionKind kind;

	private string host;

	private int port;

	private string connectionUri;

	private string database;

	private string collection;

	private string query;

	/// <summary>
	/// Stored under MongoDBUsesSSL. When true, SaveTo also writes the database password and the
	/// tunnel passphrase or key file. LoadFrom reads the password and the key file only under this
	/// same flag.
	/// </summary>
	private bool authenticated;

	private string alias;

	/// <summary>
	/// Stored under LogToDataBase. The seven proxy fields below are written and read only when this
	/// is true. SaveTo writes the flag itself only when true, and LoadFrom falls back to false, so
	/// a profile saved without a proxy loads without one.
	/// </summary>
	private bool hasProxy;

	private string proxyHost;

	private string proxyUser;

	private string proxyPassword;

	private bool proxyUseSsl;

	private bool proxyVerifyCert;

	private bool proxyBypassLocal;

	private string proxyDomain;

	private int connectTimeout;

	private int readTimeout;

	/// <summary>
	/// Holds the read preference. It is saved under MongoDBReadPreference as one of three fixed
	/// lowercase strings.
	/// </summary>
	private EncodingKind encoding;

	private string name;

	private string description;

	/// <summary>
	/// Stored under SSL. The tunnel fields are written and read only when it is true, and only for
	/// the Standalone and Sharded kinds.
	/// </summary>
	private bool useTunnel;

	private string tunnelHost;

	private int tunnelPort;

	private string tunnelUser;

	private string tunnelKeyFile;

	/// <summary>
	/// Chooses between two tunnel credential sets. True saves SSLCertificateFile, plus
	/// SSLKeyPassphrase when authenticated. False saves SSLKeyFile, only when authenticated.
	/// </summary>
	private bool tunnelUseKey;

	private string tunnelPassword;

	private string tunnelPassphrase;

	private string notes;

	private bool enabled;

	private string tag;

	/// <summary>
	/// Color.Empty stands for no colour. SaveTo omits BackupDatabase for it, and LoadFrom uses it
	/// as the fallback.
	/// </summary>
	private Color color;

	/// <summary>
	/// Saved as the EulaOptOut string list. SetAliases swaps in a copy, while GetAliases returns
	/// the live list.
	/// </summary>
	private List<string> aliases;

	/// <summary>
	/// Created once in the constructor and never reassigned. LoadFrom hands this same list to
	/// ReadObjectList for ReplicaSet, and GetNodes returns it, so callers edit the stored list
	/// directly.
	/// </summary>
	private readonly IList<Node> nodes;

	/// <summary>
	/// On a fresh instance these values survive any key LoadFrom skips. For example, a version 4
	/// file leaves the connect timeout at 30 and the description empty. The enabled and hasProxy
	/// flags are not set here, so they start false by C# default.
	/// </summary>
	public ConnectionSettings22()
	{
		SetKind(ConnectionKind.Standalone);
		nodes = new List<Node>();
		SetConnectTimeout(30);
		SetReadTimeout(600);
		SetEncoding(EncodingKind.Primary);
		SetName(string.Empty);
		SetDescription(string.Empty);
		SetConnectionUri(string.Empty);
		SetHost("127.0.0.1");
		SetPort(27017);
		SetCollection(string.Empty);
		SetQuery(string.Empty);
		SetTunnelHost(string.Empty);
		SetTunnelPort(22);
		SetTunnelUser(string.Empty);
		SetTunnelKeyFile(string.Empty);
		SetTunnelUseKey(false);
		SetTunnelPassword(string.Empty);
		SetTunnelPassphrase(string.Empty);
		SetUseTunnel(false);
		SetProxyHost(string.Empty);
		SetProxyUser(string.Empty);
		SetProxyPassword(string.Empty);
		SetProxyUseSsl(false);
		SetProxyVerifyCert(false);
		SetProxyBypassLocal(false);
		SetAuthenticated(true);
		SetNotes(string.Empty);
		aliases = new List<string>();
		SetAlias("admin");
		SetDatabase(string.Empty);
		SetProxyDomain(string.Empty);
		SetColor(Color.Empty);
		SetTag(string.Empty);
	}

	public ConnectionKind GetKind()
	{
		return kind;
	}

	public void SetKind(ConnectionKind value)
	{
		kind = value;
	}

	public IList<Node> GetNodes()
	{
		return nodes;
	}

	public string GetHost()
	{
		return host;
	}

	public void SetHost(string value)
	{
		host = value;
	}

	public int GetPort()
	{
		return port;
	}

	public void SetPort(int value)
	{
		port = value;
	}

	public string GetConnectionUri()
	{
		return connectionUri;
	}

	public void SetConnectionUri(string value)
	{
		connectionUri = value;
	}

	public string GetDatabase()
	{
		return database;
	}

	public void SetDatabase(string value)
	{
		database = value;
	}

	public string GetCollection()
	{
		return collection;
	}

	public void SetCollection(string value)
	{
		collection = value;
	}

	public string GetQuery()
	{
		return query;
	}

	public void SetQuery(string value)
	{
		query = value;
	}

	public bool GetAuthenticated()
	{
		return authenticated;
	}

	public void SetAuthenticated(bool value)
	{
		authenticated = value;
	}

	public string GetAlias()
	{
		return alias;
	}

	public void SetAlias(string value)
	{
		alias = value;
	}

	public bool GetHasProxy()
	{
		return hasProxy;
	}

	public void SetHasProxy(bool value)
	{
		hasProxy = value;
	}

	public string GetProxyHost()
	{
		return proxyHost;
	}

	public void SetProxyHost(string value)
	{
		proxyHost = value;
	}

	public string GetProxyUser()
	{
		return proxyUser;
	}

	public void SetProxyUser(string value)
	{
		proxyUser = value;
	}

	public string GetProxyPassword()
	{
		return proxyPassword;
	}

	public void SetProxyPassword(string value)
	{
		proxyPassword = value;
	}

	public bool GetProxyUseSsl()
	{
		return proxyUseSsl;
	}

	public void SetProxyUseSsl(bool value)
	{
		proxyUseSsl = value;
	}

	public bool GetProxyVerifyCert()
	{
		return proxyVerifyCert;
	}

	public void SetProxyVerifyCert(bool value)
	{
		proxyVerifyCert = value;
	}

	public bool GetProxyBypassLocal()
	{
		return proxyBypassLocal;
	}

	public void SetProxyBypassLocal(bool value)
	{
		proxyBypassLocal = value;
	}

	public string GetProxyDomain()
	{
		return proxyDomain;
	}

	public void SetProxyDomain(string value)
	{
		proxyDomain = value;
	}

	public int GetConnectTimeout()
	{
		return connectTimeout;
	}

	public void SetConnectTimeout(int value)
	{
		connectTimeout = value;
	}

	public int GetReadTimeout()
	{
		return readTimeout;
	}

	public void SetReadTimeout(int value)
	{
		readTimeout = value;
	}

	public EncodingKind GetEncoding()
	{
		return encoding;
	}

	public void SetEncoding(EncodingKind value)
	{
		encoding = value;
	}

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}

	public bool GetUseTunnel()
	{
		return useTunnel;
	}

	public void SetUseTunnel(bool value)
	{
		useTunnel = value;
	}

	public string GetTunnelHost()
	{
		return tunnelHost;
	}

	public void SetTunnelHost(string value)
	{
		tunnelHost = value;
	}

	public int GetTunnelPort()
	{
		return tunnelPort;
	}

	public void SetTunnelPort(int value)
	{
		tunnelPort = value;
	}

	public string GetTunnelUser()
	{
		return tunnelUser;
	}

	public void SetTunnelUser(string value)
	{
		tunnelUser = value;
	}

	public string GetTunnelKeyFile()
	{
		return tunnelKeyFile;
	}

	public void SetTunnelKeyFile(string value)
	{
		tunnelKeyFile = value;
	}

	public bool GetTunnelUseKey()
	{
		return tunnelUseKey;
	}

	public void SetTunnelUseKey(bool value)
	{
		tunnelUseKey = value;
	}

	public string GetTunnelPassword()
	{
		return tunnelPassword;
	}

	public void SetTunnelPassword(string value)
	{
		tunnelPassword = value;
	}

	public string GetTunnelPassphrase()
	{
		return tunnelPassphrase;
	}

	public void SetTunnelPassphrase(string value)
	{
		tunnelPassphrase = value;
	}

	public string GetNotes()
	{
		return notes;
	}

	public void SetNotes(string value)
	{
		notes = value;
	}

	public bool GetEnabled()
	{
		return enabled;
	}

	public void SetEnabled(bool value)
	{
		enabled = value;
	}

	public string GetTag()
	{
		return tag;
	}

	public void SetTag(string value)
	{
		tag = value;
	}

	public IList<string> GetAliases()
	{
		return aliases;
	}

	/// <summary>
	/// Copies the given list, so later changes to the caller's list do not reach these settings. A
	/// null value makes the List constructor throw.
	/// </summary>
	public void SetAliases(IList<string> value)
	{
		aliases = new List<string>(value);
	}

	public Color GetColor()
	{
		return color;
	}

	public void SetColor(Color value)
	{
		color = value;
	}

	/// <summary>
	/// Key order and conditions here must mirror LoadFrom, which reads the same keys under the
	/// same flags.
	/// </summary>
	public void SaveTo(ISettingsWriter writer)
	{
		// ClientType is written before the switch. ToKindName can name None, but the switch below
		// rejects it, so a None kind throws only after this key has already gone to the writer.
		writer.SetStringFlag("ClientType", ToKindName(GetKind()), false);
		switch (GetKind())
		{
		case ConnectionKind.Standalone:
		case ConnectionKind.Sharded:
			writer.SetStringFlag("ClientIPAddressOrName", GetHost(), false);
			writer.SetIntFlag("PortNumber", GetPort(), false);
			writer.SetBool("SSL", GetUseTunnel());
			// SSL guards every tunnel key. Inside it, SSLCertificateFilePath picks which
			// credential keys follow, and the secret ones are written only for authenticated
			// profiles.
			if (GetUseTunnel())
			{
				writer.SetStringFlag("SSLCaPath", GetTunnelHost(), false);
				writer.SetIntFlag("SSLPort", GetTunnelPort(), false);
				// For each key written through SetStringFlags, the last argument equals the flag
				// LoadFrom passes when reading that key. For example, it is false for
				// SSLKeyPassword and true for SSLKeyPassphrase. Keep each pair aligned when adding
				// or changing a key.
				writer.SetStringFlags("SSLKeyPassword", GetTunnelUser(), true, false);
				writer.SetBool("SSLCertificateFilePath", GetTunnelUseKey());
				if (GetTunnelUseKey())
				{
					writer.SetStringFlag("SSLCertificateFile", GetTunnelPassword(), false);
					if (GetAuthenticated())
					{
						writer.SetStringFlags("SSLKeyPassphrase", GetTunnelPassphrase(), true, true);
					}
				}
				else if (GetAuthenticated())
				{
					writer.SetStringFlags("SSLKeyFile", GetTunnelKeyFile(), true, true);
				}
			}
			break;
		case ConnectionKind.ReplicaSet:
			// ReplicaSet writes only the node list, with no host, port or tunnel keys.
			writer.WriteList<Node>("MaintenanceSchedule", nodes);
			break;
		case ConnectionKind.ConnectionString:
			writer.SetStringFlag("DataCenterMaintenance", GetConnectionUri(), false);
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		writer.SetStringFlag("SmtpServer", GetName(), false);
		writer.SetStringFlag("NotificationEmail", GetDescription(), false);
		writer.SetStringFlag("MongoDBName", GetDatabase(), false);
		writer.SetStringFlags("MongoDBUsername", GetCollection(), true, false);
		// The password is written only for authenticated profiles. LoadFrom reads MongoDBUsesSSL
		// first so it knows whether to look for it.
		if (GetAuthenticated())
		{
			writer.SetStringFlags("MongoDBPassword", GetQuery(), true, true);
		}
		writer.SetStringFlag("MongoDBAuthenticationDatabase", GetAlias(), false);
		writer.SetBool("MongoDBUsesSSL", GetAuthenticated());
		writer.SetIntFlag("ConnectionTimeOut", GetConnectTimeout(), false);
		writer.SetIntFlag("HeartbeatTimeOut", GetReadTimeout(), false);
		ISettingsWriter setter = writer;
		EncodingKind encodingKind = GetEncoding();
		string preference;
		// Each preference maps to one fixed lowercase string that LoadFrom compares exactly after
		// lowercasing. A string changed here without the same change in LoadFrom would load back
		// as Primary.
		switch (encodingKind)
		{
		case EncodingKind.SecondaryPreferred:
			preference = "mongodbreadpreference-secondarypreferred";
			break;
		case EncodingKind.Secondary:
			preference = "mongodbreadpreference-secondary";
			break;
		case EncodingKind.Primary:
			preference = "mongodbreadpreference-primary";
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		setter.SetStringFlag("MongoDBReadPreference", preference, false);
		// Nothing from this block is written for a profile without a proxy, not even the false
		// flag.
		if (GetHasProxy())
		{
			writer.SetBool("LogToDataBase", GetHasProxy());
			writer.SetStringFlag("LogDataBaseName", GetProxyHost(), false);
			writer.SetStringFlags("LogDataBaseUserName", GetProxyUser(), true, true);
			writer.SetStringFlag("LogDataBasePassword", GetProxyPassword(), false);
			writer.SetBool("LogDataBaseUsesSSL", GetProxyUseSsl());
			writer.SetBool("LogDataBaseWindowsAuthentication", GetProxyVerifyCert());
			writer.SetBool("LogDataBaseTrustServerCertificate", GetProxyBypassLocal());
			writer.SetStringFlag("LogDataBaseCertificateFilePath", GetProxyDomain(), false);
		}
		writer.SetStringFlag("LogFolderPath", GetNotes(), false);
		writer.SetBool("LogDebugInfo", GetEnabled());
		// An empty colour is left out rather than stored.
		if (GetColor() != Color.Empty)
		{
			writer.SetColor("BackupDatabase", GetColor());
		}
		writer.SetStringFlag("HTMLFolderPath", GetTag(), false);
		writer.SetStringList("EulaOptOut", aliases);
	}

	/// <summary>
	/// Read order matters because later reads depend on earlier ones. The kind must be set before
	/// the address switch, MongoDBUsesSSL before the password and key file, and LogToDataBase
	/// before the proxy keys.
	/// </summary>
	public void LoadFrom(ISettingsStore reader, int version)
	{
		// Files before version 4 have no ClientType key, so every such file loads as Standalone.
		if (version >= 4)
		{
			string str = reader.GetString("ClientType", string.Empty, false);
			SetKind(ParseKind(str));
		}
		else
		{
			SetKind(ConnectionKind.Standalone);
		}
		// Connect timeout, name and description arrive in version 5. For version 4 and below these
		// fields keep their current values.
		if (version >= 5)
		{
			SetConnectTimeout(reader.GetInt("ConnectionTimeOut", GetConnectTimeout()));
			SetName(reader.GetString("SmtpServer", string.Empty, false));
			SetDescription(reader.GetString("NotificationEmail", string.Empty, false));
		}
		SetReadTimeout(reader.GetInt("HeartbeatTimeOut", GetReadTimeout()));
		// The text is lowercased, then matched. The "-secondarypreferred" string gives
		// SecondaryPreferred and the "-secondary" string gives Secondary. Anything else, including
		// the empty fallback, gives Primary.
		string text = reader.GetString("MongoDBReadPreference", string.Empty, false).ToLowerInvariant();
		EncodingKind value = ((!(text == "mongodbreadpreference-secondarypreferred")) ? ((text == "mongodbreadpreference-secondary") ? EncodingKind.Secondary : EncodingKind.Primary) : EncodingKind.SecondaryPreferred);
		SetEncoding(value);
		// Files before version 8 keep the preference as the ReadSecondary bool, which overwrites
		// the value just parsed. True gives SecondaryPreferred and false gives Primary, so such a
		// file can never produce Secondary.
		if (version < 8)
		{
			bool value2 = reader.GetBool("ReadSecondary", false);
			SetEncoding(value2 ? EncodingKind.SecondaryPreferred : EncodingKind.Primary);
		}
		// Must run before the password read below and before the address switch, where the
		// key-file branch also checks it.
		SetAuthenticated(reader.GetBool("MongoDBUsesSSL", false));
		SetDatabase(reader.GetString("MongoDBName", GetDatabase(), false));
		SetCollection(reader.GetString("MongoDBUsername", string.Empty, false));
		if (GetAuthenticated())
		{
			SetQuery(reader.GetString("MongoDBPassword", string.Empty, true));
		}
		SetAlias(reader.GetString("MongoDBAuthenticationDatabase", GetAlias(), false));
		SetHasProxy(reader.GetBool("LogToDataBase", false));
		// When LogToDataBase is false, which is also the fallback, the proxy fields are not
		// touched and keep their previous values.
		if (GetHasProxy())
		{
			SetProxyHost(reader.GetString("LogDataBaseName", GetProxyHost(), false));
			SetProxyUser(reader.GetString("LogDataBaseUserName", GetProxyUser(), true));
			SetProxyPassword(reader.GetString("LogDataBasePassword", GetProxyPassword(), false));
			SetProxyUseSsl(reader.GetBool("LogDataBaseUsesSSL", GetProxyUseSsl()));
			SetProxyVerifyCert(reader.GetBool("LogDataBaseWindowsAuthentication", GetProxyVerifyCert()));
			SetProxyBypassLocal(reader.GetBool("LogDataBaseTrustServerCertificate", GetProxyBypassLocal()));
			// The ?? turns a null result into an empty string, so the field stays non-null.
			SetProxyDomain(reader.GetString("LogDataBaseCertificateFilePath", GetProxyDomain(), false) ?? string.Empty);
		}
		// Only the block for the loaded kind is read. Fields belonging to the other kinds keep
		// their current values.
		switch (GetKind())
		{
		case ConnectionKind.Standalone:
		case ConnectionKind.Sharded:
			SetHost(reader.GetString("ClientIPAddressOrName", false));
			SetPort(reader.GetInt("PortNumber"));
			SetUseTunnel(reader.GetBool("SSL", false));
			if (GetUseTunnel())
			{
				SetTunnelHost(reader.GetString("SSLCaPath", string.Empty, false));
				// The fallback of 22 matches the constructor's tunnel port.
				SetTunnelPort(reader.GetInt("SSLPort", 22));
				SetTunnelUser(reader.GetString("SSLKeyPassword", string.Empty, false));
				SetTunnelUseKey(reader.GetBool("SSLCertificateFilePath", false));
				if (GetTunnelUseKey())
				{
					SetTunnelPassword(reader.GetString("SSLCertificateFile", string.Empty, false));
					SetTunnelPassphrase(reader.GetString("SSLKeyPassphrase", string.Empty, true));
				}
				else if (GetAuthenticated())
				{
					SetTunnelKeyFile(reader.GetString("SSLKeyFile", string.Empty, true));
				}
			}
			break;
		case ConnectionKind.ReplicaSet:
			reader.ReadObjectList<Node>(nodes, "MaintenanceSchedule");
			break;
		case ConnectionKind.ConnectionString:
			SetConnectionUri(reader.GetString("DataCenterMaintenance", string.Empty, false));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		SetNotes(reader.GetString("LogFolderPath", false));
		SetEnabled(reader.GetBool("LogDebugInfo", false));
		SetColor(reader.GetColor("BackupDatabase", Color.Empty));
		// A stored colour whose Name is exactly this text is reset to Color.Empty, so it counts as
		// no colour.
		if (GetColor().Name == "255, 255, 255, 0")
		{
			SetColor(Color.Empty);
		}
		// Aliases arrive in version 2. For version 1 the existing list is left as it is.
		if (version >= 2)
		{
			reader.ReadStringList(aliases, "EulaOptOut");
		}
		// HTMLFolderPath arrives in version 7. Earlier files keep the current tag.
		if (version >= 7)
		{
			SetTag(reader.GetString("HTMLFolderPath", false));
		}
	}

	/// <summary>
	/// Produces the ClientType text. ParseKind accepts the lowercase forms of the last four names,
	/// so Standalone round-trips as "DataSource", then "datasource", then Standalone.
	/// </summary>
	private static string ToKindName(ConnectionKind kind)
	{
		switch (kind)
		{
		case ConnectionKind.None:
			return "MaintenanceService";
		case ConnectionKind.Standalone:
			return "DataSource";
		case ConnectionKind.ReplicaSet:
			return "Maintenance";
		case ConnectionKind.Sharded:
			return "ConnectionManager";
		case ConnectionKind.ConnectionString:
			return "DataCenterMaintenance";
		default:
			throw new ArgumentOutOfRangeException("value");
		}
	}

	/// <summary>
	/// Compares the lowercased text against lowercase names, so stored case does not matter. Text
	/// matching none of the four names, including the empty fallback and "MaintenanceService",
	/// yields Standalone, so this never returns None. A null value throws at ToLowerInvariant.
	/// </summary>
	private static ConnectionKind ParseKind(string value)
	{
		string text = value.ToLowerInvariant();
		if (!(text == "MaintenanceService"))
		{
			if (text == "datasource")
			{
				return ConnectionKind.Standalone;
			}
			if (text == "maintenance")
			{
				return ConnectionKind.ReplicaSet;
			}
			if (text == "connectionmanager")
			{
				return ConnectionKind.Sharded;
			}
			if (text == "datacentermaintenance")
			{
				return ConnectionKind.ConnectionString;
			}
		}
		return ConnectionKind.Standalone;
	}
}
