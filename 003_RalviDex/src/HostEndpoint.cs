/// <summary>
/// Holds the settings for one connection endpoint. LocalPort is fixed by the constructor, while
/// every other property has a public setter that stores its value as given, left at the C# defaults
/// (null, 0, false) until set. DisplayText builds "Host:Port" and, only when UseSsh is true,
/// appends the SSH host. For example, Host "db", Port 27017, UseSsh true and SshHost "jump" give
/// "db:27017, SSH host: jump". A null Host prints as empty, giving ":27017", because string.Format
/// writes null arguments as empty text. RetryCount, KeyPath, Passphrase, Compressed, UserName and
/// Label take no part in DisplayText.
/// </summary>
public class HostEndpoint
{
    private int localPort;
    private string host;
    private int port;
    private bool useSsh;
    private string sshHost;
    private int retryCount;
    private string keyPath;
    private string passphrase;
    private bool compressed;
    private string userName;
    private string label;

    public HostEndpoint(int localPort)
    {
        this.LocalPort = localPort;
    }

    public int LocalPort
    {
        get => 
            this.localPort;
        private set => 
            this.localPort = value;
    }

    public string Host
    {
        get => 
            this.host;
        set => 
            this.host = value;
    }

    public int Port
    {
        get => 
            this.port;
        set => 
            this.port = value;
    }

    public bool UseSsh
    {
        get => 
            this.useSsh;
        set => 
            this.useSsh = value;
    }

    public string SshHost
    {
        get => 
            this.sshHost;
        set => 
            this.sshHost = value;
    }

    public int RetryCount
    {
        get => 
            this.retryCount;
        set => 
            this.retryCount = value;
    }

    public string KeyPath
    {
        get => 
            this.keyPath;
        set => 
            this.keyPath = value;
    }

    public string Passphrase
    {
        get => 
            this.passphrase;
        set => 
            this.passphrase = value;
    }

    public bool Compressed
    {
        get => 
            this.compressed;
        set => 
            this.compressed = value;
    }

    public string UserName
    {
        get => 
            this.userName;
        set => 
            this.userName = value;
    }

    public string Label
    {
        get => 
            this.label;
        set => 
            this.label = value;
    }

    public string DisplayText()
    {
        string format = string.Format("{0}:{1}", this.Host, this.Port);
        if (this.UseSsh)
        {
            format = string.Format("{0}, SSH host: {1}", format, this.SshHost);
        }
        return format;
    }
}
