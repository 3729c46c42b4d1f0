/*
 * Exception type for database-wrapper failures; ThrowOnError turns a command result into one,
 * preferring the server's message over "Command failed.".
 */
using MongoDB.Driver;
using System;

public class WrapperException : Exception
{
	public WrapperException(string message)
		: base(message)
	{
	}

	public static void ThrowOnError(MongoDB.Driver.CommandResult commandResult)
	{
		string errorMessage = commandResult.ErrorMessage;
		if (errorMessage != null)
		{
			throw new WrapperException(errorMessage);
		}
		if (!commandResult.Ok)
		{
			throw new WrapperException("Command failed.");
		}
	}
}
