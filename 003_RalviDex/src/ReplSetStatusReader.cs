/*
 * Reads replica set members in two passes. replSetGetStatus gives each member's address, health
 * and state; then the documents in local.system.replset add id, priority and arbiter flag to the
 * members already found. Members are matched between the passes by host and port parsed from their
 * address strings. The set name and config version are kept as state and overwritten by each load,
 * so they reflect the last GetMembers call.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class ReplSetStatusReader : IEntityCollection
{
    private string replicaSetName;
    private int version;
    private readonly IServerSession session;

    internal ReplSetStatusReader(IServerSession serverEngine)
    {
        if (serverEngine == null)
        {
            throw new ArgumentNullException("serverEngine");
        }
        this.session = serverEngine;
        this.SetReplicaSetName(string.Empty);
        this.SetVersion(1);
    }

    /// <summary>
    /// Each call runs the commands again and returns a fresh list.
    /// </summary>
    public IEnumerable<ReplicaMember> GetMembers()
    {
        List<ReplicaMember> members = new List<ReplicaMember>();
        this.LoadStatus(members);
        return members;
    }

    private void LoadStatus(List<ReplicaMember> members)
    {
        BsonDocument status = this.session.RunCommand("replSetGetStatus", "1");
        this.SetReplicaSetName(status["set"].AsString);
        foreach (BsonDocument memberDocument in status["members"].AsBsonArray)
        {
            string address = memberDocument["name"].AsString;
            string host = ParseHost(address);
            int port = ParsePort(address);
            ReplicaMember member = new ReplicaMember(host, port);
            // Health arrives as a double and is truncated before mapping, so 0.5 becomes 0 and
            // reads as Down.
            member.SetHealth(ParseHealth((int) memberDocument["health"].AsDouble));
            member.SetState(ParseState(memberDocument["state"].AsInt32));
            members.Add(member);
        }
        // The configuration is read only when status listed members. If
        // MongoErrorClassifier.IsAtlasTierQueryRestricted accepts the failure, members keep Id -1
        // and priority 1.0, and the set name comes from status.
        if (members.Count != 0)
        {
            try
            {
                this.LoadConfiguration(members);
            }
            catch (MongoCommandException exception)
            {
                if (!MongoErrorClassifier.IsAtlasTierQueryRestricted(exception))
                {
                    throw;
                }
            }
        }
    }

    private void LoadConfiguration(List<ReplicaMember> members)
    {
        // Every document found overwrites the set name and version, so with several documents the
        // last one wins.
        foreach (BsonDocument config in this.session.GetDatabase("local").GetCollection("system.replset").FindAll())
        {
            this.SetReplicaSetName(config["_id"].AsString);
            this.SetVersion(config["version"].AsInt32);
            foreach (BsonValue value in config["members"].AsBsonArray)
            {
                HostPortFilter filter = new HostPortFilter();
                BsonDocument memberDocument = (BsonDocument) value;
                string address = memberDocument["host"].AsString;
                filter.Host = ParseHost(address);
                filter.Port = ParsePort(address);
                // Find returns null when a configured host is absent from status; such entries
                // are skipped.
                ReplicaMember member = members.Find(new Predicate<ReplicaMember>(filter.Matches));
                if (member == null)
                {
                    continue;
                }
                member.SetId(memberDocument["_id"].AsInt32);
                BsonValue priority = null;
                // A missing priority leaves the constructor default of 1.0.
                if (memberDocument.TryGetValue("priority", out priority))
                {
                    member.SetPriority(priority.AsDouble);
                }
                BsonValue arbiterOnly = null;
                if (memberDocument.TryGetValue("arbiterOnly", out arbiterOnly))
                {
                    // A non-boolean arbiterOnly value sets the flag to false instead of failing.
                    member.SetIsArbiter(arbiterOnly.IsBoolean && arbiterOnly.AsBoolean);
                }
            }
        }
    }

    private static MemberState ParseState(int state)
    {
        switch (state)
        {
            case 0:
                return MemberState.Startup;

            case 1:
                return MemberState.Primary;

            case 2:
                return MemberState.Secondary;

            case 3:
                return MemberState.Recovering;

            // Codes 4 and 6 map to Unknown, as does any code not listed, including negatives and
            // values above 10.
            case 4:
            case 6:
                return MemberState.Unknown;

            case 5:
                return MemberState.Startup2;

            case 7:
                return MemberState.Arbiter;

            case 8:
                return MemberState.Down;

            case 9:
                return MemberState.Rollback;

            case 10:
                return MemberState.Removed;
        }
        return MemberState.Unknown;
    }

    private static MemberHealth ParseHealth(int health)
    {
        if (health == 1)
        {
            return MemberHealth.Up;
        }
        // For example, 1 gives Up, 0 or -1 gives Down, and 2 gives Unknown.
        if ((health == -1) || (health == 0))
        {
            return MemberHealth.Down;
        }
        return MemberHealth.Unknown;
    }

    private static int ParsePort(string address)
    {
        // Splits at the first colon. "h:1234" yields 1234, while "h" or "h:x" fall back to the
        // constant default port.
        int index = address.IndexOf(":", StringComparison.InvariantCulture);
        if (index == -1)
        {
            return 0x6907;
        }
        int result = 0;
        if (!int.TryParse(address.Substring(index + 1), out result))
        {
            result = 0x6907;
        }
        return result;
    }

    private static string ParseHost(string address)
    {
        // Everything before the first colon is the host, so "h:1234" gives "h". An address without
        // a colon is returned whole.
        int index = address.IndexOf(":", StringComparison.InvariantCulture);
        if (index != -1)
        {
            return address.Substring(0, index);
        }
        return address;
    }

    [SpecialName]
    public string ReplicaSetName()
    {
        return this.replicaSetName;
    }

    [SpecialName]
    private void SetReplicaSetName(string value)
    {
        this.replicaSetName = value;
    }

    [SpecialName]
    public int Version()
    {
        return this.version;
    }

    [SpecialName]
    private void SetVersion(int value)
    {
        this.version = value;
    }

    /// <summary>
    /// Carries the host and port for the List.Find predicate. Both must match exactly, and the host
    /// comparison is case-sensitive.
    /// </summary>
    private sealed class HostPortFilter
    {
        public string Host;
        public int Port;

        internal bool Matches(ReplicaMember member)
        {
            return ((member.Host() == this.Host) && (member.Port() == this.Port));
        }
    }
}
