/*
 * Tracks the local port forwards opened on one connected SshClient and counts references to each
 * remote host and port pair, so several tunnels can share one forward. New forwards get a free
 * loopback port picked by the OS.
 */
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;

internal class OpenSshClient {
    private readonly SshClient sshClient;
    /// <summary>
    /// Parallel lists: the count at index i belongs to the forward at index i, so every add and
    /// remove touches both lists at the same index.
    /// </summary>
    private readonly List<ForwardedPortLocal> forwardedPorts;
    private readonly List<uint> referenceCounts;

    internal OpenSshClient(SshClient client) {
        if (client == null) {
            throw new ArgumentNullException("sshClient");
        }
        sshClient = client;
        forwardedPorts = new List<ForwardedPortLocal>();
        referenceCounts = new List<uint>();
    }

    /// <summary>
    /// Example: the first call for ("db", 5432) starts a forward on a port the OS picks, say 50123,
    /// with count 1; a second call returns 50123 and raises the count to 2.
    /// </summary>
    internal uint AddForwarding(string host, uint port) {
        uint num;
        int num2 = IndexOfForwarding(host, port);
        if (num2 == -1) {
            num = (uint) LocalPortFinder.FindFreePort();
            var forwardedPortLocal = new ForwardedPortLocal("127.0.0.1", num, host, port);
            Client().AddForwardedPort(forwardedPortLocal);
            forwardedPortLocal.Start();
            forwardedPorts.Add(forwardedPortLocal);
            referenceCounts.Add(1);
        } else {
            num = forwardedPorts[num2].BoundPort;
            referenceCounts[num2] += 1;
        }
        return num;
    }

    /// <summary>
    /// Pairs that are not found are ignored. When the count reaches 0 the entry leaves both lists,
    /// then is detached from the client and stopped.
    /// </summary>
    internal void RemoveForwarding(string host, uint port) {
        int num = IndexOfForwarding(host, port);
        if (num == -1) {
            return;
        }
        referenceCounts[num] -= 1;
        if (referenceCounts[num] == 0) {
            ForwardedPortLocal forwardedPortLocal = forwardedPorts[num];
            forwardedPorts.RemoveAt(num);
            referenceCounts.RemoveAt(num);
            Client().RemoveForwardedPort(forwardedPortLocal);
            forwardedPortLocal.Stop();
        }
    }

    private int IndexOfForwarding(string host, uint port) {
        return forwardedPorts.FindIndex(
            forwardedPortLocal =>
                forwardedPortLocal.Host == host &&
                forwardedPortLocal.Port == port
        );
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal SshClient Client() {
        return sshClient;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal bool HasForwardings() {
        return forwardedPorts.Count != 0;
    }
}

internal class LocalPortFinder {
    public static int FindFreePort() {
        // Binding to port 0 makes the OS assign a free loopback port; the listener stops before
        // returning, so the port is only known to have been free at that moment.
        TcpListener tcpListener = new TcpListener(IPAddress.Loopback, 0);
        tcpListener.Start();
        int port = ((IPEndPoint) tcpListener.LocalEndpoint).Port;
        tcpListener.Stop();
        return port;
    }
}
