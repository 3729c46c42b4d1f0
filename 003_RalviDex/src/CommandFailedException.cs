/*
 * Converts a driver command result into a CommandFailedException, using the server's error message
 * when present and a generic message when only Ok is false.
 */
using MongoDB.Driver;
using System;

internal class CommandFailedException : Exception {
    public CommandFailedException(string message)
        : base(message) {
    }

    public static void ThrowIfFailed(MongoDB.Driver.CommandResult commandResult) {
        string errorMessage = commandResult.ErrorMessage;
        if(errorMessage != null) {
            throw new CommandFailedException(errorMessage);
        }

        if(!commandResult.Ok) {
            throw new CommandFailedException("Command failed.");
        }
    }
}
