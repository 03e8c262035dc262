/*
 * Runs the SocektHelp extensions over real TCP connections built by Connect, which listens,
 * connects a CreatNewSocket client and accepts the peer. The tests check that SendString returns
 * the UTF-8 byte count, that ReiceivString returns multi-byte text whole or an empty string after
 * the client closes, and that BindLocalPort binds the host's first IPv4 address.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SocektHelp;
using Xunit;

public class ExtraTests
{
    // A ServerSocket listening, a client from CreatNewSocket connected to it, and the accepted socket.
    static (Socket client, Socket peer) Connect()
    {
        Socket server = new ServerSocket(0).Serverso;
        server.Listen(1);
        Socket client = server.CreatNewSocket();
        client.Connect(server.LocalEndPoint);
        return (client, server.Accept());
    }

    [Fact]
    public void SentTextIsReceived()
    {
        var (client, peer) = Connect();
        string text = "héllo wörld 你好";
        Assert.Equal(Encoding.UTF8.GetByteCount(text), client.SendString(text));
        Assert.Equal(text, peer.ReiceivString());
    }

    [Fact]
    public void MessageLongerThanOneReadIsReceivedWhole()
    {
        var (client, peer) = Connect();
        // 'a' then 3-byte characters: one of them straddles the 1024-byte read boundary.
        string text = "a" + new string('中', 2000);
        int bytes = client.SendString(text);
        // Waits up to 2 s (100 × 20 ms) until all 6001 bytes (1 + 2000 × 3) have arrived, so the
        // receive sees the whole message rather than part of it.
        for (int i = 0; i < 100 && peer.Available < bytes; i++) Thread.Sleep(20);
        Assert.Equal(text, peer.ReiceivString());
    }

    [Fact]
    public void ClosedPeerGivesEmptyString()
    {
        var (client, peer) = Connect();
        client.Close();
        Assert.Equal("", peer.ReiceivString());
    }

    [Fact]
    public void BindLocalPortBindsFirstIPv4OfHost()
    {
        Socket probe = new ServerSocket(0).Serverso;
        int port = ((IPEndPoint)probe.LocalEndPoint).Port;
        // Closing frees the port the system just assigned, so BindLocalPort can bind it again.
        probe.Close();
        Socket s = probe.CreatNewSocket();
        s.BindLocalPort(port);
        IPAddress first = Dns.GetHostEntry(Dns.GetHostName()).AddressList
            .First(x => x.AddressFamily == AddressFamily.InterNetwork);
        Assert.Equal(new IPEndPoint(first, port), s.LocalEndPoint);
    }
}
