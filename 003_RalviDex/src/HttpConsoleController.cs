/*
 * Works out an HTTP console address for one server and reports it to subscribers through two
 * events. RaiseCompleted subscribes to workspace changes and then picks a route from the
 * connection settings. Without SSL it builds the address at once from the host's port plus 1000.
 * With SSL it opens an SSH tunnel on a background task and builds a local address from that. For a
 * replica set it uses the first entries the host reports, but only while the host is connected.
 * The address goes to LineChanged handlers and errors go to LineRemoved handlers. Finish raises
 * the closed flag, so a tunnel task that ends later stays silent.
 */
using System;
using System.Threading.Tasks;

internal class HttpConsolePresenter : ViewModelBase, IThemedSurface, IStyledControl {
    /// <summary>
    /// Handlers that receive the resolved address; subscribed through LineChanged.
    /// </summary>
    private StringHandler closing;
    /// <summary>
    /// Handlers that receive error text; subscribed through LineRemoved.
    /// </summary>
    private StringArgHandler opening;

    private readonly IWorkspaceBase session;

    /// <summary>
    /// Set by SetServer. RaiseCompleted reads it at once, so SetServer must be called first.
    /// </summary>
    private IServer host;

    /// <summary>
    /// Non-null from StartForwarding until the background open fails or StopForwarding resets it.
    /// </summary>
    private SshTunnel forwarder;

    private string label;

    /// <summary>
    /// Written on the UI side by Finish and RaiseCompleted, and read by the tunnel task, so it is
    /// volatile.
    /// </summary>
    private volatile bool closed;

    /// <summary>
    /// A null session throws; the exception names the parameter "workareaModel".
    /// </summary>
    public HttpConsolePresenter(IWorkspaceBase session) {
        if (session == null) {
            throw new ArgumentNullException("workareaModel");
        }

        this.session = session;
    }

    public override void RaiseCompleted() {
        this.session.AddStateChanged(this.OnModelChanged);
        this.SetName($"{this.host.GetTitle()}.HTTP Console");
        base.RaiseCompleted();

        // Cleared after setup so that notifications work again when the presenter is reused after
        // a Finish.
        this.closed = false;

        ConnectionSettings settings = this.host.Properties.Settings;
        switch (settings.ClusterType) {
            case ConnectionKind.Standalone:
            case ConnectionKind.Sharded:
                if (!settings.Host.UseSsl) {
                    this.label = $"http://{settings.Host.Host}:{settings.Host.Port + 1000}/";
                    if(this.closing != null) {
                        this.closing(this.label);
                    }
                } else {
                    // The label is set later on the background task, so Theme stays null until the
                    // tunnel opens.
                    this.StartForwarding(settings.Host);
                }
                return;

            case ConnectionKind.ReplicaSet:
                // Replica set hosts need an active connection before their members can be
                // read. Otherwise only the failure is reported and the label stays unset.
                if (!this.host.IsConnected) {
                    if (this.opening != null) {
                        this.opening($"Connection '{this.host.GetTitle()}' not active.");
                    }

                    return;
                }

                // Takes the first element of each list. If the first number is 27017, the port is
                // 28017.
                this.label = $"http://{this.host.GetDatabaseNames()[0]}:{this.host.GetVersionNumbers()[0] + 1000}/";
                if (this.closing != null) {
                    this.closing(this.label);
                }

                return;
        }

        // Any other ClusterType value reaches this line and throws.
        throw new ArgumentOutOfRangeException();
    }

    public void SetServer(IServer host) {
        this.host = host;
    }

    protected override bool CanExecute() {
        return true;
    }

    /// <summary>
    /// Raises the closed flag before tearing down, so an in-flight tunnel task skips its
    /// notifications.
    /// </summary>
    protected override void Finish() {
        this.closed = true;

        this.session.RemoveStateChanged(this.OnModelChanged);
        this.StopForwarding();
    }

    private string ComputeDisplayName() {
        return NodeHelper.BuildNodeSummary(this.Host() as IProcessorController);
    }
    private void StartForwarding(ServerConfiguration settings) {
        // Captured on the calling thread so the task's results are sent back to that thread.
        var synchronizationContext = System.Threading.SynchronizationContext.Current;
        this.forwarder = new SshTunnel(settings.Options.Prefix());
        this.forwarder.Version(settings.Options.MaxLength());
        this.forwarder.Path(settings.Options.Separator());
        this.forwarder.Name(settings.Options.Terminator());
        this.forwarder.Prefix(settings.Options.Suffix());
        this.forwarder.Suffix(settings.Options.Pattern());
        this.forwarder.IsEnabled(settings.Options.HasHeader());
        this.forwarder.RemoteHost(settings.Host);
        // Gets the remote port plus 1000 as an unsigned value, e.g. 27017 becomes 28017.
        this.forwarder.Capacity((uint)(settings.Port + 1000));

        // Open runs off the calling thread. The local address uses Count() from the opened tunnel.
        Task.Factory.StartNew(() => 
        {
            try {
                this.forwarder.Open();
                this.label = $"http://127.0.0.1:{this.forwarder.Count()}/";

                if (!this.closed) {
                    // NotifyReady checks closed again, because Finish may run between this check
                    // and the Send.
                    synchronizationContext.Send(this.NotifyReady, null);
                }
            } catch (Exception exception) {
                // Dropping the tunnel here means a later StopForwarding has nothing to reset.
                this.forwarder = null;
                if (!this.closed) {
                    synchronizationContext.Send(delegate (object state) {
                        if (!this.closed && this.opening != null) {
                            this.opening(exception.Message);
                        }
                    }, null);
                }
            }
        });
    }

    /// <summary>
    /// Once the field is cleared, repeat calls do nothing.
    /// </summary>
    private void StopForwarding() {
        if (this.forwarder != null) {
            this.forwarder.Reset();
            this.forwarder = null;
        }
    }

    private void OnModelChanged(IItem node, ConnectionEventKind kind) {
        // Reacts only when this presenter's own host is removed; other nodes and event kinds are
        // ignored.
        if (ReferenceEquals(node, this.host) && kind == ConnectionEventKind.Removed) {
            this.Text();
        }
    }

    public override System.Drawing.Color? HighlightColor() {
        if(this.host == null) {
            return null;
        }

        // Null when no host is set or the host has no Properties.
        return this.host.Properties?.TagColor;
    }

    public override IPaintHandler Host() {
        return this.host;
    }

    /// <summary>
    /// Null until an address has been resolved, and it stays null after a failure or an inactive
    /// replica set.
    /// </summary>
    public string Theme {
        get {
            return this.label;
        }
    }

    public event StringHandler LineChanged {
        add { this.AddClosing(value); }
        remove { this.RemoveClosing(value); }
    }

    public event StringArgHandler LineRemoved {
        add { this.AddOpening(value); }
        remove { this.RemoveOpening(value); }
    }

    /// <summary>
    /// Combines the handler into the current list and swaps it in with CompareExchange. If another
    /// thread changed the field in between, it loops and retries against the new value.
    /// </summary>
    public void AddClosing(StringHandler handler) {
        StringHandler current = this.closing;
        StringHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<StringHandler>(ref this.closing, (StringHandler)System.Delegate.Combine(previous, handler), previous);
        }
        while(current != previous);
    }

    /// <summary>
    /// Same retry loop. Removing a handler that is not subscribed leaves the list as it was.
    /// </summary>
    public void RemoveClosing(StringHandler handler) {
        StringHandler current = this.closing;
        StringHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<StringHandler>(ref this.closing, (StringHandler)System.Delegate.Remove(previous, handler), previous);
        }
        while(current != previous);
    }

    public void AddOpening(StringArgHandler handler) {
        StringArgHandler current = this.opening;
        StringArgHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<StringArgHandler>(ref this.opening, (StringArgHandler)System.Delegate.Combine(previous, handler), previous);
        }
        while(current != previous);
    }

    public void RemoveOpening(StringArgHandler handler) {
        StringArgHandler current = this.opening;
        StringArgHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<StringArgHandler>(ref this.opening, (StringArgHandler)System.Delegate.Remove(previous, handler), previous);
        }
        while(current != previous);
    }

    /// <summary>
    /// Runs on the captured context and checks closed again there before raising the address.
    /// </summary>
    private void NotifyReady(object state) {
        if(!this.closed) {
            if (this.closing != null) {
                this.closing(this.label);
            }
        }
    }
}
