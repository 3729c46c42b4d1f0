/*
 * Checks a server profile's connectivity on a background task. It first probes TCP reachability
 * according to the connection mode: a direct host, a host behind an SSH hop, each replica set
 * member, or the hosts and ports a connector yields after ApplySrvSettings. It then opens the
 * connection itself through a credential builder. Every progress line is appended to a shared log
 * and raised through MessageLogged. When a run ends, OnFinished reports the result text, the
 * failure flag and the connection info through Finished on the captured synchronization context.
 * ResetStages sets a cancellation flag, which the checks poll between steps; a cancelled run is
 * not reported. The meta state's handler launches a process with the accumulated log.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

internal sealed class JobRunner : StatefulBase, IMetaSource, IPageActions
{
    private readonly IEditorState metaState;
    private readonly ISettingsProvider settingsProvider;
    private readonly IErrorLogger2 errorLogger;
    private readonly StringBuilder log;
    private string resultMessage;
    private string connectionInfo;
    private bool failed;
    /// <summary>
    /// Written by ResetStages and read by the worker running RunChecks. It is volatile so the
    /// worker sees the change without a lock.
    /// </summary>
    private volatile bool cancelled;
    /// <summary>
    /// Starts as an already completed task, so the first ContinueWith in AddMetaExtensions runs at
    /// once.
    /// </summary>
    private Task runTask = Task.FromResult(0);
    private readonly IStorageService storageService;

    private event StringBoolHandler MessageLogged;
    private event TextHandler2 Finished;

    public JobRunner(IStorageService storageService, ISettingsProvider settingsProvider, IErrorLogger2 errorLogger)
    {
        this.settingsProvider = settingsProvider ?? throw new ArgumentNullException(StringLookup.GetString(-1399406570));
        this.errorLogger = errorLogger ?? throw new ArgumentNullException(StringLookup.GetString(-1399406567));
        this.storageService = storageService ?? throw new ArgumentNullException(StringLookup.GetString(-1399406548));
        log = new StringBuilder();
        SecondaryStage().SetSelected(false);
        // The notifier's handler passes the settings description, a fixed string and the whole log
        // text to ProcessLauncher. A failure is shown through errorLogger instead of being thrown.
        var notifier = new StateNotifier(new PageEndHandler(() =>
        {
            try
            {
                ProcessLauncher.LaunchProcess(this.settingsProvider.GetDescription(), StringLookup.GetString(-1399405034), log.ToString());
            }
            catch (Exception ex)
            {
                this.errorLogger.ShowError(StringLookup.GetString(-1399405011) + ex.Message);
            }
        }));
        notifier.SetSelected(false);
        metaState = notifier;
        resultMessage = string.Empty;
    }

    public void AddMetaExtensions(ServerProfile settings)
    {
        PrimaryStage().SetText(StringLookup.GetString(-1399671547));
        // FromCurrentSynchronizationContext throws if the calling thread has no synchronization
        // context, so this must be called from such a thread, typically the UI thread.
        TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
        // A new run starts only after the previous run and its report have finished.
        runTask = runTask.ContinueWith(previous =>
        {
            // The per-run state is cleared inside the continuation rather than before it. This
            // keeps a previous run's OnFinished from reading values that belong to the new run.
            log.Clear();
            resultMessage = string.Empty;
            connectionInfo = string.Empty;
            failed = false;
            cancelled = false;
            // The task is created unstarted so the OnFinished continuation is attached before it
            // runs. RunChecks catches everything, so the continuation always sees a normally
            // completed task.
            var task = new Task(() => RunChecks(settings));
            Task finished = task.ContinueWith(OnFinished, scheduler);
            task.Start();
            return finished;
        }, scheduler).Unwrap();
        NotifyIfReady();
    }

    public override void ApplyChanges()
    {
        CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    protected override void ResetStages()
    {
        // The flag is raised before the base reset. A running check then aborts at its next
        // cancellation test, and OnFinished skips its report.
        cancelled = true;
        base.ResetStages();
    }

    /// <summary>
    /// Never throws. Any exception, including the OperationException used for cancellation, sets
    /// failed and turns into resultMessage. Success requires the mode-specific probes and
    /// TestConnection to both complete.
    /// </summary>
    private void RunChecks(ServerProfile settings)
    {
        try
        {
            ConnectionSettings7 connection = settings.Options;
            switch (connection.GetMode())
            {
                case ConnectionMode.Direct:
                case ConnectionMode.Sharded:
                    // When the host passes IsSpecialPrefix, the run ends before any probe,
                    // reported as failed with the exception's text.
                    if (ExpressionParser.IsSpecialPrefix(connection.PrimaryEntry.GetHost()))
                    {
                        throw new TaskCanceledException(StringLookup.GetString(-1399406537));
                    }
                    CheckEntry(connection.PrimaryEntry, connection.KeepAliveSeconds);
                    break;
                case ConnectionMode.ReplicaSet:
                {
                    // Members are probed one by one, and a failing member is only logged so the
                    // loop continues. For example, with 3 members and 1 reachable, the run goes on
                    // to TestConnection; with 0 of 3 reachable, EmptyResultException2(3) ends it.
                    int reachableMembers = 0;
                    for (int i = 0; i < connection.GetItems().Count; i++)
                    {
                        try
                        {
                            LogInfo($"{StringLookup.GetString(-1399406107)}{i + 1}");
                            CheckEntry(connection.GetItems()[i], connection.KeepAliveSeconds);
                            reachableMembers++;
                            LogInfo($"{StringLookup.GetString(-1399406333)}{i + 1}{StringLookup.GetString(-1399406298)}");
                        }
                        catch (OperationException)
                        {
                            // Rethrown so that cancellation is not swallowed by the general catch
                            // below and logged as a member failure.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            LogError(ex.Message + StringLookup.GetString(-1399676686));
                        }
                        // Tested after every member, whether its probe succeeded or failed.
                        if (cancelled)
                        {
                            throw new OperationException();
                        }
                    }
                    if (reachableMembers == 0)
                    {
                        throw new EmptyResultException2(connection.GetItems().Count);
                    }
                    break;
                }
                case ConnectionMode.Srv:
                {
                    LogInfo(StringLookup.GetString(-1399406293) + connection.GetFragment() + StringLookup.GetString(-1399768289));
                    var connector = new MongoConnector();
                    ConnectionSettingsMapper2.ApplyConnectionSettings(connection, connector);
                    // An empty placeholder is replaced with a looked-up default before the SRV
                    // settings are applied.
                    if (connector.GetPlaceholder() == string.Empty)
                    {
                        connector.SetPlaceholder(StringLookup.GetString(-1399710014));
                    }
                    connector.ApplySrvSettings();
                    LogInfo(StringLookup.GetString(-1399672818));
                    int reachableHosts = 0;
                    string[] hosts = connector.GetTags();
                    // hosts and ports are read as parallel arrays indexed by the same i, and the
                    // loop length comes from hosts.
                    int[] ports = connector.GetSizes();
                    for (int i = 0; i < hosts.Length; i++)
                    {
                        try
                        {
                            LogInfo($"{StringLookup.GetString(-1399406271)}{hosts[i]}{StringLookup.GetString(-1399684180)}{ports[i]}{StringLookup.GetString(-1399655142)}");
                            CheckPort(hosts[i], ports[i], connection.KeepAliveSeconds);
                            LogInfo(StringLookup.GetString(-1399672818));
                            reachableHosts++;
                            LogInfo($"{StringLookup.GetString(-1399406243)}{i + 1}{StringLookup.GetString(-1399406298)}");
                        }
                        catch (OperationException)
                        {
                            throw;
                        }
                        catch (Exception ex)
                        {
                            LogError(ex.Message + StringLookup.GetString(-1399676686));
                        }
                        if (cancelled)
                        {
                            throw new OperationException();
                        }
                    }
                    if (reachableHosts == 0)
                    {
                        throw new EmptyResultException2(hosts.Length);
                    }
                    break;
                }
                // Uri mode skips every port probe and goes straight to the connection test.
                case ConnectionMode.Uri:
                    break;
                default:
                    // An unlisted mode lands in the catch below and is reported as a failure.
                    throw new ArgumentOutOfRangeException();
            }

            // A last cancellation test before the connection test, which may take longer than the
            // probes.
            if (cancelled)
            {
                throw new OperationException();
            }
            TestConnection(settings);
            resultMessage = StringLookup.GetString(-1399406238);
        }
        catch (Exception ex)
        {
            failed = true;
            resultMessage = ProcessHelper.GetExceptionText(ex);
        }
    }

    /// <summary>
    /// With ExtraFlag set, the SSH host's port is probed first and then CheckTunnel reaches the
    /// entry's host and port through it. Otherwise the entry's host and port are probed directly.
    /// </summary>
    private void CheckEntry(ConnectionSettings5 entry, int timeoutSeconds)
    {
        if (entry.ExtraFlag)
        {
            LogInfo($"{StringLookup.GetString(-1399404914)}{entry.ExtraSettings.Host}{StringLookup.GetString(-1399684180)}{entry.ExtraSettings.Port}{StringLookup.GetString(-1399655142)}");
            CheckPort(entry.ExtraSettings.Host, (int)entry.ExtraSettings.Port, timeoutSeconds);
            LogInfo(StringLookup.GetString(-1399672818));
            if (cancelled)
            {
                throw new OperationException();
            }
            CheckTunnel(entry.ExtraSettings, entry.GetHost(), entry.GetPort(), timeoutSeconds);
            return;
        }

        LogInfo($"{StringLookup.GetString(-1399406271)}{entry.GetHost()}{StringLookup.GetString(-1399684180)}{entry.GetPort()}{StringLookup.GetString(-1399655142)}");
        CheckPort(entry.GetHost(), entry.GetPort(), timeoutSeconds);
        LogInfo(StringLookup.GetString(-1399672818));
    }

    private void TestConnection(ServerProfile settings)
    {
        var builder = (ProjectScriptBuilder)((Account)new CollectionNode2(settings, storageService, false, false, false, false, false)).GetCredential();
        try
        {
            LogInfo(StringLookup.GetString(-1399404896) + settings.GetTitle() + StringLookup.GetString(-1399768289));
            builder.Retry();
            LogInfo(StringLookup.GetString(-1399672818));
            if (cancelled)
            {
                throw new OperationException();
            }
            LogInfo(StringLookup.GetString(-1399404866));
            builder.ResetRetry();
            LogInfo(StringLookup.GetString(-1399672818));
        }
        finally
        {
            // Runs in finally, so connectionInfo is captured and StopRetry called even when Retry,
            // ResetRetry or a cancellation throws. Finished therefore gets connection info on
            // failures too.
            connectionInfo = builder.GetConnection().GetValue();
            builder.StopRetry();
        }
    }

    /// <summary>
    /// The timeout is given in seconds and converted to milliseconds, so 15 becomes 15000. A
    /// SocketException becomes ConnectionFailedException carrying host and port, and other
    /// exceptions pass through unchanged. The client is closed in every case.
    /// </summary>
    private static void CheckPort(string host, int port, int timeoutSeconds)
    {
        var client = new TcpClient();
        try
        {
            client.SendTimeout = timeoutSeconds * 1000;
            client.ReceiveTimeout = timeoutSeconds * 1000;
            client.Connect(host, port);
        }
        catch (SocketException)
        {
            throw new ConnectionFailedException(host, port);
        }
        finally
        {
            client.Close();
        }
    }

    private void CheckTunnel(ConnectionSettings8 sshSettings, string host, int port, int timeoutSeconds)
    {
        var tunnel = new SshConnection(sshSettings.Host);
        tunnel.SetSessionId(host);
        tunnel.SetTimeout((uint)port);
        tunnel.SetPort(sshSettings.Port);
        tunnel.SetUserName(sshSettings.UserName);
        tunnel.SetPassword(sshSettings.Password);
        tunnel.SetEnabled(sshSettings.UseSsl);
        tunnel.SetFileName(sshSettings.Database);
        tunnel.SetFolder(sshSettings.Collection);
        tunnel.SetTimeoutSeconds(timeoutSeconds);

        LogInfo($"{StringLookup.GetString(-1399404836)}{sshSettings.Host}{StringLookup.GetString(-1399684180)}{sshSettings.Port}{StringLookup.GetString(-1399655142)}");
        // The SSH host step runs outside the try below, so Reset is not reached when it throws.
        tunnel.Unlock();
        LogInfo(StringLookup.GetString(-1399672818));
        if (cancelled)
        {
            throw new OperationException();
        }
        try
        {
            LogInfo($"{StringLookup.GetString(-1399404804)}{host}{StringLookup.GetString(-1399684180)}{port}{StringLookup.GetString(-1399655142)}");
            tunnel.Lock();
            LogInfo(StringLookup.GetString(-1399672818));
        }
        finally
        {
            // Runs after Lock whether Lock succeeds or throws.
            tunnel.Reset();
        }
    }

    /// <summary>
    /// Called from RunChecks on the worker thread, so MessageLogged handlers run there and not on
    /// the UI thread. The false argument marks an informational line.
    /// </summary>
    private void LogInfo(string message)
    {
        log.AppendLine(message);
        MessageLogged?.Invoke(message, false);
    }

    private void LogError(string message)
    {
        log.AppendLine(message);
        // Same as LogInfo but passes true, marking the line as an error.
        MessageLogged?.Invoke(message, true);
    }

    public IEditorState GetMetaState()
    {
        return metaState;
    }

    public void AddMetaItem(StringBoolHandler handler)
    {
        MessageLogged += handler;
    }

    public void RemoveMetaItem(StringBoolHandler handler)
    {
        MessageLogged -= handler;
    }

    public void AddMetaHandler(TextHandler2 handler)
    {
        Finished += handler;
    }

    public void RemoveMetaHandler(TextHandler2 handler)
    {
        Finished -= handler;
    }

    /// <summary>
    /// Runs on the scheduler captured in AddMetaExtensions. The result is appended to the log so a
    /// later launch of the notifier's process includes it, and the meta state is selected exactly
    /// when the run failed.
    /// </summary>
    private void OnFinished(Task task)
    {
        if (cancelled)
        {
            return;
        }
        log.AppendLine(resultMessage);
        Finished?.Invoke(resultMessage, failed, connectionInfo);
        PrimaryStage().SetText(StringLookup.GetString(-1399671800));
        GetMetaState().SetSelected(failed);
    }
}
