/*
 * Extension methods on Socket that send a string as UTF-8, read UTF-8 text until nothing more is
 * waiting, bind to the host's first IPv4 address, and create a new TCP socket.
 */
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Text;

namespace SocektHelp
{
    public static class Extra
    {

        public static int SendString(this Socket s, string content)
        {
            //先转换为字节类型
            byte[] buffer = Encoding.UTF8.GetBytes(content);
            //发送
            return s.Send(buffer);
        }

        public static string ReiceivString(this Socket s) //拓展
        {
            StringBuilder strBuilder = new StringBuilder();
            byte[] buffer = new byte[102400];
            char[] chars = new char[buffer.Length];
            Decoder decoder = Encoding.UTF8.GetDecoder();
            //如果接收的文件大于数组，需要继续接收
            do
            {
                // Each read fills at most 1024 bytes. The loop ends as soon as Available is 0, so
                // data that arrives later is left for the next call. A closed peer makes Receive
                // return 0, which yields an empty string. The decoder keeps a character split
                // between reads until its last bytes come.
                int n = s.Receive(buffer, 0, 1024, SocketFlags.None);
                strBuilder.Append(chars, 0, decoder.GetChars(buffer, 0, n, chars, 0, s.Available == 0));
            } while (s.Available > 0);
            return strBuilder.ToString();
        }

        public static void BindLocalPort(this Socket s, int port)
        {
            IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress[] addr = hostEntry.AddressList;
            s.Bind(new IPEndPoint(addr.Where(x => x.AddressFamily == AddressFamily.InterNetwork).FirstOrDefault(), port));
        }

        /// <summary>
        /// The socket this is called on is ignored. The method returns a new, unbound IPv4 TCP
        /// socket.
        /// </summary>
        public static Socket CreatNewSocket(this Socket s)
        {
         return   new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
        }


    }
}
