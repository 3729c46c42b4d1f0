/*
 * Builds a connection text from ConnectionSettings7. The constructor seeds either a host and port
 * list or a raw fragment from the settings' mode, plus separator, source and mechanism, and the
 * With methods may override these before Build. Build appends one address, several comma-joined
 * addresses or the raw fragment, then the authentication parts, then options via AppendOptions,
 * which picks one of two option sets by the ExprKindChecker kind. Address lists and raw fragment
 * exclude each other: setting one clears the other.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed class AuthMechanismStringBuilder
{
    private readonly ConnectionSettings7 settings;
    /// <summary>
    /// Parallel to ports, so entry i of each forms one address; Build rejects lists of differing
    /// length.
    /// </summary>
    private readonly List<string> hosts;
    private readonly List<int> ports;
    private string separator;
    private string source;
    private MongoRole mechanism;
    /// <summary>
    /// The empty string marks that no raw fragment is set; Build tests for it by comparing with
    /// string.Empty.
    /// </summary>
    private string rawConnection;

    internal AuthMechanismStringBuilder(ConnectionSettings7 settings)
    {
      if (settings == null)
        throw new ArgumentNullException(StringLookup.GetString(-1399439959));
      this.settings = settings;
      hosts = new List<string>();
      ports = new List<int>();
      rawConnection = string.Empty;
      // Standalone and Direct take only the primary entry, ReplicaSet takes every item in order,
      // and ConnectionString keeps the fragment and leaves both lists empty; any other mode
      // throws.
      switch (this.settings.GetMode())
      {
        case ConnectionMode.Standalone:
        case ConnectionMode.Direct:
          hosts.Add(this.settings.PrimaryEntry.GetHost());
          ports.Add(this.settings.PrimaryEntry.GetPort());
          break;
        case ConnectionMode.ReplicaSet:
          foreach (ConnectionSettings5 item in this.settings.GetItems())
          {
            hosts.Add(item.GetHost());
            ports.Add(item.GetPort());
          }
          break;
        case ConnectionMode.ConnectionString:
          rawConnection = this.settings.GetFragment();
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }
      separator = this.settings.GetFilter();
      source = this.settings.DefaultUser;
      // ProxyKind is already a MongoRole and is stored as is, whereas WithMechanism has to convert
      // through ToMongoRole.
      mechanism = this.settings.ProxyKind;
    }

    /// <summary>
    /// Replaces both lists and drops any raw fragment; the arrays must pair up by index or Build
    /// throws, and a null array makes AddRange throw.
    /// </summary>
    internal AuthMechanismStringBuilder WithKeys(string[] hostNames, int[] portNumbers)
    {
      rawConnection = string.Empty;
      hosts.Clear();
      hosts.AddRange(hostNames);
      ports.Clear();
      ports.AddRange(portNumbers);
      return this;
    }

    /// <summary>
    /// Clearing both lists sends Build into the raw-fragment branch.
    /// </summary>
    internal AuthMechanismStringBuilder WithRaw(string raw)
    {
      rawConnection = raw;
      hosts.Clear();
      ports.Clear();
      return this;
    }

    internal AuthMechanismStringBuilder WithSeparator(string value)
    {
      separator = value;
      return this;
    }

    internal AuthMechanismStringBuilder WithSource(string value)
    {
      source = value;
      return this;
    }

    internal AuthMechanismStringBuilder WithMechanism(AuthMechanism value)
    {
      mechanism = ToMongoRole(value);
      return this;
    }

    /// <summary>
    /// Validates in a fixed order, with the address checks coming first; a null kindChecker raises
    /// ConfigurationException2, while a null version raises ArgumentNullException.
    /// </summary>
    internal string Build(ExprKindChecker kindChecker, ProductVersion version)
    {
      // Zero hosts with no fragment, for example a ReplicaSet with no items, leaves nothing to
      // connect to.
      if (hosts.Count == 0 && rawConnection == string.Empty)
        throw new ConfigurationException2(StringLookup.GetString(-1399439940));
      if (ports.Count == 0 && rawConnection == string.Empty)
        throw new ConfigurationException2(StringLookup.GetString(-1399439925));
      // In raw mode both counts are 0, so this check passes.
      if (hosts.Count != ports.Count)
        throw new ConfigurationException2(StringLookup.GetString(-1399439902));
      if (kindChecker == null)
        throw new ConfigurationException2(StringLookup.GetString(-1399440111));
      if (version == null)
        throw new ArgumentNullException(StringLookup.GetString(-1399440075));
      StringBuilder builder = new StringBuilder();
      // Records whether the raw text was wrapped; the auth-source step later uses it to drop the
      // fixed source value.
      bool wrapped = false;
      if (hosts.Count == 1)
      {
        builder.AppendFormat(StringLookup.GetString(-1399440072), hosts[0], ports[0]);
      }
      else if (hosts.Count > 1)
      {
        // Several hosts get a prefix, then the separator plus a fixed suffix only when the
        // separator is non-empty, then host and port pairs with commas between them; for two
        // hosts, the comma goes after the first pair only.
        builder.Append(StringLookup.GetString(-1399440035));
        if (separator.Length != 0)
          builder.Append(separator + StringLookup.GetString(-1399411690));
        for (int index = 0; index < hosts.Count; ++index)
        {
          builder.Append($"{hosts[index]}{StringLookup.GetString(-1399684180)}{ports[index]}");
          if (index != hosts.Count - 1)
            builder.Append(',');
        }
      }
      else
      {
        string connection = StringLookup.GetString(-1399714304) + rawConnection;
        // Wrapping needs both a non-zero kind and quoting support from the kind's info.
        if (kindChecker.IsNonZeroKind() && kindChecker.Info().SupportsQuoting())
        {
          connection = StringLookup.GetString(-1399440020) + connection + StringLookup.GetString(-1399736620);
          wrapped = true;
        }
        builder.Append(connection);
      }
      // With mechanism None no authentication parts are added at all.
      if (mechanism != MongoRole.None)
      {
        // Every mechanism except X509 requires Endpoint and throws without it; Directory is
        // optional, and both are quoted by TextEscaper.
        if (mechanism != MongoRole.X509)
        {
          if (string.IsNullOrEmpty(settings.Endpoint))
            throw new ConfigurationException2(StringLookup.GetString(-1399440014));
          builder.AppendFormat(StringLookup.GetString(-1399442796), TextEscaper.QuoteValue(settings.Endpoint));
          if (!string.IsNullOrEmpty(settings.Directory))
            builder.AppendFormat(StringLookup.GetString(-1399442782), TextEscaper.QuoteValue(settings.Directory));
        }
        // MongoDbAws and X509 always use one fixed source; the others use the configured source.
        // It is skipped when empty, or when the text was wrapped and the source equals that fixed
        // value.
        string authSource = mechanism == MongoRole.MongoDbAws || mechanism == MongoRole.X509 ? StringLookup.GetString(-1399410921) : source;
        if (!string.IsNullOrEmpty(authSource) && (!wrapped || !(authSource == StringLookup.GetString(-1399410921))))
          builder.AppendFormat(StringLookup.GetString(-1399442760), authSource);
        // The two SCRAM mechanisms add no mechanism name; every other non-None mechanism appends
        // the name from GetMechanismName.
        if (mechanism != MongoRole.ScramSha1 && mechanism != MongoRole.ScramSha256)
          builder.AppendFormat(StringLookup.GetString(-1399442716), GetMechanismName());
      }
      AppendOptions(builder, kindChecker, version);
      // The cache suffix applies only to text kinds: Basic always adds its text, while Extended
      // also needs an integer kind.
      if (kindChecker.IsTextKind())
      {
        if (settings.CacheMode == CacheMode.Basic)
          builder.Append(StringLookup.GetString(-1399442943));
        else if (settings.CacheMode == CacheMode.Extended && kindChecker.IsIntegerKind())
          builder.Append(StringLookup.GetString(-1399442914));
      }
      return builder.ToString();
    }

    /// <summary>
    /// Maps each public mechanism to its MongoRole one to one; any undefined value throws.
    /// </summary>
    private static MongoRole ToMongoRole(AuthMechanism value)
    {
      switch (value)
      {
        case AuthMechanism.None:
          return MongoRole.None;
        case AuthMechanism.MONGODB_CR:
          return MongoRole.MongoDbCr;
        case AuthMechanism.MONGODB_AWS:
          return MongoRole.MongoDbAws;
        case AuthMechanism.SCRAM_SHA_1:
          return MongoRole.ScramSha1;
        case AuthMechanism.SCRAM_SHA_256:
          return MongoRole.ScramSha256;
        case AuthMechanism.PLAIN:
          return MongoRole.Plain;
        case AuthMechanism.GSSAPI:
          return MongoRole.Gssapi;
        case AuthMechanism.X509:
          return MongoRole.X509;
        default:
          throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399442895));
      }
    }

    /// <summary>
    /// Without UseCredentials no options are appended; otherwise the zero kind gets its own set and
    /// every other kind shares one.
    /// </summary>
    private void AppendOptions(StringBuilder builder, ExprKindChecker kindChecker, ProductVersion version)
    {
      if (!settings.UseCredentials)
        return;
      if (kindChecker.IsZeroKind())
        AppendZeroKindOptions(builder, version);
      else
        AppendOtherOptions(builder, kindChecker, version);
    }

    /// <summary>
    /// Secret is added only together with ClientId. The SSL text is added when UseSsl is set or no
    /// token exists, and the last text is added when the version is below 4.
    /// </summary>
    private void AppendZeroKindOptions(StringBuilder builder, ProductVersion version)
    {
      builder.Append(StringLookup.GetString(-1399442876));
      if (!string.IsNullOrEmpty(settings.ClientId))
      {
        builder.AppendFormat(StringLookup.GetString(-1399442871), settings.ClientId);
        if (!string.IsNullOrEmpty(settings.Secret))
          builder.AppendFormat(StringLookup.GetString(-1399442826), TextEscaper.QuoteValue(settings.Secret));
      }
      if (!string.IsNullOrEmpty(settings.Token))
        builder.AppendFormat(StringLookup.GetString(-1399442535), settings.Token);
      if (settings.UseSsl || string.IsNullOrEmpty(settings.Token))
        builder.Append(StringLookup.GetString(-1399442510));
      if (settings.UseCompression || settings.HasExtendedRules())
        builder.Append(StringLookup.GetString(-1399442465));
      if (!version.IsAtLeast4())
        builder.Append(StringLookup.GetString(-1399442439));
    }

    private void AppendOtherOptions(StringBuilder builder, ExprKindChecker kindChecker, ProductVersion version)
    {
      builder.Append(StringLookup.GetString(-1399442652));
      if (!string.IsNullOrEmpty(settings.ClientId))
      {
        builder.AppendFormat(StringLookup.GetString(-1399442647), settings.ClientId);
        if (!string.IsNullOrEmpty(settings.Secret))
          builder.AppendFormat(StringLookup.GetString(-1399442610), TextEscaper.QuoteValue(settings.Secret));
      }
      if (!string.IsNullOrEmpty(settings.Token))
        builder.AppendFormat(StringLookup.GetString(-1399442579), settings.Token);
      bool appended = false;
      // Reads as UseSsl, or TLS required with no token. Kinds one to three share a single flag for
      // TLS and compression, and appended keeps it to one copy; other kinds get separate texts.
      if (settings.UseSsl || kindChecker.Info().RequiresTls() && string.IsNullOrEmpty(settings.Token))
      {
        if (kindChecker.IsKindOneToThree())
        {
          builder.Append(StringLookup.GetString(-1399443322));
          appended = true;
        }
        else
          builder.Append(StringLookup.GetString(-1399443309));
      }
      if (settings.UseCompression || settings.HasExtendedRules())
      {
        if (kindChecker.IsKindOneToThree())
        {
          if (!appended)
            builder.Append(StringLookup.GetString(-1399443322));
        }
        else
          builder.Append(StringLookup.GetString(-1399443272));
      }
      // The legacy text needs the default kind, legacy support and a version below 4, all three.
      if (kindChecker.Kind() == default && kindChecker.Info().SupportsLegacyOptions() && !version.IsAtLeast4())
        builder.Append(StringLookup.GetString(-1399443238));
    }

    /// <summary>
    /// Returns empty for None, but Build only calls this for non-None mechanisms.
    /// </summary>
    private string GetMechanismName()
    {
      switch (mechanism)
      {
        case MongoRole.MongoDbCr:
          return StringLookup.GetString(-1399810579);
        case MongoRole.MongoDbAws:
          return StringLookup.GetString(-1399811041);
        case MongoRole.ScramSha1:
          return StringLookup.GetString(-1399714275);
        case MongoRole.ScramSha256:
          return StringLookup.GetString(-1399714247);
        case MongoRole.Plain:
          return StringLookup.GetString(-1399714197);
        case MongoRole.Gssapi:
          return StringLookup.GetString(-1399714219);
        case MongoRole.X509:
          return StringLookup.GetString(-1399417429);
        default:
          return string.Empty;
      }
    }
}
