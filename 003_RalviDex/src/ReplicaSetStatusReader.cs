/*
 * Reads the current replica set membership and builds ReplicaSetMember objects from it.
 * GetMappings first runs replSetGetStatus for the set name, each member's host, health and state.
 * It then reads local.system.replset to add member id, priority, arbiter flag and the config
 * version. GetName and GetCount return values saved by the last GetMappings call; before any call
 * they are an empty string and 1. If the config read is refused with the Atlas restriction error,
 * members keep their default id, priority and arbiter flag.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ReplicaSetStatusReader : IMappingSource
{
    #region Fields

    private string _setVersion;
    private int _configVersion;
    private readonly IConfigurationNode _serverEngine;

    #endregion

    #region Constructor

    internal ReplicaSetStatusReader(IConfigurationNode serverEngine)
    {
        if (serverEngine == null)
            throw new ArgumentNullException("serverEngine");

        _serverEngine = serverEngine;

        _setVersion = string.Empty;
        _configVersion = 1;
    }

    #endregion

    #region IMappingSource Members

    public IEnumerable<ReplicaSetMember> GetMappings()
    {
        List<ReplicaSetMember> result = new List<ReplicaSetMember>();

        GetMembersFromReplSetGetStatus(result);

        return result;
    }

    public string GetName()
    {
        return _setVersion;
    }

    public int GetCount()
    {
        return _configVersion;
    }

    #endregion

    private void GetMembersFromReplSetGetStatus(List<ReplicaSetMember> list)
    {
        var replSetGetStatus = _serverEngine.RunCommand("replSetGetStatus", "1");
        // Saves the set name first, so GetName has a value even when the config read below is
        // skipped or refused.
        _setVersion = replSetGetStatus["set"].AsString;

        var members = replSetGetStatus["members"].AsBsonArray;
        foreach (BsonDocument member in members)
        {
            string fullName = member["name"].AsString;
            string name = GetMemberName(fullName);
            int port = GetMemberPort(fullName);

            var prop = new ReplicaSetMember(name, port);
            // Health arrives as a double and is truncated, so 1.0 becomes 1 and maps to Up.
            prop.SetHealth(GetMemberHealth((int)member["health"].AsDouble));
            prop.SetState(GetMemberState(member["state"].AsInt32));
            list.Add(prop);
        }

        // With no members in the status reply there is nothing to enrich, so the config collection
        // is never read.
        if (list.Count == 0) return;

        try
        {
            GetMembersFromDatabase(list);
        }
        catch (MongoCommandException ex)
        {
            // Only the Atlas query restriction is tolerated; any other command error propagates
            // out of GetMappings.
            if (!MongoErrorCodes.IsAtlasQueryRestricted(ex))
                throw;
        }
    }

    private void GetMembersFromDatabase(List<ReplicaSetMember> list)
    {
        var config = _serverEngine.GetDatabase("local").GetCollection("system.replset").FindAll();

        foreach (BsonDocument doc in config)
        {
            // Get set "name" and config "version"
            _setVersion = doc["_id"].AsString;
            _configVersion = doc["version"].AsInt32;

            foreach (BsonValue itm in doc["members"].AsBsonArray)
            {
                var guest = (BsonDocument)itm;

                string fullName = guest["host"].AsString;
                string name = GetMemberName(fullName);
                int port = GetMemberPort(fullName);

                var current = list.Find(delegate(ReplicaSetMember prop)
                    {
                        return prop.GetAddress() == name && prop.GetPort() == port;
                    });

                // Config hosts missing from the status list are skipped, since matching goes by
                // address and port.
                if (current == null)
                    continue;
                current.SetMemberId(guest["_id"].AsInt32);

                BsonValue priority;

                // When priority is absent the member keeps its default of 1.
                if (guest.TryGetValue("priority", out priority))
                    current.SetPriority(priority.AsDouble);
                BsonValue arbiterOnly;
                if (guest.TryGetValue("arbiterOnly", out arbiterOnly))
                    current.SetArbiterOnly(arbiterOnly.IsBoolean && arbiterOnly.AsBoolean);
            }
        }
    }

    private static ReplicaSetState GetMemberState(int state)
    {
        switch (state)
        {
            case 0:
                return ReplicaSetState.Startup;

            case 1:
                return ReplicaSetState.Primary;

            case 2:
                return ReplicaSetState.Secondary;

            case 3:
                return ReplicaSetState.Recovering;

            case 5:
                return ReplicaSetState.Startup2;

            case 7:
                return ReplicaSetState.Arbiter;

            case 8:
                return ReplicaSetState.Down;

            case 9:
                return ReplicaSetState.Rollback;

            case 10:
                return ReplicaSetState.Removed;

            // Code 6 and every code with no case here, including 4, map to Unknown.
            case 6:
            default:
                return ReplicaSetState.Unknown;
        }
    }

    private static MemberHealth GetMemberHealth(int health)
    {
        switch (health)
        {
            case 0:
            case -1:
                // Both 0 and -1 count as Down; any value other than 0, -1 or 1 gives Unknown.
                return MemberHealth.Down;

            case 1:
                return MemberHealth.Up;

            default:
                return MemberHealth.Unknown;
        }
    }

    /// <summary>
    /// Get the port from a server name.
    /// </summary>
    /// <param name="fullName">Full server name of the following format: ServerName:Port</param>
    /// <returns>Port number</returns>
    private static int GetMemberPort(string fullName)
    {
        var index = fullName.IndexOf(":", System.StringComparison.InvariantCulture);

        // "db1" has no colon, so it gets port 27017; "db1:27018" gives 27018 and "db1:abc" falls
        // back to 27017.
        if (index == -1) return 27017;

        // If parse fails, return default.
        int port;
        if (!int.TryParse(fullName.Substring(index + 1), out port))
            port = 27017;

        return port;
    }

    private static string GetMemberName(string fullName)
    {
        var index = fullName.IndexOf(":", System.StringComparison.InvariantCulture);

        // Cuts at the first colon, so "db1:27018" gives "db1"; a name without a colon is returned
        // whole.
        if (index != -1) return fullName.Substring(0, index);

        return fullName;
    }
}
