/*
 * Runs a child process with stdin, stdout and stderr redirected as UTF-8 without a byte order
 * mark. Each non-empty stdout or stderr line, and the exit code, go to registered callbacks.
 * StartProcess must run before the members that read the process. WriteLine writes to the child's
 * stdin through a writer that Kill and the Exited handler both close and null under one lock, so
 * later writes are dropped.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

internal sealed class ProcessRunner
{
	private ValueCallback stderrEvent;
	/// <summary>
	/// Receives each non-empty standard output line from OutputDataReceived.
	/// </summary>
	private ValueCallback stdinEvent;
	/// <summary>
	/// Receives the process exit code when the process exits.
	/// </summary>
	private IndexHandler exitedEvent;
	private Process process;
	/// <summary>
	/// Null before StartProcess finishes and after exit or Kill; it is read and written only under
	/// _lock.
	/// </summary>
	private StreamWriter writer;
	private string fileName;
	private string arguments;
	private readonly object _lock = new object();

	public ProcessRunner()
	{
	}

	public void StartProcess(string fileName, string arguments)
	{
		// Passing false leaves out the byte order mark, so the first bytes sent to stdin are the
		// text itself.
		UTF8Encoding encoding = new UTF8Encoding(false);
		this.fileName = fileName;
		this.arguments = arguments;
		ProcessStartInfo processStartInfo = new ProcessStartInfo(fileName, arguments)
		{
			UseShellExecute = false,
			ErrorDialog = false,
			CreateNoWindow = true,
			StandardOutputEncoding = encoding,
			StandardErrorEncoding = encoding,
			RedirectStandardError = true,
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		this.process = new Process();
		// Without EnableRaisingEvents, Exited never fires, and the writer is then closed only by
		// Kill.
		this.process.EnableRaisingEvents = true;
		this.process.StartInfo = processStartInfo;
		this.process.Exited += new EventHandler((s, e) =>
		{
			// Exit listeners run before the writer is closed, on the thread that raises Exited.
			exitedEvent?.Invoke(process.ExitCode);
			lock (_lock)
			{
				if (writer != null)
				{
					writer.Close();
					writer = null;
				}
			}
		});
		this.process.OutputDataReceived += new DataReceivedEventHandler(OutputDataReceived);
		this.process.ErrorDataReceived += new DataReceivedEventHandler(ErrorDataReceived);
		this.process.Start();
		// Asynchronous reading starts only after Start. Without these calls, the data-received
		// handlers never fire.
		this.process.BeginOutputReadLine();
		this.process.BeginErrorReadLine();
		lock (_lock)
		{
			// The writer wraps the raw stdin stream so that text goes out with the BOM-less
			// encoding above.
			writer = new StreamWriter(this.process.StandardInput.BaseStream, encoding);
		}
	}

	private void ErrorDataReceived(object sender, DataReceivedEventArgs e)
	{
		// Null data, which marks the end of the stream, and empty lines are both dropped.
		if (!string.IsNullOrEmpty(e.Data) && stderrEvent != null)
		{
			stderrEvent(e.Data);
		}
	}

	private void OutputDataReceived(object sender, DataReceivedEventArgs e)
	{
		if (!string.IsNullOrEmpty(e.Data) && stdinEvent != null)
		{
			stdinEvent(e.Data);
		}
	}

	public void Kill()
	{
		// The writer is closed even when the process has already exited, so WriteLine does nothing
		// after Kill.
		if (IsRunning())
		{
			process.Kill();
		}
		lock (_lock)
		{
			if (writer != null)
			{
				writer.Close();
				writer = null;
			}
		}
	}

	public void WaitForExit()
	{
		// Needs StartProcess first, because process is null until then.
		process.WaitForExit();
	}

	public bool WaitForExit(int milliseconds)
	{
		// Returns false if the process is still running when the timeout passes.
		return process.WaitForExit(milliseconds);
	}

	public void WriteLine(string text)
	{
		lock (_lock)
		{
			// Text is written only while the writer exists and the process is alive; otherwise it
			// is silently dropped. The flush after each line makes the child see it at once.
			if (writer != null && IsRunning())
			{
				writer.WriteLine(text);
				writer.Flush();
			}
		}
	}

	public bool IsRunning()
	{
		try
		{
			// Any exception from HasExited counts as not running.
			return process != null && !process.HasExited;
		}
		catch
		{
			return false;
		}
	}

	public Process GetProcess()
	{
		return this.process;
	}

	public int GetExitCode()
	{
		// Process.ExitCode throws until the process has exited.
		return process.ExitCode;
	}

	public string GetFileName()
	{
		return fileName;
	}

	public string GetArguments()
	{
		return arguments;
	}

	public void AddErrorReceived
	(ValueCallback value)
	{
		ValueCallback x = this.stderrEvent;
		ValueCallback value2;
		do
		{
			value2 = x;
			ValueCallback value3 = (ValueCallback)Delegate.Combine(value2, value);
			x = Interlocked.CompareExchange(ref this.stderrEvent, value3, value2);
		}
		while (x != value2);
	}

	public void RemoveErrorReceived
	(ValueCallback value)
	{
		ValueCallback x = this.stderrEvent;
		ValueCallback value2;
		do
		{
			value2 = x;
			ValueCallback value3 = (ValueCallback)Delegate.Remove(value2, value);
			x = Interlocked.CompareExchange(ref this.stderrEvent, value3, value2);
		}
		while (x != value2);
	}

	public void AddOutputReceived
	(ValueCallback value)
	{
		ValueCallback x = this.stdinEvent;
		ValueCallback value2;
		do
		{
			value2 = x;
			ValueCallback value3 = (ValueCallback)Delegate.Combine(value2, value);
			x = Interlocked.CompareExchange(ref this.stdinEvent, value3, value2);
		}
		while (x != value2);
	}

	public void RemoveOutputReceived
	(ValueCallback value)
	{
		ValueCallback x = this.stdinEvent;
		ValueCallback value2;
		do
		{
			value2 = x;
			ValueCallback value3 = (ValueCallback)Delegate.Remove(value2, value);
			x = Interlocked.CompareExchange(ref this.stdinEvent, value3, value2);
		}
		while (x != value2);
	}

	public void AddExited
	(IndexHandler value)
	{
		IndexHandler x = this.exitedEvent;
		IndexHandler value2;
		do
		{
			value2 = x;
			IndexHandler value3 = (IndexHandler)Delegate.Combine(value2, value);
			x = Interlocked.CompareExchange(ref this.exitedEvent, value3, value2);
		}
		while (x != value2);
	}

	public void RemoveExited
	(IndexHandler value)
	{
		IndexHandler x = this.exitedEvent;
		IndexHandler value2;
		do
		{
			value2 = x;
			IndexHandler value3 = (IndexHandler)Delegate.Remove(value2, value);
			x = Interlocked.CompareExchange(ref this.exitedEvent, value3, value2);
		}
		while (x != value2);
	}
}
