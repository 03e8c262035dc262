/*
 * Declares an empty class whose constructor does nothing.
 */
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace helpLibrary
{
   public class RegisterHelp
    {
        public RegisterHelp()
        {
            
        }

    }
}
