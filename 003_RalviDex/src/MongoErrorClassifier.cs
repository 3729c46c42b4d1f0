/*
 * Classifies MongoDB driver exceptions by numeric error code and by message text, so callers can
 * tell authorization, replica-set, mongos and Atlas restrictions apart. Each method is static,
 * takes one exception and returns false for anything it doesn't recognise.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class MongoErrorClassifier
{
    private const int ErrorCannotDoReplicaSetGetStatus = 16550;
    private const int ErrorNotRunningWithReplSetFlag = 94;

    public static bool IsAuthorizationError(Exception exception)
    {
        // A null or unrelated exception fails both casts and yields false. Query exceptions are
        // judged only by their result code, never by their message text.
        var queryException = exception as MongoQueryException;
        if (queryException != null)
        {
            return IsQueryFailureCode(queryException);
        }

        var commandException = exception as MongoCommandException;
        return commandException != null && IsUnauthorized(commandException);
    }

    public static bool IsQueryFailureCode(MongoQueryException ex)
    {
        // Any missing piece means false: a non-document result, no code field, or a non-numeric
        // code. A double code such as 16550.0 still matches after ToInt32.
        if (!ex.QueryResult.IsBsonDocument)
        {
            return false;
        }

        BsonValue code;
        if (!ex.QueryResult.AsBsonDocument.TryGetValue("code", out code))
        {
            return false;
        }

        if (!code.IsNumeric)
        {
            return false;
        }

        return code.ToInt32() == ErrorCannotDoReplicaSetGetStatus;
    }

    public static bool IsUnauthorized(MongoCommandException ex)
    {
        // InvariantCulture matching is case-sensitive, and any message containing "authorized",
        // including "unauthorized", counts.
        return 13 == ex.Code
            || ex.Message.IndexOf("not authorized", StringComparison.InvariantCulture) != -1
            || ex.Message.IndexOf("unauthorized", StringComparison.InvariantCulture) != -1
            || ex.Message.IndexOf("authorized", StringComparison.InvariantCulture) != -1;
    }

    public static bool IsReplSetNotConfigured(MongoCommandException ex)
    {
        return ErrorNotRunningWithReplSetFlag == ex.Code
            || ex.Message.IndexOf("--replSet", StringComparison.InvariantCulture) != -1;
    }

    public static bool IsMongosError(MongoCommandException exception)
    {
        // Because of the leading space, a message that begins with "mongos" does not match.
        return exception.Message.IndexOf(" mongos", StringComparison.InvariantCulture) != -1;
    }

    public static bool IsAtlasTierQueryRestricted(MongoCommandException exception)
    {
        return exception.Code == 8000 && exception.ErrorMessage == "cannot query that in this atlas tier";
    }

    public static bool IsAtlasAdminRawQueryRestricted(MongoCommandException exception)
    {
        return exception.Code == 8000 && exception.ErrorMessage == "cannot do raw queries on admin in atlas";
    }
}
