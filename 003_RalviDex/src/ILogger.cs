/*
 * Logging contract for exceptions, plain messages and categorized messages, where TryLog reports
 * success.
 */
using System;

public interface ILogger
{
    void LogError(Exception exception);

    void LogMessage(string message);

    void LogEntry(string message, string category);

    bool TryLog(string message, string category, string source);
}
