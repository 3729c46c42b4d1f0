/// <summary>
/// Manages SSH connections with port forwards and shares one client among all instances that target
/// the same host, port and user. A static lock guards the shared forwarder list. Unlock finds or
/// creates the client, and Clear opens a forward for this session and stores the value it returns.
/// Reset releases the forward and disconnects the client once no forwards remain. Lock runs Unlock
/// and then Clear, and wraps authentication failures.
/// </summary>
internal sealed class SshConnection : SshConnectorBase
{
    private static readonly System.Collections.Generic.List<SshPortForwarder> clients = new System.Collections.Generic.List<SshPortForwarder>();
    private static readonly object syncRoot = new object();

    public SshConnection(string hostName)
    {
        if (hostName == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399772239));
        }

        SetHostName(hostName);
        // Defaults: port 22, empty credentials, key-file settings empty and unused, and a fixed
        // session id.
        SetPort(22u);
        SetUserName(string.Empty);
        SetPassword(string.Empty);
        SetSessionId(StringLookup.GetString(-1399679682));
        SetEnabled(false);
        SetFileName(string.Empty);
        SetFolder(string.Empty);
    }

    public void Lock()
    {
        lock (syncRoot)
        {
            try
            {
                // Both steps run under one lock hold; the monitor is reentrant, so the nested
                // locks in Unlock and Clear do not block.
                Unlock();
                Clear();
            }
            catch (Renci.SshNet.Common.SshAuthenticationException ex)
            {
                // Only authentication failures are wrapped, with their message appended; other
                // exceptions pass through unchanged.
                throw new ProcessingException4(StringLookup.GetString(-1399772220) + ex.Message, ex);
            }
        }
    }

    public void Unlock()
    {
        lock (syncRoot)
        {
            var forwarder = FindForwarder();

            // A client is created only when no shared one matches; Connect runs inside the lock,
            // so other callers wait for it.
            if (forwarder == null)
            {
                // The enabled flag selects key-file authentication built from the file name and
                // folder values; otherwise the password is used.
                var client = !IsEnabled()
                    ? new Renci.SshNet.SshClient(GetHostName(), (int)GetPort(), GetUserName(), GetPassword())
                    : new Renci.SshNet.SshClient(GetHostName(), (int)GetPort(), GetUserName(), new Renci.SshNet.PrivateKeyFile(GetFileName(), GetFolder()));

                // The connect timeout comes from GetTimeoutSeconds, which is 30 unless set.
                client.KeepAliveInterval = System.TimeSpan.FromSeconds(30.00);
                client.ConnectionInfo.Timeout = System.TimeSpan.FromSeconds(GetTimeoutSeconds());
                client.Connect();
                forwarder = new SshPortForwarder(client);
                clients.Add(forwarder);
            }

            // Marked connected even when an existing client was reused.
            SetConnected(true);
        }
    }

    public void Clear()
    {
        lock (syncRoot)
        {
            var forwarder = FindForwarder();
            // Expects Unlock to have registered a matching forwarder; without one, FindForwarder
            // returns null and this call throws.
            StoreTimeout(forwarder.OpenForward(GetSessionId(), GetRetries()));
        }
    }

    public void Reset()
    {
        // Instances that are not connected return at once, so a second Reset does nothing.
        if (!IsConnected())
        {
            return;
        }

        SetConnected(false);

        lock (syncRoot)
        {
            var forwarder = FindForwarder();

            if (forwarder == null)
            {
                return;
            }

            forwarder.ReleaseForward(GetSessionId(), GetRetries());

            // The client stays shared while any forward remains; only the last release removes and
            // disconnects it.
            if (forwarder.HasForwards())
            {
                return;
            }

            clients.Remove(forwarder);

            forwarder.GetClient()
              .Disconnect();
        }
    }

    private SshPortForwarder FindForwarder()
    {
        // Matching uses host, port and user name only, so instances that differ only in password
        // or key file share a client.
        return clients.Find(MatchesClient);
    }

    public bool IsConnected()
    {
        return connected;
    }

    private void SetConnected(bool value)
    {
        connected = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public uint GetTimeout()
    {
        return timeout;
    }

    private void StoreTimeout(uint value)
    {
        timeout = value;
    }

    public string GetSessionId()
    {
        return sessionId;
    }

    public void SetSessionId(string value)
    {
        sessionId = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public uint GetRetries()
    {
        return retries;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTimeout(uint value)
    {
        retries = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetHostName()
    {
        return hostName;
    }

    private void SetHostName(string value)
    {
        hostName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public uint GetPort()
    {
        return port;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPort(uint value)
    {
        port = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetUserName()
    {
        return userName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetUserName(string value)
    {
        userName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetPassword()
    {
        return password;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetPassword(string value)
    {
        password = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsEnabled()
    {
        return enabled;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetFileName()
    {
        return fileName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFileName(string value)
    {
        fileName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetFolder()
    {
        return folder;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFolder(string value)
    {
        folder = value;
    }

    public int GetTimeoutSeconds()
    {
        return timeoutSeconds;
    }

    public void SetTimeoutSeconds(int value)
    {
        timeoutSeconds = value;
    }

    private bool MatchesClient(SshPortForwarder forwarder)
    {
        var info = forwarder.GetClient().ConnectionInfo;

        return info.Host == GetHostName() &&
               info.Port == GetPort() &&
               info.Username == GetUserName();
    }

    private bool connected;
    private uint timeout;
    private string sessionId;
    private uint retries;
    private string hostName;
    private uint port;
    private string userName;
    private string password;
    private bool enabled;
    private string fileName;
    private string folder;
    private int timeoutSeconds = 30;
}
