using System;
using System.Collections.Generic;
using System.Net.Sockets;

/// <summary>
/// Forwards local ports through an SSH client, counting the users of each port.
/// </summary>
internal sealed class SshPortForwarder
{
    /// <summary>
    /// The Ssh Client Connection to use for port forwarding.
    /// </summary>
    private readonly Renci.SshNet.SshClient _SshClient;

    /// <summary>
    /// The ports that are currently being forwarded.
    /// </summary>
    private readonly List<Renci.SshNet.ForwardedPortLocal> _PortList;

    /// <summary>
    /// The reference count of each forwarded port.
    /// </summary>
    private readonly List<uint> _PortRefCountList;

    internal SshPortForwarder(Renci.SshNet.SshClient sshClient)
    {
        if (sshClient == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399772242));
        }

        _SshClient = sshClient;
        _PortList = new List<Renci.SshNet.ForwardedPortLocal>();
        // This list runs parallel to the port list, so both must be changed together at the same
        // index.
        _PortRefCountList = new List<uint>();
    }

    /// <summary>
    /// Forwards the given remote port and returns the bound local port.
    /// </summary>
    internal uint OpenForward(string host, uint port)
    {
        // Forwards are keyed by remote host and port, so repeated opens of the same target share
        // one local port.
        int portExistsIndex = this.GetPortIndex(host, port);
        uint boundPort;

        // The port does not exist, create a new forwarded port and add it.
        if (portExistsIndex == -1)
        {
            // A new local port is picked only for the first user of a target.
            boundPort = (uint)PortFinder.GetFreePort();

            Renci.SshNet.ForwardedPortLocal fwdPort = new Renci.SshNet.ForwardedPortLocal(StringLookup.GetString(-1399713848), boundPort, host, port);
            this.GetClient().AddForwardedPort(fwdPort);
            // The forward is registered with the client before it is started.
            fwdPort.Start();

            _PortList.Add(fwdPort);
            _PortRefCountList.Add(1);
        }
        else
        {
            boundPort = _PortList[portExistsIndex].BoundPort;
            // Later users get the same bound port and only raise the count.
            _PortRefCountList[portExistsIndex]++;
        }

        return boundPort;
    }

    /// <summary>
    /// Releases a forwarded port, stopping it when it is no longer used.
    /// </summary>
    internal void ReleaseForward(string host, uint port)
    {
        int portExistsIndex = this.GetPortIndex(host, port);

        // The port does not exist, nothing to remove...
        if (portExistsIndex == -1)
        {
            // Releasing a target that was never opened, or was already closed, is ignored.
            return;
        }

        _PortRefCountList[portExistsIndex]--;

        // The forward is stopped only when its last user releases it. For example, two opens
        // followed by two releases stop it on the second release.
        if (_PortRefCountList[portExistsIndex] == 0)
        {
            Renci.SshNet.ForwardedPortLocal fwdPort = _PortList[portExistsIndex];

            // Both list entries are removed before stopping, so the lists stay in step even if
            // Stop throws.
            _PortList.RemoveAt(portExistsIndex);
            _PortRefCountList.RemoveAt(portExistsIndex);

            this.GetClient().RemoveForwardedPort(fwdPort);
            fwdPort.Stop();
        }
    }

    /// <summary>
    /// Gets the index of a port.
    /// </summary>
    /// <returns>The index of the port if exists, otherwise (-1)</returns>
    private int GetPortIndex(string host, uint port)
    {
        // The host is compared by exact string match, so differently written names for the same
        // host count as separate forwards.
        return _PortList.FindIndex(fp => fp.Host == host && fp.Port == port);
    }

    internal Renci.SshNet.SshClient GetClient()
    {
        return _SshClient;
    }

    internal bool HasForwards()
    {
        return _PortList.Count != 0;
    }
}
