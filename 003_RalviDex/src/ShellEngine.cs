using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal class ShellEngine
{
	private ShellExitHandler exited;
	private ShellOutputHandler outputReceived;
	private ShellErrorHandler errorReceived;
	private ShellBusyHandler finished;
	private ProcessRunner processRunner;
	private volatile bool moreResults = false;
	private volatile bool isActive = false;
	private volatile bool isBusy = false;
	private volatile bool stopRequested = false;
	private const string PromptMarker = "## shell_engine_is_ready_for_MongoManager";
	private const string ReadyMessage = "shell is ready to work with MongoManager";
	private const string MoreResultsMessage = "Type \"it\" for more";
	private const string MoreResultsCommand = "it";
	private const string ContinuationPrompt = "...";
	private readonly object lockObject = new object();

	internal void Run(string shellExe, string shellArguments, int timeoutMs, List<TextRange> statements, ShellStartHandler onStarted)
	{
		if (shellExe == null)
		{
			throw new ArgumentNullException("shellExe");
		}
		if (shellArguments == null)
		{
			throw new ArgumentNullException("shellArguments");
		}
		this.stopRequested = false;
		this.isActive = false;
		this.isBusy = false;
		StringBuilder output = new StringBuilder();
		object syncRoot = new object();
		bool readyReceived = false;
		string result = string.Empty;
		bool failed = false;
		Task task = new Task(delegate
		{
			this.processRunner = new ProcessRunner();
			ValueCallback onError = delegate(string line)
			{
				lock (syncRoot)
				{
					output.AppendLine("Error: " + line);
				}
			};
			ValueCallback onOutput = delegate(string line)
			{
				lock (syncRoot)
				{
					if (line == PromptMarker)
					{
						readyReceived = true;
					}
					else if (line != ReadyMessage)
					{
						output.AppendLine(line);
					}
				}
			};
			IndexHandler onExit = delegate(int exitCode)
			{
				lock (syncRoot)
				{
					output.AppendLine(string.Format("Failed: Shell engine returns {0}.", exitCode));
					failed = true;
				}
			};
			this.processRunner.AddErrorReceived(onError);
			this.processRunner.AddOutputReceived(onOutput);
			this.processRunner.AddExited(onExit);
			List<StatusHint> commands = new List<StatusHint>();
			commands.Add(new StatusHint(string.Format("var prompt = function() {{print(\"{0}\"); return \">\"; }}", PromptMarker), ""));
			statements.ForEach(delegate(TextRange statement)
			{
				commands.Add(new StatusHint(statement.Text, (statement.Tag as string) ?? string.Empty));
			});
			try
			{
				this.processRunner.StartProcess(shellExe, shellArguments);
				foreach (StatusHint current in commands)
				{
					if (this.stopRequested)
					{
						break;
					}
					readyReceived = false;
					if (current.Hint() != string.Empty)
					{
						lock (syncRoot)
						{
							output.AppendLine(current.Hint());
						}
					}
					this.processRunner.WriteLine(current.Text());
					int remaining = timeoutMs;
					while (!this.stopRequested)
					{
						Thread.Sleep(20);
						remaining -= 20;
						lock (syncRoot)
						{
							if (failed || readyReceived)
							{
								result = output.ToString();
								break;
							}
							if (remaining <= 0)
							{
								output.AppendLine("Failed: timed out.");
								result = output.ToString();
								failed = true;
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				lock (syncRoot)
				{
					output.AppendLine(string.Format("Failed: {0}", ex.Message));
					result = output.ToString();
					failed = true;
				}
			}
			this.processRunner.RemoveErrorReceived(onError);
			this.processRunner.RemoveOutputReceived(onOutput);
			this.processRunner.RemoveExited(onExit);
			if (failed || this.stopRequested)
			{
				if (this.processRunner.IsRunning())
				{
					this.processRunner.Kill();
				}
			}
		});
		TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
		task.ContinueWith(delegate(Task completed)
		{
			if (this.stopRequested)
			{
				return;
			}
			if (!failed)
			{
				this.isActive = true;
				this.processRunner.AddErrorReceived(new ValueCallback(this.OnErrorLine));
				this.processRunner.AddOutputReceived(new ValueCallback(this.OnOutputLine));
				this.processRunner.AddExited(new IndexHandler(this.OnProcessExit));
			}
			onStarted?.Invoke(result, failed);
		}, scheduler);
		task.Start();
	}

	internal void SendInput(string command)
	{
		if (!this.isActive)
		{
			if (this.errorReceived != null)
			{
				this.errorReceived("Shell engine is not active. Please reopen the Shell tool." + Environment.NewLine);
			}
			return;
		}
		this.isBusy = true;
		this.moreResults = false;
		this.stopRequested = false;
		try
		{
			this.processRunner.WriteLine(command);
		}
		catch (Exception ex)
		{
			if (this.errorReceived != null)
			{
				this.errorReceived(ex.Message + Environment.NewLine);
			}
			this.Shutdown();
		}
	}

	internal void WaitAndStop()
	{
		this.stopRequested = true;
		if (this.isActive && this.isBusy)
		{
			int remaining = 5000;
			while (this.isActive)
			{
				if (!this.isBusy || remaining <= 0)
				{
					break;
				}
				Thread.Sleep(100);
				remaining -= 100;
			}
			if (this.isBusy)
			{
				this.Shutdown();
			}
		}
	}

	internal void Shutdown()
	{
		if (this.isActive && !this.isBusy)
		{
			this.processRunner.WriteLine("quit()");
			this.processRunner.WaitForExit(200);
		}
		if (this.isActive && this.processRunner != null)
		{
			this.processRunner.Kill();
		}
	}

	private void OnOutputLine(string line)
	{
		if (!this.isActive)
		{
			return;
		}
		lock (lockObject)
		{
			if (line == ReadyMessage)
			{
				return;
			}
			if (line == PromptMarker)
			{
				if (this.moreResults && !this.stopRequested)
				{
					this.moreResults = false;
					this.processRunner.WriteLine(MoreResultsCommand);
				}
				else
				{
					this.OnIdle();
				}
			}
			else if (line == MoreResultsMessage)
			{
				this.moreResults = true;
			}
			else if (line == ContinuationPrompt)
			{
				this.Shutdown();
			}
			else if (this.outputReceived != null)
			{
				this.outputReceived(line + Environment.NewLine);
			}
		}
	}

	private void OnErrorLine(string line)
	{
		lock (lockObject)
		{
			if (this.isActive)
			{
				if (this.errorReceived != null)
				{
					this.errorReceived(line + Environment.NewLine);
				}
			}
		}
	}

	private void OnProcessExit(int exitCode)
	{
		this.processRunner.RemoveErrorReceived(new ValueCallback(this.OnErrorLine));
		this.processRunner.RemoveOutputReceived(new ValueCallback(this.OnOutputLine));
		this.processRunner.RemoveExited(new IndexHandler(this.OnProcessExit));
		this.isActive = false;
		this.isBusy = false;
		if (this.exited != null)
		{
			this.exited();
		}
	}

	private void OnIdle()
	{
		this.isBusy = false;
		if (this.finished != null)
		{
			this.finished();
		}
	}

	[SpecialName]
	internal void AddExited(ShellExitHandler handler)
	{
		ShellExitHandler current = this.exited;
		ShellExitHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellExitHandler>(ref this.exited, (ShellExitHandler)Delegate.Combine(previous, handler), previous);
		}
		while (current != previous);
	}
	[SpecialName]
	internal void RemoveExited(ShellExitHandler handler)
	{
		ShellExitHandler current = this.exited;
		ShellExitHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellExitHandler>(ref this.exited, (ShellExitHandler)Delegate.Remove(previous, handler), previous);
		}
		while (current != previous);
	}
	[SpecialName]
	internal void AddOutputReceived(ShellOutputHandler handler)
	{
		ShellOutputHandler current = this.outputReceived;
		ShellOutputHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellOutputHandler>(ref this.outputReceived, (ShellOutputHandler)Delegate.Combine(previous, handler), previous);
		}
		while (current != previous);
	}
	[SpecialName]
	internal void RemoveOutputReceived(ShellOutputHandler handler)
	{
		ShellOutputHandler current = this.outputReceived;
		ShellOutputHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellOutputHandler>(ref this.outputReceived, (ShellOutputHandler)Delegate.Remove(previous, handler), previous);
		}
		while (current != previous);
	}
	[SpecialName]
	internal void AddErrorReceived(ShellErrorHandler handler)
	{
		ShellErrorHandler current = this.errorReceived;
		ShellErrorHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellErrorHandler>(ref this.errorReceived, (ShellErrorHandler)Delegate.Combine(previous, handler), previous);
		}
		while (current != previous);
	}
	[SpecialName]
	internal void RemoveErrorReceived(ShellErrorHandler handler)
	{
		ShellErrorHandler current = this.errorReceived;
		ShellErrorHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellErrorHandler>(ref this.errorReceived, (ShellErrorHandler)Delegate.Remove(previous, handler), previous);
		}
		while (current != previous);
	}
	[SpecialName]
	internal void AddFinished(ShellBusyHandler handler)
	{
		ShellBusyHandler current = this.finished;
		ShellBusyHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellBusyHandler>(ref this.finished, (ShellBusyHandler)Delegate.Combine(previous, handler), previous);
		}
		while (current != previous);
	}
	[SpecialName]
	internal void RemoveFinished(ShellBusyHandler handler)
	{
		ShellBusyHandler current = this.finished;
		ShellBusyHandler previous;
		do
		{
			previous = current;
			current = Interlocked.CompareExchange<ShellBusyHandler>(ref this.finished, (ShellBusyHandler)Delegate.Remove(previous, handler), previous);
		}
		while (current != previous);
	}
}
