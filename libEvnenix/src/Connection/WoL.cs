/*
 * Sends a Wake-on-LAN magic packet over UDP: 6 bytes of 0xFF followed by 16 copies of the 6-byte
 * MAC held in the static macAddress, 102 bytes in all. Callers set macAddress before calling
 * WakeUp. WakeUp enables the shared UDPServer on the broadcast address and port, sends the packet
 * nbRetry times with one-second pauses, then disables the server, blocking its caller for about
 * nbRetry seconds.
 */
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using System;

namespace libEvnenix.Connection
{
    public class WoL
    {
        private static UDPServer client = new UDPServer();

        /// <summary>
        /// Blocks the calling thread for millisec: the event is reset and never signaled, so Wait
        /// returns only on timeout.
        /// </summary>
        protected static void delay(int millisec)
        {
            CEvent ev1 = new CEvent();
            ev1.Reset();
            ev1.Wait(millisec);
            ev1.Close();
        }

        public static string macAddress = "";

        public static void WakeUp(string broadcastAddress, int port, int nbRetry)
        {
            if(string.IsNullOrEmpty(macAddress) || string.IsNullOrEmpty(broadcastAddress))
            {
                TdLogger.err("[WOL] provided MAC address or Broadcast address is empty");
                return;
            }

            byte[] packet = new byte[102];
            for (int i = 0; i <= 5; i++)
            {
                packet[i] = 0xff;  // Pattern
            }

            string[] addr = null;
            // Accepts MAC text separated by '-' or ':'; any other form fails the six-part check
            // below.
            if (macAddress.Contains("-"))
            {
                addr = macAddress.Split(new char[] { '-' });
            }
            else
            {
                addr = macAddress.Split(new char[] { ':' });
            }

            if (addr.Length != 6)
            {
                TdLogger.err("Could not enable the Udp WOL Socket");
                return;
            }
            int nPos = 6;
            for (int nId = 0; nId < 16; nId++)
            {
                for (int nCount = 0; nCount < 6; nCount++)
                {
                    // Each part is parsed as hex; byte nCount of copy nId lands at 6 + nId*6 +
                    // nCount, e.g. copy 2, byte 3 goes to index 21, and copy 15 ends at index 101.
                    packet[nPos + nId * 6 + nCount] = (byte)Convert.ToInt32(addr[nCount], 16);
                }
            }

            SocketErrorCodes err = client.EnableUDPServer(broadcastAddress, port);
            if (err != SocketErrorCodes.SOCKET_OPERATION_PENDING && err != SocketErrorCodes.SOCKET_OK)
            {
                TdLogger.err("[WOL] Could not enable the Udp  Socket");
            }
            else
            {
                // An nbRetry of 0 or less sends nothing but still enables and disables the server.
                for (int i = 0; i < nbRetry; i++)
                {
                    client.SendData(packet, packet.Length, broadcastAddress, port);
                    delay(1000);
                }
                client.DisableUDPServer();
            }
        }
    }
}
