/*
 * Classifies driver exceptions by error code and message text, letting callers tell authorization
 * failures, replica-set and mongos errors, and Atlas tier restrictions from other failures. Each
 * method is a static predicate on one exception.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;

public class MongoErrorCodes
{
	private const int QueryUnauthorizedCode = 16550;

	private const int ReplSetUnsupportedCode = 94;

	/// <summary>
	/// Dispatches on the exception's runtime type; any other exception type returns false.
	/// </summary>
	public static bool IsUnauthorizedOrQueryError(Exception exception)
	{
		if (exception is MongoQueryException)
		{
			return HasQueryErrorCode((MongoQueryException)exception);
		}
		if (exception is MongoCommandException)
		{
			return IsUnauthorized((MongoCommandException)exception);
		}
		return false;
	}

	/// <summary>
	/// True only when the query result is a document holding a numeric "code" equal to
	/// QueryUnauthorizedCode.
	/// </summary>
	public static bool HasQueryErrorCode(MongoQueryException exception)
	{
		if (!exception.QueryResult.IsBsonDocument)
		{
			return false;
		}
		if (!exception.QueryResult.AsBsonDocument.TryGetValue("code", out BsonValue value))
		{
			return false;
		}
		if (!value.IsNumeric)
		{
			return false;
		}
		return value.ToInt32() == QueryUnauthorizedCode;
	}

	/// <summary>
	/// Code 13 matches directly. Otherwise a case-sensitive text search is made, and the final
	/// "authorized" check also covers both earlier phrases.
	/// </summary>
	public static bool IsUnauthorized(MongoCommandException exception)
	{
		if (exception.Code == 13)
		{
			return true;
		}
		if (exception.Message.IndexOf("not authorized", StringComparison.InvariantCulture) != -1)
		{
			return true;
		}
		if (exception.Message.IndexOf("unauthorized", StringComparison.InvariantCulture) != -1)
		{
			return true;
		}
		return exception.Message.IndexOf("authorized", StringComparison.InvariantCulture) != -1;
	}

	public static bool IsReplSetUnsupported(MongoCommandException exception)
	{
		if (exception.Code == ReplSetUnsupportedCode)
		{
			return true;
		}
		// The message test applies only when the code is not ReplSetUnsupportedCode.
		if (exception.Message.IndexOf("--replSet", StringComparison.InvariantCulture) == -1)
		{
			return false;
		}
		return true;
	}

	public static bool IsMongosError(MongoCommandException exception)
	{
		return exception.Message.IndexOf(" mongos", StringComparison.InvariantCulture) != -1;
	}

	/// <summary>
	/// Both the code and the exact ErrorMessage text must match.
	/// </summary>
	public static bool IsAtlasQueryRestricted(MongoCommandException exception)
	{
		if (exception.Code != 8000)
		{
			return false;
		}
		if (exception.ErrorMessage != "cannot query that in this atlas tier")
		{
			return false;
		}
		return true;
	}

	public static bool IsAtlasRawAdminRestricted(MongoCommandException exception)
	{
		if (exception.Code != 8000)
		{
			return false;
		}
		if (exception.ErrorMessage != "cannot do raw queries on admin in atlas")
		{
			return false;
		}
		return true;
	}
}
