/// <summary>
/// Holds connection settings for one server, all through public properties that store values
/// without checks. The two-argument constructor keeps host and port as given, which can include a
/// null host. It sets Timeout to 0x16 (22) and the other strings to empty rather than null, while
/// UseTls and AllowInvalidCertificates start false. The parameterless constructor chains to it with
/// an empty host and port 27017. No member uses another, so the order of assignments after
/// construction does not matter.
/// </summary>
public class ServerSettings2
{
    private string host;
    private int port;
    private bool useTls;
    private string username;
    private int timeout;
    private string authSource;
    private string replicaSet;
    private bool allowInvalidCertificates;
    private string password;
    private string label;

    public ServerSettings2(string host, int port)
    {
        this.Host = host;
        this.Port = port;
        this.Username = string.Empty;
        this.Timeout = 0x16;
        this.AuthSource = string.Empty;
        this.ReplicaSet = string.Empty;
        this.Password = string.Empty;
        this.Label = string.Empty;
    }

    public ServerSettings2() : this("", 27017)
    {
    }

    public string Host
    {
        get => 
            this.host;
        set => 
            this.host = value;
    }

    public string AuthSource
    {
        get => 
            this.authSource;
        set => 
            this.authSource = value;
    }

    public string ReplicaSet
    {
        get => 
            this.replicaSet;
        set => 
            this.replicaSet = value;
    }

    public int Port
    {
        get => 
            this.port;
        set => 
            this.port = value;
    }

    public bool UseTls
    {
        get => 
            this.useTls;
        set => 
            this.useTls = value;
    }

    public string Username
    {
        get => 
            this.username;
        set => 
            this.username = value;
    }

    public int Timeout
    {
        get => 
            this.timeout;
        set => 
            this.timeout = value;
    }

    public bool AllowInvalidCertificates
    {
        get => 
            this.allowInvalidCertificates;
        set => 
            this.allowInvalidCertificates = value;
    }

    public string Password
    {
        get => 
            this.password;
        set => 
            this.password = value;
    }

    public string Label
    {
        get => 
            this.label;
        set => 
            this.label = value;
    }
}
