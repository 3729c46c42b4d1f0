/*
 * Adds, removes or updates one replica set member by sending a full replSetReconfig command. Each
 * call rebuilds the whole member array from the server's current entries and applies the single
 * change. The version is ClusterInfo's total count plus one. After the command, the count itself
 * is raised by one, so the next reconfig document carries the next version. Remove and update also
 * accept one EndOfStreamException as completion.
 */
#region Using Directives

using System;
using System.IO;
using MongoDB.Bson;

#endregion

internal class ReplicaSetReconfigurer : IMappingSink
{
    #region Fields

    private readonly IServer _server;

    #endregion

    #region Constructor

    internal ReplicaSetReconfigurer(IServer server)
    {
        if (server == null)
            throw new ArgumentNullException("server");

        _server = server;
    }
    #endregion

    #region IMappingSink Members

    public void AddMapping(ReplicaSetMember addMember)
    {
        var replSetReconfig = CreateReconfigDocument(addMember, null, null);
        var command = new BsonDocument();
        command.Add("replSetReconfig", replSetReconfig);
        // An exception here propagates before the count is raised, so a failed add leaves the
        // version count unchanged.
        _server.RunDatabaseCommand(command);

        var configVersion = _server.ClusterInfo;
        configVersion.SetTotalCount(configVersion.GetTotalCount() + 1);
    }

    public void SetMapping(IMappingEntry removedMember)
    {
        var replSetReconfig = CreateReconfigDocument(null, removedMember.Mapping(), null);
        var command = new BsonDocument();
        command.Add("replSetReconfig", replSetReconfig);
        try
        {
            _server.RunDatabaseCommand(command);
        }
        catch (Exception ex)
        {
            // Only the end-of-stream case from IsUpdateException is swallowed; any other error is
            // rethrown and the count is not raised.
            if (!IsUpdateException(ex))
                throw;
        }
        var configVersion = _server.ClusterInfo;
        configVersion.SetTotalCount(configVersion.GetTotalCount() + 1);
    }

    public void UpdateMapping(IMappingEntry entry, ReplicaSetMember updateMember)
    {
        var replSetReconfig = CreateReconfigDocument(null, null, updateMember);
        var command = new BsonDocument();
        command.Add("replSetReconfig", replSetReconfig);
        try
        {
            _server.RunDatabaseCommand(command);
        }
        catch (Exception ex)
        {
            if (!IsUpdateException(ex))
                throw;
        }
        var configVersion = _server.ClusterInfo;
        configVersion.SetTotalCount(configVersion.GetTotalCount() + 1);
    }

    #endregion

    #region Methods

    private BsonDocument CreateReconfigDocument(ReplicaSetMember addMember, ReplicaSetMember removedMember, ReplicaSetMember updateMember)
    {
        var document = new BsonDocument();
        document.Add("_id", _server.ClusterInfo.GetDefaultDatabase());
        // With a total count of 3 the document says version 4, and the calling method then raises
        // the count to 4.
        document.Add("version", _server.ClusterInfo.GetTotalCount() + 1);
        var membersArray = new BsonArray();

        document.Add("members", membersArray);

        foreach (IMappingEntry member in _server.Collections)
        {
            ReplicaSetMember prop = member.Mapping();

            bool isUpdateMember = false;

            // The removed member is matched by reference identity, not by value, so an equal copy
            // would not be removed.
            if (removedMember != null && ReferenceEquals(member.Mapping(), removedMember))
                // Removed member is left out of the array
                prop = null;

            // The updated member is matched by member id and replaces the current entry's data; it
            // is flagged so CreateReconfigMember writes an explicit arbiterOnly value.
            if (updateMember != null && member.Mapping().GetMemberId() == updateMember.GetMemberId())
            {
                // Updated member replaces the current one
                prop = updateMember;
                isUpdateMember = true;
            }
            if (prop != null)
            {
                // Add element as array member
                BsonDocument bdMember = CreateReconfigMember(prop, isUpdateMember);
                membersArray.Add(bdMember);
            }
        }
        // The new member is appended after all existing members, with the id it carries (a fresh
        // ReplicaSetMember has -1).
        if (addMember != null)
            // If addMember exists add element as array member
            membersArray.Add(CreateReconfigMember(addMember, false));

        return document;
    }

    private static BsonDocument CreateReconfigMember(ReplicaSetMember addMember, bool isUpdateMember)
    {
        BsonDocument result = new BsonDocument();
        result.Add("_id", addMember.GetMemberId());
        result.Add("host", addMember.GetName());
        result.Add("priority", addMember.GetPriority());
        // arbiterOnly is written as true for arbiters and as false only for an updated member;
        // otherwise the field is left out.
        if (addMember.IsArbiterOnly())
        {
            result.Add("arbiterOnly", true);
        }
        else if (isUpdateMember)
        {
            result.Add("arbiterOnly", false);
        }
        return result;
    }

    private static bool IsUpdateException(Exception exception)
    {
        // Both the exception type and its exact message must match; the same type with any other
        // message is still rethrown.
        return exception is EndOfStreamException &&
            (exception.Message == "Attempted to read past the end of the stream.");
    }

    #endregion
}
