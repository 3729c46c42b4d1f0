/// <summary>
/// Holds a server's connection and SSH settings with defaults. Each instance takes the next number
/// from a counter shared across all instances. The string fields start empty rather than null, and
/// isEnabled and useSsh start false.
/// </summary>
internal class ServerSettings {
    private int id;

    private string name;

    private int port;

    private bool isEnabled;

    private string replicaSetName;

    private int sshPort;

    private string sshUser;

    private string sshHost;

    private bool useSsh;

    private string sshKeyPath;

    private string sshPassphrase;

    /// <summary>
    /// Shared by every instance and increased once per construction.
    /// </summary>
    private static int lastId;

    internal ServerSettings() {
        // Increases the counter and uses the new value, so the first instance gets 1 and the
        // second gets 2.
        this.SetId(lastId = lastId + 1);
        this.SetName(string.Empty);
        // The default ports are 27017 for the server and 22 for SSH.
        this.SetPort(27017);
        this.SetReplicaSetName(string.Empty);
        this.SetSshPort(22);
        this.SetSshUser(string.Empty);
        this.SetSshHost(string.Empty);
        this.SetSshKeyPath(string.Empty);
        this.SetSshPassphrase(string.Empty);
    }

    internal int Id() {
        return this.id;
    }

    /// <summary>
    /// Private, so an id cannot be changed after construction.
    /// </summary>
    private void SetId(int value) {
        this.id = value;
    }

    internal string Name() {
        return this.name;
    }

    internal void SetName(string value) {
        this.name = value;
    }

    internal int Port() {
        return this.port;
    }

    internal void SetPort(int value) {
        this.port = value;
    }

    internal bool IsEnabled() {
        return this.isEnabled;
    }

    internal void SetIsEnabled(bool value) {
        this.isEnabled = value;
    }

    internal string ReplicaSetName() {
        return this.replicaSetName;
    }

    internal void SetReplicaSetName(string value) {
        this.replicaSetName = value;
    }

    internal int SshPort() {
        return this.sshPort;
    }

    internal void SetSshPort(int value) {
        this.sshPort = value;
    }

    internal string SshUser() {
        return this.sshUser;
    }

    internal void SetSshUser(string value) {
        this.sshUser = value;
    }

    internal string SshHost() {
        return this.sshHost;
    }

    internal void SetSshHost(string value) {
        this.sshHost = value;
    }

    internal bool UseSsh() {
        return this.useSsh;
    }

    internal void SetUseSsh(bool value) {
        this.useSsh = value;
    }

    internal string SshKeyPath() {
        return this.sshKeyPath;
    }

    internal void SetSshKeyPath(string value) {
        this.sshKeyPath = value;
    }

    internal string SshPassphrase() {
        return this.sshPassphrase;
    }

    internal void SetSshPassphrase(string value) {
        this.sshPassphrase = value;
    }
}
