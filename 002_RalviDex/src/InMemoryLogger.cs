/*
 * Stores formatted log messages in memory, joined by line breaks, with a fixed prefix on each one.
 * A single flag turns logging on or off for every level. Log, GetLog and Reset share one lock, so
 * appends, reads and clears do not interleave.
 */
using System;
using System.Text;
using Microsoft.Extensions.Logging;

internal sealed class InMemoryLogger : Microsoft.Extensions.Logging.ILogger
{
	private readonly string prefix;
	private bool disabled;
	private readonly StringBuilder buffer = new StringBuilder();
	private readonly object _lock = new object();

	public InMemoryLogger(string prefix, bool disabled)
	{
		this.prefix = prefix ?? string.Empty;
		this.disabled = disabled;
	}

	public IDisposable BeginScope<TState>(TState state)
	{
		// No scope object is returned.
		return null;
	}

	public bool IsEnabled(LogLevel logLevel)
	{
		// The level is ignored; only the disabled flag decides.
		return !disabled;
	}

	public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
	{
		if (!IsEnabled(logLevel))
		{
			return;
		}
		string line = prefix + StringLookup.GetString(-1399715818) + formatter.Invoke(state, exception);
		lock (_lock)
		{
			// A line break goes before every message except the first, so two calls give "a", a
			// line break, "b", with no trailing line break.
			if (buffer.Length != 0)
			{
				buffer.AppendLine();
			}
			buffer.Append(line);
		}
	}

	public string GetLog()
	{
		lock (_lock)
		{
			return buffer.ToString();
		}
	}

	public void Disable()
	{
		disabled = true;
	}

	public void Reset()
	{
		// The buffer is cleared under the lock that Log and GetLog use.
		lock (_lock)
		{
			buffer.Clear();
		}
		disabled = false;
	}
}
