using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

/// <summary>
/// Connection settings used to build the connection address and a text summary; the copy
/// constructor gives each clone its own primary entry and item list.
/// </summary>
internal sealed class ConnectionSettings7 : ICloneable
{
	private ConnectionMode mode;

	private readonly ConnectionSettings5 primaryEntry;

	private MongoRole proxyKind;

	private string endpoint;

	private string directory;

	private bool useCredentials;

	private string clientId;

	private string secret;

	private string token;

	private bool useSsl;

	private bool useCompression;

	private bool validateCertificate;

	private string label;

	private string prefix;

	private int keepAliveSeconds;

	private int sessionSeconds;

	private CacheMode cacheMode;

	private DisplayMode scope;

	private string filter;

	private string fragment;

	private string defaultUser;

	private readonly List<ConnectionSettings5> items;

	internal ConnectionSettings7()
	{
		Endpoint = string.Empty;
		Directory = string.Empty;
		// The same looked-up string is compared against in BuildSummary to choose which label is
		// shown.
		defaultUser = StringLookup.GetString(-1399710014);
		ProxyKind = MongoRole.None;
		SetMode(ConnectionMode.Standalone);
		primaryEntry = new ConnectionSettings5();
		items = new List<ConnectionSettings5>();
		SetFilter(string.Empty);
		SetScope(DisplayMode.Default);
		UseCredentials = false;
		ClientId = string.Empty;
		Secret = string.Empty;
		Token = string.Empty;
		UseSsl = false;
		UseCompression = false;
		ValidateCertificate = false;
		Label = string.Empty;
		SetPrefix(string.Empty);
		// 30 and 600 match the defaults used in BuildOptions; values equal to these defaults are
		// left out of the address.
		KeepAliveSeconds = 30;
		SessionSeconds = 600;
		CacheMode = CacheMode.Default;
		SetFragment(string.Empty);
	}

	internal ConnectionSettings7(ConnectionSettings7 other)
	{
		Endpoint = other.Endpoint;
		Directory = other.Directory;
		DefaultUser = other.DefaultUser;
		ProxyKind = other.ProxyKind;
		SetMode(other.GetMode());
		// New objects for the primary entry and the item list, so edits to the clone do not change
		// the source. The list itself is new, and it holds copies of the source's entry
		// objects.
		primaryEntry = new ConnectionSettings5(other.PrimaryEntry);
		items = new List<ConnectionSettings5>(other.GetItems().Select(item => new ConnectionSettings5(item)));
		SetFilter(other.GetFilter());
		SetScope(other.GetScope());
		UseCredentials = other.UseCredentials;
		ClientId = other.ClientId;
		Secret = other.Secret;
		Token = other.Token;
		UseSsl = other.UseSsl;
		UseCompression = other.UseCompression;
		ValidateCertificate = other.ValidateCertificate;
		Label = other.Label;
		SetPrefix(other.GetPrefix());
		KeepAliveSeconds = other.KeepAliveSeconds;
		SessionSeconds = other.SessionSeconds;
		CacheMode = other.CacheMode;
		SetFragment(other.GetFragment());
	}

	public object Clone()
	{
		return new ConnectionSettings7(this);
	}

	/// <summary>
	/// Standalone and Direct use only PrimaryEntry; ReplicaSet uses every item in order; SeedList
	/// takes its own path and ignores hosts.
	/// </summary>
	internal string BuildUrl(ProductVersion version, bool showSecret)
	{
		List<string> hosts = new List<string>();
		List<int> ports = new List<int>();
		switch (GetMode())
		{
			case ConnectionMode.Standalone:
			case ConnectionMode.Direct:
				hosts.Add(PrimaryEntry.GetHost());
				ports.Add(PrimaryEntry.GetPort());
				break;
			case ConnectionMode.ReplicaSet:
				for (int index = 0; index < items.Count; index++)
				{
					hosts.Add(items[index].GetHost());
					ports.Add(items[index].GetPort());
				}
				break;
			case ConnectionMode.SeedList:
				return BuildSeedListUrl(version, showSecret);
		}
		// An empty item list in ReplicaSet mode produces an address with no hosts.
		return BuildHostUrl(hosts.ToArray(), ports.ToArray(), false, showSecret, version);
	}

	/// <summary>
	/// Seed-list form: the scheme, then credentials, then the fragment, then options, with no
	/// host:port list.
	/// </summary>
	private string BuildSeedListUrl(ProductVersion version, bool showSecret)
	{
		StringBuilder builder = new StringBuilder(StringLookup.GetString(-1399714304));
		AppendCredentials(builder, showSecret);
		builder.Append(GetFragment());
		AppendOptions(false, version, builder);
		return builder.ToString();
	}

	private string BuildHostUrl(string[] hosts, int[] ports, bool skipCredentials, bool showSecret, ProductVersion version)
	{
		StringBuilder builder = new StringBuilder(StringLookup.GetString(-1399417574));
		if (!skipCredentials)
		{
			AppendCredentials(builder, showSecret);
		}
		switch (GetMode())
		{
			case ConnectionMode.Standalone:
			case ConnectionMode.Direct:
				// Direct and Standalone assume at least one host; an empty array throws
				// IndexOutOfRangeException.
				builder.Append(string.Format(CultureInfo.InvariantCulture, StringLookup.GetString(-1399772661), hosts[0], ports[0]));
				break;
			case ConnectionMode.ReplicaSet:
				// Hosts and ports are parallel arrays and are joined with commas, for example
				// "a:1,b:2".
				for (int index = 0; index < hosts.Length; index++)
				{
					if (index != 0)
					{
						builder.Append(',');
					}
					builder.Append(string.Format(CultureInfo.InvariantCulture, StringLookup.GetString(-1399772661), hosts[index], ports[index]));
				}
				break;
			case ConnectionMode.SeedList:
				break;
		}
		AppendOptions(skipCredentials, version, builder);
		return builder.ToString();
	}

	/// <summary>
	/// Produces one line per mode or feature. The order of the lines is fixed by the order of the
	/// checks.
	/// </summary>
	internal string BuildSummary()
	{
		StringBuilder builder = new StringBuilder();
		switch (GetMode())
		{
			case ConnectionMode.Standalone:
				builder.AppendLine(StringLookup.GetString(-1399443437));
				break;
			case ConnectionMode.Direct:
				builder.AppendLine(StringLookup.GetString(-1399443415));
				break;
			case ConnectionMode.ReplicaSet:
				builder.AppendLine($"{StringLookup.GetString(-1399443388)}{items.Count}{StringLookup.GetString(-1399443376)}");
				break;
			case ConnectionMode.SeedList:
				builder.AppendLine(StringLookup.GetString(-1399443355));
				break;
		}
		if (GetPrefix() != string.Empty)
		{
			builder.AppendLine(StringLookup.GetString(-1399443337) + (GetPrefix() == StringLookup.GetString(-1399710014) ? StringLookup.GetString(-1399710014) : StringLookup.GetString(-1399443059)));
		}
		if (ProxyKind != MongoRole.None)
		{
			builder.AppendLine(StringLookup.GetString(-1399443055) + GetMechanismName());
		}
		builder.AppendLine(StringLookup.GetString(-1399443032) + (DefaultUser == StringLookup.GetString(-1399710014) ? StringLookup.GetString(-1399710014) : StringLookup.GetString(-1399443059)));
		if (HasProxy())
		{
			builder.AppendLine(StringLookup.GetString(-1399443016));
		}
		if (UseCredentials)
		{
			builder.AppendLine(StringLookup.GetString(-1399442991));
		}
		if (HasExtendedRules())
		{
			builder.AppendLine(StringLookup.GetString(-1399442964));
		}
		return builder.ToString();
	}

	internal string GetSummary()
	{
		return BuildSummary();
	}

	private void AppendOptions(bool skipCredentials, ProductVersion version, StringBuilder builder)
	{
		// The prefix is written before the options. The options need their own '/' only when no
		// prefix was written.
		bool hasPrefix = GetPrefix().Length != 0;
		if (hasPrefix)
		{
			builder.AppendFormat(StringLookup.GetString(-1399442945), GetPrefix());
		}
		Dictionary<string, string> options = BuildOptions(skipCredentials, version);
		// With no options, no '?' is added, so the address ends after the prefix.
		if (options.Count == 0)
		{
			return;
		}
		if (!hasPrefix)
		{
			builder.Append('/');
		}
		builder.Append('?');
		bool first = true;
		foreach (KeyValuePair<string, string> option in options)
		{
			if (!first)
			{
				builder.Append('&');
			}
			builder.AppendFormat(StringLookup.GetString(-1399443198), option.Key, option.Value);
			first = false;
		}
	}

	private void AppendCredentials(StringBuilder builder, bool showSecret)
	{
		// The value is escaped when shown and replaced by a masked string otherwise. Credentials
		// are written only when HasProxy is true.
		string secretText = showSecret ? TextEscaper.EscapeReservedChars(Directory) : StringLookup.GetString(-1399443184);
		if (HasProxy())
		{
			builder.AppendFormat(StringLookup.GetString(-1399443161), TextEscaper.EscapeReservedCharsAlt(Endpoint), secretText);
		}
	}

	private Dictionary<string, string> BuildOptions(bool skipCredentials, ProductVersion version)
	{
		Dictionary<string, string> options = new Dictionary<string, string>();
		// The duration values are stored in seconds and written as milliseconds, for example 45
		// becomes "45000".
		if (KeepAliveSeconds != 30)
		{
			options.Add(StringLookup.GetString(-1399443146), (KeepAliveSeconds * 1000).ToString(CultureInfo.InvariantCulture));
		}
		if (SessionSeconds != 600)
		{
			options.Add(StringLookup.GetString(-1399443123), (SessionSeconds * 1000).ToString(CultureInfo.InvariantCulture));
		}
		// When skipCredentials is true, every credential and mechanism option is left out, but
		// timeouts, replica options and cache options remain.
		if (!skipCredentials)
		{
			if (UseCredentials)
			{
				// The key names depend on the version; the SSL, compression and certificate flags
				// are written only for 4.2 or later.
				string enabledKey = version.IsAtLeast4_2() ? StringLookup.GetString(-1399416864) : StringLookup.GetString(-1399416866);
				string tokenKey = version.IsAtLeast4_2() ? StringLookup.GetString(-1399443095) : StringLookup.GetString(-1399443111);
				string clientIdKey = version.IsAtLeast4_2() ? StringLookup.GetString(-1399441763) : StringLookup.GetString(-1399443079);
				string secretKey = version.IsAtLeast4_2() ? StringLookup.GetString(-1399441699) : StringLookup.GetString(-1399441743);
				// Dictionary.Add throws on a duplicate key; each key is added at most once per
				// call.
				options.Add(enabledKey, StringLookup.GetString(-1399676227));
				if (Token != string.Empty)
				{
					options.Add(tokenKey, Token);
				}
				if (ClientId != string.Empty)
				{
					options.Add(clientIdKey, ClientId);
				}
				if (Secret != string.Empty)
				{
					options.Add(secretKey, Secret);
				}
				if (version.IsAtLeast4_2())
				{
					if (UseSsl)
					{
						options.Add(StringLookup.GetString(-1399441671), StringLookup.GetString(-1399676227));
					}
					if (UseCompression)
					{
						options.Add(StringLookup.GetString(-1399441893), StringLookup.GetString(-1399676227));
					}
					if (ValidateCertificate)
					{
						options.Add(StringLookup.GetString(-1399441862), StringLookup.GetString(-1399676227));
					}
				}
			}
			if (ProxyKind != MongoRole.None)
			{
				string mechanism = GetMechanismName();
				if (mechanism != string.Empty)
				{
					options.Add(StringLookup.GetString(-1399441836), mechanism);
				}
				if (DefaultUser.Length != 0)
				{
					options.Add(StringLookup.GetString(-1399441824), DefaultUser);
				}
			}
		}
		// Filter and read scope apply only to multi-host modes.
		if (GetMode() == ConnectionMode.ReplicaSet || GetMode() == ConnectionMode.SeedList)
		{
			if (GetFilter() != string.Empty)
			{
				options.Add(StringLookup.GetString(-1399441807), GetFilter());
			}
			string scopeName;
			switch (GetScope())
			{
				case DisplayMode.Default:
					scopeName = string.Empty;
					break;
				case DisplayMode.Primary:
					scopeName = StringLookup.GetString(-1399417402);
					break;
				case DisplayMode.PrimaryPreferred:
					scopeName = StringLookup.GetString(-1399441534);
					break;
				case DisplayMode.Secondary:
					scopeName = StringLookup.GetString(-1399417373);
					break;
				case DisplayMode.SecondaryPreferred:
					scopeName = StringLookup.GetString(-1399441511);
					break;
				case DisplayMode.Nearest:
					scopeName = StringLookup.GetString(-1399417580);
					break;
				default:
					scopeName = string.Empty;
					break;
			}
			if (scopeName != string.Empty)
			{
				options.Add(StringLookup.GetString(-1399441486), scopeName);
			}
		}
		if (version.IsAtLeast3_6Compat())
		{
			switch (CacheMode)
			{
				case CacheMode.Default:
					break;
				case CacheMode.Enabled:
					options.Add(StringLookup.GetString(-1399441457), StringLookup.GetString(-1399676227));
					break;
				case CacheMode.Disabled:
					options.Add(StringLookup.GetString(-1399441457), StringLookup.GetString(-1399676247));
					break;
				default:
					// Any CacheMode value outside the three handled cases throws, but only when
					// the version check passes.
					throw new InvalidOperationException();
			}
		}
		return options;
	}

	private string GetMechanismName()
	{
		switch (ProxyKind)
		{
			case MongoRole.ScramSha1:
				return StringLookup.GetString(-1399810579);
			case MongoRole.ScramSha256:
				return StringLookup.GetString(-1399811041);
			case MongoRole.MongoCr:
				return StringLookup.GetString(-1399714275);
			case MongoRole.Gssapi:
				return StringLookup.GetString(-1399714247);
			case MongoRole.Plain:
				return StringLookup.GetString(-1399714197);
			case MongoRole.Aws:
				return StringLookup.GetString(-1399714219);
			case MongoRole.X509:
				return StringLookup.GetString(-1399417429);
			case MongoRole.None:
			default:
				return string.Empty;
		}
	}

	internal ConnectionMode GetMode()
	{
		return mode;
	}

	internal void SetMode(ConnectionMode value)
	{
		mode = value;
	}

	[PropertyValue]
	internal ConnectionSettings5 PrimaryEntry
	{
		get
		{
			return primaryEntry;
		}
	}

	/// <summary>
	/// X509 counts as a mechanism but carries no user and password pair, so it is excluded here.
	/// </summary>
	internal bool HasProxy()
	{
		return ProxyKind != MongoRole.None && ProxyKind != MongoRole.X509;
	}

	[PropertyValue(MongoRole.None)]
	internal MongoRole ProxyKind
	{
		get
		{
			return proxyKind;
		}
		set
		{
			proxyKind = value;
		}
	}

	[PropertyValue]
	internal string Endpoint
	{
		get
		{
			return endpoint;
		}
		set
		{
			endpoint = value;
		}
	}

	[PropertyValue]
	internal string Directory
	{
		get
		{
			return directory;
		}
		set
		{
			directory = value;
		}
	}

	[PropertyValue]
	internal bool UseCredentials
	{
		get
		{
			return useCredentials;
		}
		set
		{
			useCredentials = value;
		}
	}

	[PropertyValue]
	internal string ClientId
	{
		get
		{
			return clientId;
		}
		set
		{
			clientId = value;
		}
	}

	[PropertyValue]
	internal string Secret
	{
		get
		{
			return secret;
		}
		set
		{
			secret = value;
		}
	}

	[PropertyValue]
	internal string Token
	{
		get
		{
			return token;
		}
		set
		{
			token = value;
		}
	}

	[PropertyValue]
	internal bool UseSsl
	{
		get
		{
			return useSsl;
		}
		set
		{
			useSsl = value;
		}
	}

	[PropertyValue]
	internal bool UseCompression
	{
		get
		{
			return useCompression;
		}
		set
		{
			useCompression = value;
		}
	}

	[PropertyValue]
	internal bool ValidateCertificate
	{
		get
		{
			return validateCertificate;
		}
		set
		{
			validateCertificate = value;
		}
	}

	[PropertyValue]
	internal string Label
	{
		get
		{
			return label;
		}
		set
		{
			label = value;
		}
	}

	internal string GetPrefix()
	{
		return prefix;
	}

	internal void SetPrefix(string value)
	{
		prefix = value;
	}

	[PropertyValue(30)]
	internal int KeepAliveSeconds
	{
		get
		{
			return keepAliveSeconds;
		}
		set
		{
			keepAliveSeconds = value;
		}
	}

	[PropertyValue(600)]
	public int SessionSeconds
	{
		get
		{
			return sessionSeconds;
		}
		set
		{
			sessionSeconds = value;
		}
	}

	[PropertyValue]
	public CacheMode CacheMode
	{
		get
		{
			return cacheMode;
		}
		set
		{
			cacheMode = value;
		}
	}

	[PropertyValue("admin")]
	internal string DefaultUser
	{
		get
		{
			// With X509, the stored value is ignored and a fixed looked-up string is always
			// returned.
			if (ProxyKind != MongoRole.X509)
			{
				return defaultUser;
			}
			return StringLookup.GetString(-1399410921);
		}
		set
		{
			defaultUser = value;
		}
	}

	internal IList<ConnectionSettings5> GetItems()
	{
		// Returns the live list, so callers' edits change these settings directly.
		return items;
	}

	internal DisplayMode GetScope()
	{
		return scope;
	}

	internal void SetScope(DisplayMode value)
	{
		scope = value;
	}

	internal string GetFilter()
	{
		return filter;
	}

	internal void SetFilter(string value)
	{
		filter = value;
	}

	internal string GetFragment()
	{
		return fragment;
	}

	internal void SetFragment(string value)
	{
		fragment = value;
	}

	/// <summary>
	/// Only Standalone checks PrimaryEntry, and only ReplicaSet checks the items. Direct and
	/// SeedList always return false.
	/// </summary>
	internal bool HasExtendedRules()
	{
		if (GetMode() == ConnectionMode.Standalone && PrimaryEntry.ExtraFlag)
		{
			return true;
		}
		if (GetMode() == ConnectionMode.ReplicaSet)
		{
			return GetItems().Any(item => item.ExtraFlag);
		}
		return false;
	}
}
