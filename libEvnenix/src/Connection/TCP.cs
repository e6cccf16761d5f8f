/*
 * Wraps a Crestron TCPClient as a client connection that sends ASCII strings and passes received
 * bytes, decoded as UTF-8, to the onData delegate. It reports connection state as 1 or 0 through
 * onStatusChange. The constructor builds the socket only when both address and port are usable;
 * otherwise connect builds it later. connect starts the server connection and arms the first
 * asynchronous receive, and client_DataReceived re-arms it after each non-empty read, so reception
 * continues until a read of zero bytes calls disconnect. isConnected is written only by the socket
 * status handler and gates sendData.
 */
using System;
using System.Text;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;

namespace libEvnenix.Connection
{
	public class Tcp
	{
        public bool isConnected { get; protected set; }
        
        /// <summary>
        /// Receive buffer size handed to TCPClient; the constructor replaces it only when a nonzero
        /// size is given, so 0 keeps 10240 bytes.
        /// </summary>
        public uint BUFFER_SIZE = 10 * 1024; // 10 KB

		protected TCPClient client;
		protected string    ipAddress;
		/// <summary>
		/// Host:port text used only in log messages, fixed at construction.
		/// </summary>
		protected string    endPoint;
		protected int       port;
		
		protected NewStatusFct onStatusChange;
		protected NewDataFct  onData;			

		public Tcp (string theIpAddress, int thePort, uint bufferSize, NewStatusFct onNewStatus, NewDataFct onNewData)
		{
            isConnected     = false;
			ipAddress       = theIpAddress;
			port            = thePort;
			onStatusChange  = onNewStatus;
			onData          = onNewData;
			
			endPoint = ipAddress + ":" + port;

            if(bufferSize != 0)
                BUFFER_SIZE = bufferSize;

            // An empty address or non-positive port leaves client null here; connect then creates
            // the socket with whatever address it holds at that time.
            if (!string.IsNullOrEmpty (ipAddress) && port > 0) {
                client = new TCPClient (ipAddress, port, (int) BUFFER_SIZE);
                client.SocketStatusChange += client_SocketStatusChange;
		    }
		}

        /// <summary>
        /// Changes only the address used by the next connect, which copies it into
        /// AddressClientConnectedTo; an open socket and endPoint are left as they are.
        /// </summary>
        public void setIPAddress(string theIPAddress)
        {
            ipAddress = theIPAddress;
        }

        public void sendData(string data)
        {
            if (isConnected)
            {
                byte[] toSend = Encoding.ASCII.GetBytes(data);
                SocketErrorCodes err = client.SendData(toSend, toSend.Length);
                // Both OK and OPERATION_PENDING count as accepted, since a send may complete
                // later.
                if (err != SocketErrorCodes.SOCKET_OPERATION_PENDING && err != SocketErrorCodes.SOCKET_OK)
                {
                    TdLogger.err("Could not send data. Err= ");
                }
            }
            else
            {
                TdLogger.warn("TCP client is not connected");
            }
        }
		
		/// <summary>
		/// Any status other than CONNECTED, including intermediate connecting states, reads as
		/// disconnected.
		/// </summary>
		protected void client_SocketStatusChange (TCPClient myTCPClient, SocketStatus clientSocketStatus)
		{
		    isConnected = (clientSocketStatus == SocketStatus.SOCKET_STATUS_CONNECTED);
		    if (onStatusChange != null) {
		        ushort val = (ushort)(isConnected ? 1 : 0);
		        onStatusChange (val);
		    }			
		}
		
		protected void client_DataReceived (TCPClient myTCPClient, int numberOfBytesReceived)
		{
			// A count of zero or less is treated as closure: the socket is disconnected and no
			// further receive is armed.
			if (numberOfBytesReceived > 0) {
                string data = Encoding.UTF8.GetString(myTCPClient.IncomingDataBuffer, 0, numberOfBytesReceived);
                if (onData != null) onData (data);
				// Re-arms reception; without it only the first batch of data would ever arrive.
				client.ReceiveDataAsync(client_DataReceived);
			}
            else disconnect();
		}

		/// <summary>
		/// Returns 1 when the connect request was accepted, possibly still pending, and 0 on a
		/// rejected request, an incomplete endpoint or an exception.
		/// </summary>
		public ushort connect ()
		{
			try {
                if (client == null)
                {
                    client = new TCPClient(ipAddress, port, (int)BUFFER_SIZE);
                    client.SocketStatusChange += client_SocketStatusChange;
                }
				if (!string.IsNullOrEmpty (ipAddress) && port > 0) {
					client.AddressClientConnectedTo = ipAddress;
					SocketErrorCodes err = client.ConnectToServer ();
					if (err != SocketErrorCodes.SOCKET_OK && err != SocketErrorCodes.SOCKET_OPERATION_PENDING) {
						TdLogger.err ("Could not connect to " + endPoint + ". Err = " + err.ToString ());
						return 0;
					}

					// Receive is armed right after the connect request, before the status handler
					// may have reported CONNECTED.
					client.ReceiveDataAsync (client_DataReceived);
					return 1;
				} else {
					TdLogger.err ("The following Ip end point is not complete: " + endPoint);
				}
			} catch (Exception e) {
				TdLogger.err ("Could not connect to " + endPoint + ". Exception: " + e.Message);
			}
			return 0;
		}

		/// <summary>
		/// Returns 1 when the socket is absent or not connected, or when the disconnect request is
		/// accepted; returns 0 after a rejected request or an exception.
		/// </summary>
		public ushort disconnect ()
		{			
			try {
				if (client != null && client.ClientStatus == SocketStatus.SOCKET_STATUS_CONNECTED) {
					SocketErrorCodes err = client.DisconnectFromServer ();
					if (err == SocketErrorCodes.SOCKET_OK || err == SocketErrorCodes.SOCKET_OPERATION_PENDING)
						return 1;
				} else
					return 1;
			} catch (Exception e) {
				TdLogger.err ("Could not disconnect from " + endPoint + ". Exception: " + e.Message);
				return 0;
			}
			TdLogger.err ("Could not disconnect from " + endPoint);
			return 0;
		}

		/// <summary>
		/// Disconnects, disposes and drops the socket; a later connect builds a new TCPClient.
		/// </summary>
		public void finalize ()
		{
			disconnect ();
			if (client != null)
				client.Dispose ();
			client = null;
		}

        public delegate void NewDataFct(string state);

        public delegate void NewStatusFct(ushort state);
    }
}
