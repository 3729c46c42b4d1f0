/*
 * Keeps one in-memory logger per category name, matched without regard to case, and joins their
 * text on request. The _isEnabled flag is passed to a logger only when it is first created, so
 * EnableAll and DisableAll set the starting state for later loggers and also call into each
 * existing one.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using Microsoft.Extensions.Logging;

[ProviderAlias("ConnectLogger")]
internal sealed class ConnectLoggerProvider : ILoggerProvider
{
    private readonly ConcurrentDictionary<string, InMemoryLogger> _loggers =
        new ConcurrentDictionary<string, InMemoryLogger>(StringComparer.OrdinalIgnoreCase);

    private bool _isEnabled = false;

    public ConnectLoggerProvider()
    {
    }

    public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
    {
        // Asking for "app" after "App" returns the same logger. Under contention the factory may
        // run more than once, but only one instance is kept.
        return _loggers.GetOrAdd(categoryName, name => new InMemoryLogger(name, _isEnabled));
    }

    public void Dispose()
    {
        _loggers.Clear();
    }

    public string GetLogText()
    {
        var sb = new StringBuilder();

        foreach (var logger in _loggers.Values)
        {
            sb.AppendLine(logger.GetLog());
        }

        // Each logger's text is followed by a line break; with no loggers the result is an empty
        // string.
        return sb.ToString();
    }

    public void EnableAll()
    {
        foreach (var logger in _loggers.Values)
        {
            logger.Disable();
        }

        _isEnabled = true;
    }

    public void DisableAll()
    {
        foreach (var logger in _loggers.Values)
        {
            logger.Reset();
        }

        _isEnabled = false;
    }
}
