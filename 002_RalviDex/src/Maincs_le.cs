/*
 * Watches a connection while it resolves an address text for the attached user store, then reports
 * success or failure to registered handlers. It also converts TimeKind values to lookup strings
 * and back. Reset subscribes to storage changes and reads the connection mode. A standalone entry
 * without the extra flag, or an enabled replica set, gets its address computed at once. Otherwise
 * an SSH tunnel is opened on a worker task, and the callbacks are sent back through the captured
 * synchronization context. Execute marks the watcher stopped, unsubscribes, closes the tunnel and
 * drops all handlers. Removing the watched store from storage deactivates the watcher.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

internal sealed class ConnectionWatcher : CommandBase2, IPageFilter, IDataNode
{
    /// <summary>
    /// Both handler fields are changed through the lock-free add/remove loops below and are invoked
    /// either directly from Reset or on the captured context.
    /// </summary>
    private FinishHandler completed;
    private StringCallback failed;
    private readonly IStorageService storageService;
    private IUserStore userStore;
    private SshConnection sshConnection;
    private string addressText;
    /// <summary>
    /// Volatile because the worker task and the posted callbacks read it while Execute may set it
    /// on another thread.
    /// </summary>
    private volatile bool stopped;

    public ConnectionWatcher (IStorageService storageService)
    {
        if (storageService == null)
            throw new ArgumentNullException (StringLookup.GetString (-1399391283));
        this.storageService = storageService;
    }

    public override void Reset ()
    {
        storageService.AddChangedHandler (new EntryCallback (OnNodeChanged));
        // userStore must already be set through AttachSource, since it is dereferenced here
        // without a check.
        SetText (userStore.GetTooltip () + StringLookup.GetString (-1399391280));
        base.Reset ();
        // Cleared after base.Reset, so a stop left over from an earlier Execute does not suppress
        // this run's callbacks.
        stopped = false;
        ConnectionSettings7 settings = userStore.GetConnection ().Options;

        switch (settings.GetMode ())
        {
            case ConnectionMode.Standalone:
            case ConnectionMode.StandaloneSrv:
                if (!settings.PrimaryEntry.ExtraFlag) {
                    // The port shown is the entry's port plus 1000, so port 27017 becomes 28017.
                    addressText = string.Concat (StringLookup.GetString (-1399391252), settings.PrimaryEntry.GetHost (), StringLookup.GetString (-1399684180), settings.PrimaryEntry.GetPort () + 1000, StringLookup.GetString (-1399411690));
                    completed?.Invoke ();
                    return;
                }
                StartTunnel (settings.PrimaryEntry);
                return;
            case ConnectionMode.ReplicaSet:
            case ConnectionMode.ReplicaSetSrv:
                // A replica set needs an enabled store; otherwise only the failure handlers run
                // and no address is set.
                if (!userStore.IsEnabled ()) {
                    failed?.Invoke (StringLookup.GetString (-1399658434) + userStore.GetTooltip () + StringLookup.GetString (-1399391246));
                    return;
                }
                // Uses the first element of both lists, so an empty list throws here.
                addressText = string.Concat (StringLookup.GetString (-1399391252), userStore.GetDatabaseNames ()[0], StringLookup.GetString (-1399684180), userStore.GetVersionNumbers ()[0] + 1000, StringLookup.GetString (-1399411690));
                completed?.Invoke ();
                return;
            default:
                // Any other mode is rejected, and no handler is invoked.
                throw new ArgumentOutOfRangeException ();
        }
    }

    public void AttachSource (IUserStore source)
    {
        userStore = source;
    }

    protected override bool CanExecute ()
    {
        return true;
    }

    protected override void Execute ()
    {
        stopped = true;
        // A new delegate built over the same instance and method compares equal to the one that
        // Reset added.
        storageService.RemoveChangedHandler (new EntryCallback (OnNodeChanged));
        CloseTunnel ();
        failed = null;
        completed = null;
    }

    protected override string GetTitle2 ()
    {
        return ElementHelpers.BuildDescription (GetStyle ());
    }

    /// <summary>
    /// Copies the extra settings into a new tunnel and sets its timeout to the entry's port plus
    /// 1000, for example 27017 becomes 28017. After Lock, the address text is built from the
    /// tunnel's timeout value.
    /// </summary>
    private void StartTunnel (ConnectionSettings5 settings)
    {
        SshConnection tunnel = new SshConnection (settings.ExtraSettings.Host);
        tunnel.SetPort (settings.ExtraSettings.Port);
        tunnel.SetUserName (settings.ExtraSettings.UserName);
        tunnel.SetPassword (settings.ExtraSettings.Password);
        tunnel.SetEnabled (settings.ExtraSettings.UseSsl);
        tunnel.SetFileName (settings.ExtraSettings.Database);
        tunnel.SetFolder (settings.ExtraSettings.Collection);
        tunnel.SetSessionId (settings.GetHost ());
        tunnel.SetTimeout ((uint)(settings.GetPort () + 1000));
        sshConnection = tunnel;

        // The context is captured on the calling thread, because the worker task has to hand its
        // callbacks back to it.
        SynchronizationContext syncContext = SynchronizationContext.Current;
        Task.Factory.StartNew (() => {
            try {
                sshConnection.Lock ();
                addressText = string.Concat (StringLookup.GetString (-1399391307), sshConnection.GetTimeout (), StringLookup.GetString (-1399411690));
                // stopped is checked before Send and again inside the callback, because Execute
                // may run on the context thread between the two checks.
                if (!stopped) {
                    syncContext.Send (state => {
                        if (!stopped)
                            completed?.Invoke ();
                    }, null);
                }
            }
            catch (Exception ex) {
                // Clearing the field leaves CloseTunnel with nothing to reset after a failed Lock.
                sshConnection = null;
                if (!stopped) {
                    syncContext.Send (state => {
                        if (!stopped)
                            failed?.Invoke (ex.Message);
                    }, null);
                }
            }
        });
    }

    private void CloseTunnel ()
    {
        if (sshConnection != null) {
            sshConnection.Reset ();
            sshConnection = null;
        }
    }

    private void OnNodeChanged (INodeBase node, ChangeKind kind)
    {
        // Only the removal of this watcher's own store triggers deactivation, and other nodes or
        // change kinds are ignored.
        if (ReferenceEquals (node, userStore) && kind == ChangeKind.Removed)
            Deactivate ();
    }

    public override Color? GetColor ()
    {
        return userStore?.GetConnection ()?.GetHighlightColor ();
    }

    public override Account GetStyle ()
    {
        return userStore;
    }

    public string GetFilterText ()
    {
        // Stays null until Reset or the tunnel task has produced an address.
        return addressText;
    }

    /// <summary>
    /// Reads the current list, builds a combined one and swaps it in only if nobody changed the
    /// field meanwhile; otherwise it retries. This lets concurrent adds proceed without a lock.
    /// </summary>
    public void AddCompleted (FinishHandler handler)
    {
        FinishHandler current, updated;
        do {
            current = completed;
            updated = (FinishHandler)Delegate.Combine (current, handler);
        } while (Interlocked.CompareExchange (ref completed, updated, current) != current);
    }

    public void RemoveCompleted (FinishHandler handler)
    {
        FinishHandler current, updated;
        do {
            current = completed;
            // Delegate.Remove drops the last matching occurrence, and removing a handler that is
            // not present leaves the list unchanged.
            updated = (FinishHandler)Delegate.Remove (current, handler);
        } while (Interlocked.CompareExchange (ref completed, updated, current) != current);
    }

    public void AddFailed (StringCallback handler)
    {
        StringCallback current, updated;
        do {
            current = failed;
            updated = (StringCallback)Delegate.Combine (current, handler);
        } while (Interlocked.CompareExchange (ref failed, updated, current) != current);
    }

    public void RemoveFailed (StringCallback handler)
    {
        StringCallback current, updated;
        do {
            current = failed;
            updated = (StringCallback)Delegate.Remove (current, handler);
        } while (Interlocked.CompareExchange (ref failed, updated, current) != current);
    }
}

internal static class TimeKindConverter
{
    public static string ToName (TimeKind source)
    {
        switch (source) {
            case TimeKind.Utc: return StringLookup.GetString (-1399673616);
            case TimeKind.Local: return StringLookup.GetString (-1399673825);
            case TimeKind.LocalIgnoreDst: return StringLookup.GetString (-1399673821);
            default: throw new ArgumentOutOfRangeException (StringLookup.GetString (-1399673772));
        }
    }

    public static TimeKind FromName (string source)
    {
        // Compares against ToName's output, so every name that ToName produces converts back to
        // the same value. Null or any other string throws.
        if (source == ToName (TimeKind.Utc)) {
            return TimeKind.Utc;
        } else if (source == ToName (TimeKind.Local)) {
            return TimeKind.Local;
        } else if (source == ToName (TimeKind.LocalIgnoreDst)) {
            return TimeKind.LocalIgnoreDst;
        } else
            throw new ArgumentOutOfRangeException (StringLookup.GetString (-1399673761));
    }
}
