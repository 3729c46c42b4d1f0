/*
 * Finds a free loopback TCP port by binding port 0, reading the number assigned, then releasing
 * the listener.
 */
using System.Net;
using System.Net.Sockets;

/// <summary>
/// 获取可用端口
/// </summary>
internal sealed class PortFinder
{
    public static int GetFreePort()
    {
        TcpListener tcpListener = new TcpListener(IPAddress.Loopback, 0);
        tcpListener.Start();
        int port = ((IPEndPoint)tcpListener.LocalEndpoint).Port;
        tcpListener.Stop();
        return port;
    }
}
