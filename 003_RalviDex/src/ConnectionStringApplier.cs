using System;

/// <summary>
/// Copies saved connection settings onto a server session: the topology and endpoints, then
/// credentials and the remaining options.
/// </summary>
internal static class ConnectionStringApplier
{
    public static void smethod_0(ConnectionSettings settings, IServerSession session)
    {
        ConnectionKind kind = settings.method_5();
        switch (kind)
        {
            default:
                // An unknown connection kind throws before anything else is written to the
                // session.
                throw new ArgumentOutOfRangeException();

            case ConnectionKind.const_1:
            {
                session.imethod_1(ClusterType.const_0);
                ServerEndpoint endpoint = ToServerEndpoint(settings.method_7());
                session.imethod_35(endpoint);
                break;
            }

            // For a replica set, every configured member is added as an endpoint, followed by the
            // set name and read preference.
            case ConnectionKind.const_2:
            {
                session.imethod_1(ClusterType.const_1);
                foreach (ServerConfiguration server in settings.method_34())
                {
                    ServerEndpoint endpoint = ToServerEndpoint(server);
                    session.imethod_35(endpoint);
                }
                session.imethod_11(settings.method_37());
                session.imethod_13(ToReplicaSetPreference(settings.method_35()));
                break;
            }

            case ConnectionKind.const_3:
            {
                session.imethod_1(ClusterType.const_2);
                ServerEndpoint endpoint = ToServerEndpoint(settings.method_7());
                session.imethod_35(endpoint);
                break;
            }
        }
        session.imethod_29(ToAuthMechanism(settings.method_10()));
        // Without credentials the user name and password are set to empty strings so that earlier
        // values are cleared; imethod_27 is written only in the credential branch, so it keeps its
        // previous value otherwise.
        if (settings.method_9())
        {
            session.imethod_3(settings.method_12());
            session.imethod_5(settings.method_14());
            session.imethod_27(settings.method_32());
        }
        else
        {
            session.imethod_3(string.Empty);
            session.imethod_5(string.Empty);
        }
        session.imethod_15(settings.method_16());
        session.imethod_17(settings.method_18());
        session.imethod_19(settings.method_20());
        session.imethod_21(settings.method_22());
        session.imethod_23(settings.method_24());
        session.imethod_25(settings.method_26());
        session.imethod_7(settings.method_28());
        session.imethod_9(settings.method_30());
    }

    private static ReplicaSetPreference ToReplicaSetPreference(ReplicaSetPreferenceInput preference)
    {
        ReplicaSetPreferenceInput mode = preference;
        switch (mode)
        {
            default:
                // The parameter name passed here is not the method's own parameter name, so it
                // will differ in the exception message.
                throw new ArgumentOutOfRangeException("replicaSetPreferenceMode");

            case ReplicaSetPreferenceInput.PrimaryOnly:
                return ReplicaSetPreference.PrimaryOnly;

            case ReplicaSetPreferenceInput.PrimaryPreferred:
                return ReplicaSetPreference.PrimaryPreferred;

            case ReplicaSetPreferenceInput.SecondaryOnly:
                return ReplicaSetPreference.SecondaryOnly;

            case ReplicaSetPreferenceInput.SecondaryPreferred:
                return ReplicaSetPreference.SecondaryPreferred;

            case ReplicaSetPreferenceInput.Nearest:
                return ReplicaSetPreference.Nearest;
        }
    }

    private static ServerEndpoint ToServerEndpoint(ServerConfiguration server)
    {
        // One endpoint per server, carrying the host, port and the per-server flag and options.
        ServerEndpoint endpoint = new ServerEndpoint(server.String_0, server.Int32_0);
        endpoint.method_5(server.Boolean_0);
        endpoint.method_7(server.Class629_0.method_4());
        endpoint.method_9((int)server.Class629_0.method_6());
        endpoint.method_11(server.Class629_0.method_8());
        endpoint.method_13(server.Class629_0.method_10());
        endpoint.method_15(server.Class629_0.method_12());
        endpoint.method_17(server.Class629_0.method_14());
        endpoint.method_19(server.Class629_0.method_16());
        return endpoint;
    }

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

            case AuthMechanism.MongoDbX509:
                return AuthMechanism2.const_2;

            case AuthMechanism.MongoDbPlain:
                return AuthMechanism2.const_3;

            case AuthMechanism.MongoDbScramSha1:
                return AuthMechanism2.const_4;

            case AuthMechanism.MongoDbWindows:
                return AuthMechanism2.const_5;
        }
    }
}
