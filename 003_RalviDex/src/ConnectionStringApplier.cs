/*
 * Copies a ConnectionSettings object onto an IServerSession in one pass. The cluster kind decides
 * which server endpoints are added and whether the replica-set name and read preference are set.
 * Authentication, TLS, label and timeout values follow for every kind. Private helpers translate
 * the settings' enums and server entries into the session's own types, and they throw
 * ArgumentOutOfRangeException for values they do not map.
 */
using System;

internal static class ConnectionStringApplier
{
    public static void Apply(ConnectionSettings settings, IServerSession session)
    {
        ConnectionKind kind = settings.ClusterType;
        // An unmapped cluster kind throws here, before anything on the session has been changed.
        switch (kind)
        {
            default:
                throw new ArgumentOutOfRangeException();

            // const_1 and const_3 both add only settings.Host; only const_2 adds every entry of
            // settings.Hosts.
            case ConnectionKind.const_1:
            {
                session.SetClusterType(ClusterType.StandaloneHost);
                ServerEndpoint endpoint = ToServerEndpoint(settings.Host);
                session.AddServer(endpoint);
                break;
            }

            case ConnectionKind.const_2:
            {
                session.SetClusterType(ClusterType.ReplicaSet);
                foreach (ServerConfiguration server in settings.Hosts)
                {
                    ServerEndpoint endpoint = ToServerEndpoint(server);
                    session.AddServer(endpoint);
                }
                // The replica-set name and read preference are written only for const_2; the other
                // kinds leave whatever values the session already held.
                session.SetReplicaSetName(settings.ReplicaSetName);
                session.SetReadPreference(ToReplicaSetPreference(settings.ReadPreference));
                break;
            }

            case ConnectionKind.const_3:
            {
                session.SetClusterType(ClusterType.ShardRouter);
                ServerEndpoint endpoint = ToServerEndpoint(settings.Host);
                session.AddServer(endpoint);
                break;
            }
        }
        // If ToAuthMechanism cannot map the mechanism, it throws here. By then the cluster type
        // and servers have already been applied, so the session is left partly updated.
        session.SetAuthMechanism(ToAuthMechanism(settings.AuthMechanism));
        // Without credentials the user name and password are set to empty strings so that earlier
        // values are cleared; the authentication database is written only in the credential branch, so it keeps its
        // previous value otherwise.
        if (settings.RequiresAuthentication)
        {
            session.SetUserName(settings.Username);
            session.SetPassword(settings.Password);
            session.SetAuthenticationDatabase(settings.AuthDatabase);
        }
        else
        {
            session.SetUserName(string.Empty);
            session.SetPassword(string.Empty);
        }
        // The TLS, label and timeout values are copied whatever the cluster kind or authentication
        // setting.
        session.SetUseSsl(settings.UseSsl);
        session.SetSslPemKeyFile(settings.SslPemKeyFile);
        session.SetSslPemKeyPassword(settings.SslPemKeyPassword);
        session.SetSslCaFile(settings.SslCaFile);
        session.SetAllowInvalidCertificates(settings.AllowInvalidCertificates);
        session.SetLabel(settings.Label);
        session.SetConnectTimeout(settings.ConnectTimeoutSeconds);
        session.SetMaxIdleTime(settings.MaxIdleTimeSeconds);
    }

    /// <summary>
    /// Maps each read-preference input to the session enum. Primary and Secondary become
    /// PrimaryOnly and SecondaryOnly, the other three keep their names, and any other value throws.
    /// </summary>
    private static ReplicaSetPreference ToReplicaSetPreference(ReplicaSetPreferenceInput preference)
    {
        ReplicaSetPreferenceInput mode = preference;
        switch (mode)
        {
            default:
                throw new ArgumentOutOfRangeException("replicaSetPreferenceMode");

            case ReplicaSetPreferenceInput.Primary:
                return ReplicaSetPreference.PrimaryOnly;

            case ReplicaSetPreferenceInput.PrimaryPreferred:
                return ReplicaSetPreference.PrimaryPreferred;

            case ReplicaSetPreferenceInput.Secondary:
                return ReplicaSetPreference.SecondaryOnly;

            case ReplicaSetPreferenceInput.SecondaryPreferred:
                return ReplicaSetPreference.SecondaryPreferred;

            case ReplicaSetPreferenceInput.Nearest:
                return ReplicaSetPreference.Nearest;
        }
    }

    /// <summary>
    /// Host and port go to the constructor; the remaining endpoint settings are filled from
    /// server.UseSsl and the accessors on server.Options.
    /// </summary>
    private static ServerEndpoint ToServerEndpoint(ServerConfiguration server)
    {
        ServerEndpoint endpoint = new ServerEndpoint(server.Host, server.Port);
        endpoint.SetUseSsh(server.UseSsl);
        endpoint.SetSshHost(server.Options.Prefix());
        endpoint.SetSshPort((int)server.Options.MaxLength());
        endpoint.SetSshUser(server.Options.Separator());
        endpoint.SetSshPassword(server.Options.Terminator());
        endpoint.SetUseSshKey(server.Options.HasHeader());
        endpoint.SetSshKeyFile(server.Options.Suffix());
        endpoint.SetSshPassphrase(server.Options.Pattern());
        return endpoint;
    }

    /// <summary>
    /// Maps each of the six listed settings mechanisms one-to-one onto AuthMechanism2; any other
    /// value throws.
    /// </summary>
    private static AuthMechanism2 ToAuthMechanism(AuthMechanism authMechanism)
    {
        AuthMechanism mechanism = authMechanism;
        switch (mechanism)
        {
            default:
                throw new ArgumentOutOfRangeException("authMechanism");

            case AuthMechanism.None:
                return AuthMechanism2.const_0;

            case AuthMechanism.MongoCr:
                return AuthMechanism2.const_1;

            case AuthMechanism.X509:
                return AuthMechanism2.const_2;

            case AuthMechanism.Plain:
                return AuthMechanism2.const_3;

            case AuthMechanism.ScramSha1:
                return AuthMechanism2.const_4;

            case AuthMechanism.Gssapi:
                return AuthMechanism2.const_5;
        }
    }
}
