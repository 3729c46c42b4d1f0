/*
 * Wraps a failed database listing in an exception whose message is the inner error's text followed
 * by advice to list the accessible databases in the connection settings. The inner exception is
 * kept for callers that need the original error.
 */
using System;

internal class NonAdminAccessException : Exception
{
	internal NonAdminAccessException(Exception innerException) : base(string.Format("{0}\r\n\r\nNoSQL Manager advice: It seems you are connecting with a non-admin user and have no privileges to show all the server databases.\r\nIn this case you should edit your connection (Edit MongoDB Connection button in the Main Menu), select Databases on the left panel and specify databases you have access to.", innerException.Message), innerException)
	{
	}

	private const string MessageFormat = "{0}\r\n\r\nNoSQL Manager advice: It seems you are connecting with a non-admin user and have no privileges to show all the server databases.\r\nIn this case you should edit your connection (Edit MongoDB Connection button in the Main Menu), select Databases on the left panel and specify databases you have access to.";
}
