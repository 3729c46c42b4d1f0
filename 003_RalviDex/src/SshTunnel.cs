/*
 * Keeps local TCP port forwards over SSH, with one connected SshClient shared by every tunnel
 * instance that uses the same SSH host, port and user. Each instance keeps its settings in fields
 * reached through paired getter and setter methods. Open takes a static lock and calls Close,
 * which finds or connects the shared client, then Flush, which adds a forward to
 * RemoteHost/Capacity and stores the local bound port in Count. Reset releases one forward and
 * disconnects the shared client once it carries none.
 */
using Renci.SshNet;
using System;
using System.Collections.Generic;

internal class SshTunnel : IPageSettings {
    /// <summary>
    /// Process-wide registry of connected clients shared by every SshTunnel; it is read and changed
    /// only while syncRoot is locked.
    /// </summary>
    private readonly static List<OpenSshClient> openClients = new List<OpenSshClient>();
    private readonly static object syncRoot = new object();
    /// <summary>
    /// Set once Close has a connected client and cleared at the start of Reset, so a second Reset
    /// returns early.
    /// </summary>
    private bool isForwarding;
    /// <summary>
    /// Local loopback port returned by AddForwarding; it keeps its last value after Reset.
    /// </summary>
    private uint boundPort;
    private string remoteHost;
    private uint remotePort;
    private string sshHost;
    private uint sshPort;
    private string sshUser;
    private string sshPassword;
    private bool isPrivateKey;
    private string privateKeyPath;
    private string privateKeyPassword;
    /// <summary>
    /// Seconds, applied to ConnectionInfo.Timeout only when a new client is created; a client
    /// already in openClients keeps its own timeout.
    /// </summary>
    private int connectTimeout = 30;
    
	/// <summary>
	/// Rejects a null host, then sets defaults: SSH port 22, empty user and password, password
	/// authentication, empty key path and passphrase, and localhost as the forward target. The
	/// remote port is not set here and stays 0 until Capacity(uint) is called.
	/// </summary>
	public SshTunnel(string host) {
        if (host == null) {
            throw new ArgumentNullException("sshHost");
        }
        Label(host);
        Version(22);
        Path(string.Empty);
        Name(string.Empty);
        RemoteHost("localhost");
        IsEnabled(false);
        Prefix(string.Empty);
        Suffix(string.Empty);
    }

    /// <summary>
    /// Close and Flush lock syncRoot again, which works because Monitor locks are reentrant;
    /// holding the lock here keeps the connect and the forward add together against other
    /// instances.
    /// </summary>
    public void Open() {
        lock (syncRoot) {
            Close();
            Flush();
        }
    }

    public void Close() {
        lock (syncRoot) {
            OpenSshClient openSshClient = FindOpenClient();
            if (openSshClient == null) {
                // Uses password authentication unless IsEnabled() is true; in that case a
                // PrivateKeyFile built from Prefix as the path and Suffix as the passphrase
                // replaces Name.
                SshClient sshClient = (!IsEnabled() ? new SshClient(Label(), (int)Version(), Path(), Name()) : new SshClient(Label(), (int)Version(), Path(), new PrivateKeyFile[]
                {
					new PrivateKeyFile(Prefix(), Suffix())
                }));
                sshClient.KeepAliveInterval = TimeSpan.FromSeconds(30.0);
                sshClient.ConnectionInfo.Timeout = TimeSpan.FromSeconds(ConnectTimeout());
                // Connect blocks and throws on failure, and the client is added to openClients
                // only after it succeeds, so a failed connect leaves the registry unchanged.
                sshClient.Connect();
                openSshClient = new OpenSshClient(sshClient);
                openClients.Add(openSshClient);
            }
            IsForwarding(true);
        }
    }

    public void Flush() {
        lock (syncRoot) {
            OpenSshClient openSshClient = FindOpenClient();
            // Relies on Close having registered a matching client first; Open provides that by
            // calling Close under the same lock.
            Count(openSshClient.AddForwarding(RemoteHost(), Capacity()));
        }
    }

    public void Reset() {
        if (!IsForwarding()) {
            return;
        }
        // Cleared before the lock is taken, so the tunnel counts as not forwarding even when no
        // matching client is found.
        IsForwarding(false);
        lock (syncRoot) {
            OpenSshClient openSshClient = FindOpenClient();
            if (openSshClient == null) {
                return;
            }
            // Drops one reference; the forward itself stops only when no other tunnel still holds
            // it.
            openSshClient.RemoveForwarding(RemoteHost(), Capacity());
            if (!openSshClient.HasForwardings()) {
                // With its last forward gone, the client leaves the registry and is disconnected,
                // so a later Open connects afresh.
                openClients.Remove(openSshClient);
                openSshClient.Client().Disconnect();
            }
        }
    }

	/// <summary>
	/// Matches on host, port and username only, so tunnels that differ only in password or key
	/// reuse whichever client was connected first. Every caller holds syncRoot while calling this.
	/// </summary>
	private OpenSshClient FindOpenClient() {
        return openClients.Find(
            openSshClient =>
                openSshClient.Client().ConnectionInfo.Host == Label() &&
                openSshClient.Client().ConnectionInfo.Port == Version() &&
                openSshClient.Client().ConnectionInfo.Username == Path()
        );
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsForwarding() {
        return this.isForwarding;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void IsForwarding(bool value) {
        this.isForwarding = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public uint Count() {
        return this.boundPort;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void Count(uint value) {
        this.boundPort = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string RemoteHost() {
        return this.remoteHost;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void RemoteHost(string value) {
        this.remoteHost = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public uint Capacity() {
        return this.remotePort;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void Capacity(uint value) {
        this.remotePort = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string Label() {
        return this.sshHost;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void Label(string value) {
        this.sshHost = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public uint Version() {
        return this.sshPort;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void Version(uint value) {
        this.sshPort = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string Path() {
        return this.sshUser;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void Path(string value) {
        this.sshUser = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string Name() {
        return this.sshPassword;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void Name(string value) {
        this.sshPassword = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public bool IsEnabled() {
        return this.isPrivateKey;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void IsEnabled(bool value) {
        this.isPrivateKey = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string Prefix() {
        return this.privateKeyPath;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void Prefix(string value) {
        this.privateKeyPath = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string Suffix() {
        return this.privateKeyPassword;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void Suffix(string value) {
        this.privateKeyPassword = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public int ConnectTimeout() {
        return this.connectTimeout;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void ConnectTimeout(int value) {
        this.connectTimeout = value;
    }
}
