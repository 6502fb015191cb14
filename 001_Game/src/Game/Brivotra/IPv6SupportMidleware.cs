using System;
using System.Net;
using System.Net.Sockets;

namespace Game.Brivotra
{
    /// <summary>
    /// Chooses the address and family to connect with, so IPv6-only networks work.
    /// </summary>
    public static class IPv6SupportMidleware
    {
        /// <summary>
        /// The host's first IPv4 address if it has one, else its first IPv6 address; a host that
        /// does not resolve is kept as given, as IPv4.
        /// </summary>
        public static void getIPType(string serverIp, string serverPort, out string newServerIp, out AddressFamily newType)
        {
            newServerIp = serverIp;
            newType = AddressFamily.InterNetwork;
            IPAddress[] addresses;
            try
            {
                addresses = Dns.GetHostAddresses(serverIp);
            }
            catch (Exception)
            {
                return;
            }
            IPAddress chosen = Array.Find(addresses, (a) => a.AddressFamily == AddressFamily.InterNetwork);
            if (chosen == null)
            {
                chosen = Array.Find(addresses, (a) => a.AddressFamily == AddressFamily.InterNetworkV6);
            }
            if (chosen != null)
            {
                newServerIp = chosen.ToString();
                newType = chosen.AddressFamily;
            }
        }
    }
}
