/*
 * Sends replSetReconfig commands that add, remove or replace one replica set member, building each
 * new configuration from the server's current nodes. BuildConfig writes the set name, the cached
 * config version plus one, and one document per member. After a command runs, the cached
 * ClusterInfo version is raised by one, so it matches what was sent and the next call goes one
 * higher. For removal and replacement, an EndOfStreamException with a set message is absorbed, and
 * the version is still raised.
 */
using MongoDB.Bson;
using System;
using System.IO;

internal class ReplSetReconfigCommand : IEntityRelation
{
    private readonly IServer server;

    internal ReplSetReconfigCommand(IServer server)
    {
        if (server == null)
        {
            throw new ArgumentNullException("server");
        }
        this.server = server;
    }

    private static bool IsConnectionDropped(Exception exception)
    {
        // Matches only an EndOfStreamException with this exact message text. Any other exception,
        // or the same type with different text, does not count as a dropped connection.
        return ((exception is EndOfStreamException) && (exception.Message == "Attempted to read past the end of the stream."));
    }

    private BsonDocument BuildConfig(ReplicaMember addedMember, ReplicaMember removedMember, ReplicaMember replacedMember)
    {
        BsonDocument config = new BsonDocument();
        config.Add("_id", this.server.ClusterInfo.GetReplicaSetName());
        // With a cached version of 3, the config carries 4. The cache itself is updated only after
        // the command runs.
        config.Add("version", this.server.ClusterInfo.GetConfigVersion() + 1);
        BsonArray members = new BsonArray();
        config.Add("members", members);
        foreach (IEntityNode node in this.server.Collections)
        {
            ReplicaMember member = node.GetMember();
            bool writeArbiterFlag = false;
            // Removal compares by reference, so only the exact ReplicaMember instance held by the
            // node is dropped, not an equal copy.
            if ((removedMember != null) && object.ReferenceEquals(node.GetMember(), removedMember))
            {
                member = null;
            }
            // Replacement matches by Id, so the passed member's fields stand in for the node with
            // the same Id. Its arbiterOnly flag is written even when false.
            if ((replacedMember != null) && (node.GetMember().Id() == replacedMember.Id()))
            {
                member = replacedMember;
                writeArbiterFlag = true;
            }
            if (member != null)
            {
                BsonDocument memberDocument = BuildMemberDocument(member, writeArbiterFlag);
                members.Add(memberDocument);
            }
        }
        // A new member is appended after all existing ones.
        if (addedMember != null)
        {
            members.Add(BuildMemberDocument(addedMember, false));
        }
        return config;
    }

    private static BsonDocument BuildMemberDocument(ReplicaMember member, bool writeArbiterFlag)
    {
        BsonDocument document = new BsonDocument();
        document.Add("_id", member.Id());
        document.Add("host", member.GetName());
        document.Add("priority", member.Priority());
        // arbiterOnly is left out for a non-arbiter unless writeArbiterFlag asks for an explicit
        // false.
        if (member.IsArbiter())
        {
            document.Add("arbiterOnly", true);
        }
        else if (writeArbiterFlag)
        {
            document.Add("arbiterOnly", false);
        }
        return document;
    }

    public void Reconfigure(ReplicaMember member)
    {
        BsonDocument config = this.BuildConfig(member, null, null);
        BsonDocument command = new BsonDocument();
        command.Add("replSetReconfig", config);
        this.server.RunDatabaseCommand(command);
        ClusterInfo clusterInfo = this.server.ClusterInfo;
        int version = clusterInfo.GetConfigVersion();
        clusterInfo.SetConfigVersion(version + 1);
    }

    public void RemoveMember(IEntityNode node)
    {
        BsonDocument config = this.BuildConfig(null, node.GetMember(), null);
        BsonDocument command = new BsonDocument();
        command.Add("replSetReconfig", config);
        try
        {
            this.server.RunDatabaseCommand(command);
        }
        catch (Exception exception)
        {
            // Any other failure propagates and leaves the cached version unchanged.
            if (!IsConnectionDropped(exception))
            {
                throw;
            }
        }
        ClusterInfo clusterInfo = this.server.ClusterInfo;
        int version = clusterInfo.GetConfigVersion();
        clusterInfo.SetConfigVersion(version + 1);
    }

    public void ReplaceMember(IEntityNode node, ReplicaMember member)
    {
        BsonDocument config = this.BuildConfig(null, null, member);
        BsonDocument command = new BsonDocument();
        command.Add("replSetReconfig", config);
        try
        {
            this.server.RunDatabaseCommand(command);
        }
        catch (Exception exception)
        {
            if (!IsConnectionDropped(exception))
            {
                throw;
            }
        }
        ClusterInfo clusterInfo = this.server.ClusterInfo;
        int version = clusterInfo.GetConfigVersion();
        clusterInfo.SetConfigVersion(version + 1);
    }
}
