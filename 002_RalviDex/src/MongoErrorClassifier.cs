/*
 * Sorts MongoDB driver exceptions into unauthorized, unsupported, unavailable, conflict and code
 * 8000 cases. Each check compares numeric server codes, or looks in the message for fixed strings
 * from StringLookup. The general IsUnauthorized picks a typed overload by exception type.
 * IsAccessRestricted combines several of the command checks into one answer.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// Classifies server and driver errors.
/// </summary>
internal sealed class MongoErrorClassifier2
{
	public MongoErrorClassifier2()
	{
	}

	/// <summary>
	/// Types are tested in the order query, command, connection, then CacheException. Any other
	/// exception, and null, gives false.
	/// </summary>
	public static bool IsUnauthorized(Exception exception)
	{
		if (exception is MongoQueryException queryException)
		{
			return IsUnauthorized(queryException);
		}
		if (exception is MongoCommandException commandException)
		{
			return IsUnauthorized(commandException);
		}
		if (exception is MongoConnectionException connectionException)
		{
			return IsUnauthorized(connectionException);
		}
		return exception is CacheException cacheException && IsUnauthorized(cacheException);
	}

	public static bool IsUnauthorized(MongoQueryException exception)
	{
		// A result that is not a document has no code field to read, so it gives false.
		if (!exception.QueryResult.IsBsonDocument)
		{
			return false;
		}
		// The code field must exist and be numeric. A code stored as the string "16550" gives
		// false, while the int 16550 or the double 16550.0 gives true.
		if (!exception.QueryResult.AsBsonDocument.TryGetValue(StringLookup.GetString(-1399715736), out BsonValue code))
		{
			return false;
		}
		if (!code.IsNumeric)
		{
			return false;
		}
		return code.ToInt32() == 16550;
	}

	public static bool IsUnauthorized(MongoCommandException exception)
	{
		// True for code 13, or when the message contains any of four looked-up strings, ignoring
		// case. The first match ends the check.
		return exception.Code == 13
			|| exception.Message.IndexOf(StringLookup.GetString(-1399715725), StringComparison.InvariantCultureIgnoreCase) != -1
			|| exception.Message.IndexOf(StringLookup.GetString(-1399715448), StringComparison.InvariantCultureIgnoreCase) != -1
			|| exception.Message.IndexOf(StringLookup.GetString(-1399715401), StringComparison.InvariantCultureIgnoreCase) != -1
			|| exception.Message.IndexOf(StringLookup.GetString(-1399715390), StringComparison.InvariantCultureIgnoreCase) != -1;
	}

	public static bool IsUnauthorized(MongoConnectionException exception)
	{
		// The message is searched without regard to case, with the same looked-up string that the
		// CacheException overload uses.
		return exception.Message.IndexOf(StringLookup.GetString(-1399715373), StringComparison.InvariantCultureIgnoreCase) != -1;
	}

	public static bool IsUnauthorized(CacheException exception)
	{
		return exception.Message.IndexOf(StringLookup.GetString(-1399715373), StringComparison.InvariantCultureIgnoreCase) != -1;
	}

	public static bool IsUnsupportedCommand(MongoCommandException exception)
	{
		// Codes 94, 93, 59 and 115 each match. The message search here is case-sensitive, unlike
		// the one in IsUnauthorized.
		return exception.Code == 94
			|| exception.Code == 93
			|| exception.Code == 59
			|| exception.Code == 115
			|| exception.Message.IndexOf(StringLookup.GetString(-1399715562), StringComparison.InvariantCulture) != -1;
	}

	public static bool HasKnownMessage(MongoCommandException exception)
	{
		return exception.Message.IndexOf(StringLookup.GetString(-1399715546), StringComparison.InvariantCulture) != -1;
	}

	public static bool IsAtlasCommandNotAllowed(MongoCommandException exception)
	{
		// ErrorMessage must equal the looked-up string exactly. Code 8000 with any other message
		// gives false here.
		return exception.Code == 8000 && exception.ErrorMessage == StringLookup.GetString(-1399715532);
	}

	public static bool IsAtlasUnauthorized(MongoCommandException exception)
	{
		return exception.Code == 8000 && exception.ErrorMessage == StringLookup.GetString(-1399715489);
	}

	public static bool IsAccessRestricted(MongoException exception)
	{
		// Only query exceptions that pass the code check count. Other exceptions that are not
		// command exceptions give false.
		if (exception is MongoQueryException queryException && IsUnauthorized(queryException))
		{
			return true;
		}
		if (!(exception is MongoCommandException commandException))
		{
			return false;
		}
		// Any code 8000 passes through IsAtlasError, whatever its message.
		return IsAtlasCommandNotAllowed(commandException)
			|| IsAtlasUnauthorized(commandException)
			|| IsUnauthorized(commandException)
			|| IsCommandUnavailable(commandException)
			|| IsAtlasError(commandException);
	}

	public static bool IsCommandConflict(MongoCommandException exception)
	{
		return exception.Code == 193;
	}

	public static bool IsCommandUnavailable(MongoCommandException exception)
	{
		// Code 59 is enough on its own. Code 115 counts only when the message contains one of two
		// looked-up strings, and string.Contains compares those with case.
		if (exception.Code == 59)
		{
			return true;
		}
		if (exception.Message.Contains(StringLookup.GetString(-1399714163)) && exception.Code == 115)
		{
			return true;
		}
		if (exception.Message.Contains(StringLookup.GetString(-1399714133)) && exception.Code == 115)
		{
			return true;
		}
		return false;
	}

	public static bool IsAtlasError(MongoCommandException exception)
	{
		return exception.Code == 8000;
	}

	public static bool IsKnownErrorMessage(MongoCommandException exception)
	{
		// This is an exact comparison of ErrorMessage, not a search in Message.
		return exception.ErrorMessage == StringLookup.GetString(-1399714095);
	}
}
