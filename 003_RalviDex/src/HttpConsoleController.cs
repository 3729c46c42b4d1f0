using System;
using System.Drawing;
using System.Threading.Tasks;

/// <summary>
/// Document view that resolves a web console address for one host. Success is reported through
/// LineChanged and failure through LineRemoved with a message. Theme holds the address.
/// </summary>
internal class HttpConsolePresenter : ViewModelBase, IThemedSurface, IStyledControl {
    public event StringHandler LineChanged;
    public event StringArgHandler LineRemoved;

    private readonly IWorkspace session;

    private IServer host;

    private SshTunnel forwarder;

    private string label;

    private volatile bool closed;

    public HttpConsolePresenter(IWorkspace session) {
        if (session == null) {
            throw new ArgumentNullException("workareaModel");
        }

        this.session = session;
    }

    public override void RaiseCompleted() {
        this.session.AddStateChanged(this.OnModelChanged);
        this.SetName($"{this.host.Title}.HTTP Console");
        base.RaiseCompleted();

        // Reset before any forwarding starts, so that a reinitialized view reports again.
        this.closed = false;

        ConnectionSettings settings = this.host.Properties.Settings;
        switch (settings.ClusterType) {
            case ConnectionKind.None:
            case ConnectionKind.Standalone:
            case ConnectionKind.Sharded:
                if (!settings.Host.UseSsl) {
                    // The console port is the server port plus 1000, for example 27017 becomes
                    // 28017.
                    this.label = $"http://{settings.Host.Host}:{settings.Host.Port + 1000}/";
                    this.NotifyReady(null);
                } else {
                    // With UseSsl (the SSH flag) set, the address comes from an SSH tunnel started
                    // in the background. The label stays unset until that reports.
                    this.StartForwarding(settings.Host);
                }
                return;

            case ConnectionKind.ReplicaSet:
            case ConnectionKind.ConnectionString:
                // Replica set and connection-string hosts need an active connection before their
                // members can be read. Otherwise only the failure is reported and the label stays
                // unset.
                if (!this.host.IsConnected) {
                    this.ReportError($"Connection '{this.host.Title}' not active.");
                    return;
                }

                // Uses the first member only, so empty member lists would throw here.
                this.label = $"http://{this.host.GetDatabaseNames()[0]}:{this.host.GetVersionNumbers()[0] + 1000}/";
                this.NotifyReady(null);

                return;
        }

        // Any other topology is rejected.
        throw new ArgumentOutOfRangeException();
    }

    public void SetServer(IServer host) {
        this.host = host;
    }

    /// <summary>
    /// Closing is never vetoed.
    /// </summary>
    protected override bool CanExecute() {
        return true;
    }

    protected override void Finish() {
        // Set before stopping the tunnel so that pending background callbacks skip notifying a
        // closed view.
        this.closed = true;

        this.session.RemoveStateChanged(this.OnModelChanged);
        this.StopForwarding();
    }

    /// <summary>
    /// The SSH settings of a host sit in its Options: Prefix host, MaxLength port, Separator user,
    /// Terminator password, HasHeader key login, Suffix key file, Pattern passphrase.
    /// </summary>
    private void StartForwarding(ServerConfiguration settings) {
        // Captured on the calling thread so that results are marshalled back to it. Send blocks
        // the worker until the handler has run.
        var synchronizationContext = System.Threading.SynchronizationContext.Current;
        this.forwarder = new SshTunnel(settings.Options.Prefix());
        this.forwarder.Version(settings.Options.MaxLength());
        this.forwarder.Path(settings.Options.Separator());
        this.forwarder.Name(settings.Options.Terminator());
        this.forwarder.Prefix(settings.Options.Suffix());
        this.forwarder.Suffix(settings.Options.Pattern());
        this.forwarder.IsEnabled(settings.Options.HasHeader());
        this.forwarder.RemoteHost(settings.Host);
        // Tunnels to the console port (server port plus 1000) on the target host.
        this.forwarder.Capacity((uint)(settings.Port + 1000));

        Task.Factory.StartNew(() => 
        {
            try {
                this.forwarder.Open();
                this.label = $"http://127.0.0.1:{this.forwarder.Count()}/";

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
                        if (!this.closed) {
                            this.ReportError(exception.Message);
                        }
                    }, null);
                }
            }
        });
    }

    private void StopForwarding() {
        if (this.forwarder != null) {
            this.forwarder.Reset();
            this.forwarder = null;
        }
    }

    private void OnModelChanged(IItem node, ConnectionEventKind kind) {
        // Releases only when this view's own host node is removed.
        if (ReferenceEquals(node, this.host) && kind == ConnectionEventKind.Removed) {
            this.Text();
        }
    }

    public override Color? HighlightColor() {
        if (this.host == null || this.host.Properties == null) {
            return null;
        }

        return this.host.Properties.TagColor;
    }

    public override IPaintHandler Host() {
        return this.host as IPaintHandler;
    }

    public string Theme {
        get {
            return this.label;
        }
    }

    private void ReportError(string message) {
        StringArgHandler handler = this.LineRemoved;
        if (handler != null) {
            handler(message);
        }
    }

    /// <summary>
    /// Runs on the captured context.
    /// </summary>
    private void NotifyReady(object state) {
        if(!this.closed) {
            StringHandler handler = this.LineChanged;
            if (handler != null) {
                handler(this.label);
            }
        }
    }
}
