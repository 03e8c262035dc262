/*
 * Creates an IPv4 TCP socket and binds it in the constructor to the first IPv4 address that the
 * local host name resolves to, on the given port. The bound socket is exposed read-only through a
 * property.
 */
using System.Net;
using System.Net.Sockets;
using System.Linq;

namespace SocektHelp
{
    public class ServerSocket
    {
        private Socket serverso;

        public Socket Serverso
        {
            get { return serverso; }
           
        }
        public ServerSocket(int port)
        {
            serverso = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress[] addr = hostEntry.AddressList;
            // FirstOrDefault yields null when the host has no IPv4 address, and the IPEndPoint
            // constructor then throws.
            serverso.Bind(new IPEndPoint(addr.Where(x => x.AddressFamily == AddressFamily.InterNetwork).FirstOrDefault(), port));
        }
    }
}
