using System;
using System.Threading.Tasks;

/// <summary>
/// Document view that resolves a web console address for one host. Success is reported through the
/// closing handlers and failure through the opening handlers with a message. GetLabel holds the
/// address.
/// </summary>
internal class HttpConsoleController : DocumentViewModelBase, IEditorSurface, IColorSource {
    private NameReadHandler closing;
    private NameWriteHandler opening;

    private readonly IDatabaseSession2 session;

    private IServer host;

    private SshPortForwarder forwarder;

    private string label;

    private volatile bool closed;

    public HttpConsoleController(IDatabaseSession2 session) {
        if (session == null) {
            throw new ArgumentNullException("workareaModel");
        }

        this.session = session;
    }

    public override void Initialize() {
        this.session.AddStatusListener(this.OnModelChanged);
        this.SetTitle($"{this.host.Title}.HTTP Console");
        base.Initialize();

        // Reset before any forwarding starts, so that a reinitialized view reports again.
        this.closed = false;

        MongoConnectionSettings settings = this.host.Properties.GetConnectionSettings();
        switch (settings.GetConnectionTopology()) {
            case ClusterKind.Direct:
            case ClusterKind.Custom2:
                if (!settings.GetPrimaryHost().UseSsl) {
                    // The console port is the server port plus 1000, for example 27017 becomes
                    // 28017.
                    this.label = $"http://{settings.GetPrimaryHost().Host}:{settings.GetPrimaryHost().Port + 1000}/";
                    if(this.closing != null) {
                        this.closing();
                    }
                } else {
                    // With UseSsl set, the address comes from an SSH tunnel started in the
                    // background. The label stays unset until that reports.
                    this.StartForwarding(settings.GetPrimaryHost());
                }
                return;

            case ClusterKind.Group:
            case ClusterKind.Stored:
                // Group and Stored hosts need an active connection before their members can be
                // read. Otherwise only the failure is reported and the label stays unset.
                if (!this.host.IsConnected) {
                    if (this.opening != null) {
                        this.opening($"Connection '{this.host.Title}' not active.");
                    }

                    return;
                }

                // Uses the first member only, so empty member lists would throw here.
                this.label = $"http://{this.host.GetDatabaseNames()[0]}:{this.host.GetVersionNumbers()[0] + 1000}/";
                if (this.closing != null) {
                    this.closing();
                }

                return;
        }

        // Any other topology is rejected.
        throw new ArgumentOutOfRangeException();
    }

    public void SetHost(IServer host) {
        this.host = host;
    }

    /// <summary>
    /// Closing is never vetoed.
    /// </summary>
    protected override bool OnClosing() {
        return true;
    }

    protected override void OnClosed() {
        // Set before stopping the tunnel so that pending background callbacks skip notifying a
        // closed view.
        this.closed = true;

        this.session.RemoveStatusListener(this.OnModelChanged);
        this.StopForwarding();
    }

    protected override string ComputeDisplayName() {
        return NodeHelper.BuildNodeSummary(this.Info);
    }
    private void StartForwarding(ConnectionSettings settings) {
        // Captured on the calling thread so that results are marshalled back to it. Send blocks
        // the worker until the handler has run.
        var synchronizationContext = System.Threading.SynchronizationContext.Current;
        this.forwarder = new SshPortForwarder(settings.Ssh.GetHost());
        this.forwarder.SetPort(settings.Ssh.GetPort());
        this.forwarder.SetUser(settings.Ssh.GetUser());
        this.forwarder.SetPassword(settings.Ssh.GetPassword());
        this.forwarder.SetKeyFile(settings.Ssh.GetKeyFile());
        this.forwarder.SetPassphrase(settings.Ssh.GetPassphrase());
        this.forwarder.SetAuthMode(settings.Ssh.GetAuthMode());
        this.forwarder.SetRemoteHost(settings.Host);
        // Tunnels to the console port (server port plus 1000) on the target host.
        this.forwarder.SetRemotePort((uint)(settings.Port + 1000));

        Task.Factory.StartNew(() => 
        {
            try {
                this.forwarder.Start();
                this.label = $"http://127.0.0.1:{this.forwarder.GetLocalPort()}/";

                // Checked again inside NotifyReady because the view can close while Send waits.
                if (!this.closed) {
                    synchronizationContext.Send(this.NotifyReady, null);
                }
            } catch (Exception exception) {
                // Dropped so that StopForwarding does not call Stop on a tunnel that never
                // started.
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

    private void StopForwarding() {
        if (this.forwarder != null) {
            this.forwarder.Stop();
            this.forwarder = null;
        }
    }

    private void OnModelChanged(ITreeNode node, ModelChangeKind kind) {
        // Releases only when this view's own host node is removed.
        if (ReferenceEquals(node, this.host) && kind == ModelChangeKind.Removed) {
            this.Release();
        }
    }

    public override System.Drawing.Color? Color {
        get {
            if(this.host == null) {
                return null;
            }

            return this.host.Properties?.GetColor();
        }
    }

    public override IProcessorController Info {
        get {
            return this.host;
        }
    }

    public string GetLabel() {
        return this.label;
    }

    /// <summary>
    /// Lock-free add: retries CompareExchange until no other thread changed the field between the
    /// read and the swap. The other three accessors work the same way.
    /// </summary>
    public void AddClosing(NameReadHandler handler) {
        NameReadHandler current = this.closing;
        NameReadHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<NameReadHandler>(ref this.closing, (NameReadHandler)System.Delegate.Combine(previous, handler), previous);
        }
        while(current != previous);
    }

    public void RemoveClosing(NameReadHandler handler) {
        NameReadHandler current = this.closing;
        NameReadHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<NameReadHandler>(ref this.closing, (NameReadHandler)System.Delegate.Remove(previous, handler), previous);
        }
        while(current != previous);
    }

    public void AddOpening(NameWriteHandler handler) {
        NameWriteHandler current = this.opening;
        NameWriteHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<NameWriteHandler>(ref this.opening, (NameWriteHandler)System.Delegate.Combine(previous, handler), previous);
        }
        while(current != previous);
    }

    public void RemoveOpening(NameWriteHandler handler) {
        NameWriteHandler current = this.opening;
        NameWriteHandler previous;
        do {
            previous = current;
            current = System.Threading.Interlocked.CompareExchange<NameWriteHandler>(ref this.opening, (NameWriteHandler)System.Delegate.Remove(previous, handler), previous);
        }
        while(current != previous);
    }

    /// <summary>
    /// Runs on the captured context.
    /// </summary>
    private void NotifyReady(object state) {
        if(!this.closed) {
            if (this.closing != null) {
                this.closing();
            }
        }
    }
}
