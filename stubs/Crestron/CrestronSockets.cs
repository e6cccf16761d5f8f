// Stand-in for the Crestron SIMPL# runtime's Crestron.SimplSharp.CrestronSockets: the TCP client and the UDP
// server the library calls, over real .NET sockets.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.CrestronSockets
{
    public enum SocketStatus
    {
        SOCKET_STATUS_NO_CONNECT,
        SOCKET_STATUS_CONNECTED,
        SOCKET_STATUS_BROKEN_REMOTELY
    }

    public enum SocketErrorCodes
    {
        SOCKET_OK,
        SOCKET_OPERATION_PENDING,
        SOCKET_CONNECTION_FAILED,
        SOCKET_NOT_CONNECTED
    }

    public delegate void TCPClientSocketStatusChangeEventHandler(TCPClient myTCPClient, SocketStatus clientSocketStatus);

    public delegate void TCPClientReceiveCallback(TCPClient myTCPClient, int numberOfBytesReceived);

    public class TCPClient : IDisposable
    {
        private readonly int port;
        private Socket socket;

        public TCPClient(string addressToConnectTo, int portNumber, int bufferSize)
        {
            AddressClientConnectedTo = addressToConnectTo;
            port = portNumber;
            IncomingDataBuffer = new byte[bufferSize];
            ClientStatus = SocketStatus.SOCKET_STATUS_NO_CONNECT;
        }

        public event TCPClientSocketStatusChangeEventHandler SocketStatusChange;

        public string AddressClientConnectedTo { get; set; }

        public byte[] IncomingDataBuffer { get; private set; }

        public SocketStatus ClientStatus { get; private set; }

        public SocketErrorCodes ConnectToServer()
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                s.Connect(AddressClientConnectedTo, port);
            }
            catch (Exception)
            {
                s.Close();
                return SocketErrorCodes.SOCKET_CONNECTION_FAILED;
            }
            socket = s;
            ChangeStatus(SocketStatus.SOCKET_STATUS_CONNECTED);
            return SocketErrorCodes.SOCKET_OK;
        }

        // Reads once in the background and hands the count to the callback; 0 means the server went away.
        // A read ended by DisconnectFromServer calls nothing back.
        public SocketErrorCodes ReceiveDataAsync(TCPClientReceiveCallback callback)
        {
            Socket s = socket;
            if (s == null)
                return SocketErrorCodes.SOCKET_NOT_CONNECTED;
            Task.Run(() =>
            {
                int count = 0;
                try { count = s.Receive(IncomingDataBuffer); }
                catch (Exception) { }
                if (s != socket)
                    return;
                if (count <= 0)
                    Close(SocketStatus.SOCKET_STATUS_BROKEN_REMOTELY);
                callback(this, count);
            });
            return SocketErrorCodes.SOCKET_OPERATION_PENDING;
        }

        public SocketErrorCodes SendData(byte[] data, int length)
        {
            try
            {
                socket.Send(data, 0, length, SocketFlags.None);
                return SocketErrorCodes.SOCKET_OK;
            }
            catch (Exception)
            {
                return SocketErrorCodes.SOCKET_NOT_CONNECTED;
            }
        }

        public SocketErrorCodes DisconnectFromServer()
        {
            return Close(SocketStatus.SOCKET_STATUS_NO_CONNECT) ? SocketErrorCodes.SOCKET_OK : SocketErrorCodes.SOCKET_NOT_CONNECTED;
        }

        public void Dispose()
        {
            DisconnectFromServer();
        }

        private bool Close(SocketStatus status)
        {
            Socket s;
            lock (this)
            {
                s = socket;
                socket = null;
            }
            if (s == null)
                return false;
            s.Close();
            ChangeStatus(status);
            return true;
        }

        private void ChangeStatus(SocketStatus status)
        {
            ClientStatus = status;
            if (SocketStatusChange != null)
                SocketStatusChange(this, status);
        }
    }

    public class UDPServer
    {
        private Socket socket;

        /// <summary>
        /// Both arguments are ignored and the socket is never bound, so it only sends; Crestron's
        /// UDPServer listens on the given port.
        /// </summary>
        public SocketErrorCodes EnableUDPServer(string addressToAcceptConnectionFrom, int portNumber)
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.EnableBroadcast = true;
            return SocketErrorCodes.SOCKET_OK;
        }

        public SocketErrorCodes SendData(byte[] data, int length, string ipAddress, int port)
        {
            try
            {
                socket.SendTo(data, 0, length, SocketFlags.None, new IPEndPoint(IPAddress.Parse(ipAddress), port));
                return SocketErrorCodes.SOCKET_OK;
            }
            catch (Exception)
            {
                return SocketErrorCodes.SOCKET_CONNECTION_FAILED;
            }
        }

        public SocketErrorCodes DisableUDPServer()
        {
            socket.Close();
            socket = null;
            return SocketErrorCodes.SOCKET_OK;
        }
    }
}
