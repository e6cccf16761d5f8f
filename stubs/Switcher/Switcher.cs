// Stand-in for the video switcher, the device the library talks to; the device itself is not rebuilt.
// A plain TCP server on the address and port it is given, keeping its state as a tree of JSON values loaded from
// state.json beside it. Frames end with EOT (char 4) both ways. It answers get and replace frames as the library's
// parser reads them ({"path":P,"value":V}), notifies every connected client's subscribed patterns of what any client
// replaces, answers what it cannot serve with an error frame, and prints every frame it receives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Switcher
{
    public class Switcher
    {
        private const char EOT = (char)4;
        private readonly JObject state;
        private readonly List<string> received = new List<string>();
        private readonly List<Client> clients = new List<Client>();
        private TcpListener listener;

        public Switcher(string dataFile)
        {
            state = JObject.Parse(File.ReadAllText(dataFile));
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        // Every frame received so far, in order.
        public string[] Received { get { lock (received) return received.ToArray(); } }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Switcher ADDRESS PORT [DATAFILE]");
                return;
            }
            Switcher switcher = new Switcher(args.Length > 2 ? args[2] : Path.Combine(AppContext.BaseDirectory, "state.json"));
            switcher.Start(args[0], int.Parse(args[1]));
            Console.WriteLine("Switcher stand-in listening on {0}:{1}", args[0], switcher.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(string address, int port)
        {
            listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            Task.Run(Accept);
        }

        public void Stop()
        {
            listener.Stop();
        }

        private async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient tcp)
        {
            StringBuilder pending = new StringBuilder();
            byte[] buffer = new byte[8192];
            using (tcp)
            {
                Client client = new Client(tcp.GetStream());
                lock (clients) clients.Add(client);
                int count;
                try
                {
                    while ((count = client.Stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        pending.Append(Encoding.UTF8.GetString(buffer, 0, count));
                        string text = pending.ToString();
                        int end;
                        while ((end = text.IndexOf(EOT)) >= 0)
                        {
                            string frame = text.Substring(0, end);
                            text = text.Substring(end + 1);
                            Answer(frame, client);
                        }
                        pending.Clear().Append(text);
                    }
                }
                catch (IOException) { }
                lock (clients) clients.Remove(client);
            }
        }

        // Answers the frame to its sender; the notifications of a replace go to every client whose patterns match.
        private void Answer(string frame, Client sender)
        {
            Console.WriteLine("<< " + frame);
            lock (received) received.Add(frame);
            JObject request;
            try
            {
                request = JObject.Parse(frame);
            }
            catch (JsonException e)
            {
                sender.Send(Error(400, "Not JSON: " + e.Message));
                return;
            }
            string op = (string)request["op"];
            string path = (string)request["path"] ?? "";
            JToken value = request["value"];
            lock (state)
            {
                if (op == "get")
                {
                    JToken found = Find(path);
                    sender.Send(found == null ? Error(404, "Unknown path: " + path) : Reply(path, found));
                }
                else if (op == "replace" && value != null && path == "Subscriptions/add")
                {
                    foreach (JToken pattern in value)
                        sender.Subscriptions.Add(((string)pattern).Split('/'));
                    sender.Send(Reply(path, value.Count()));
                }
                else if (op == "replace" && value != null)
                {
                    Store(path, value);
                    string[] segments = path.Split('/');
                    Client[] connected;
                    lock (clients) connected = clients.ToArray();
                    foreach (Client client in connected)
                    {
                        HashSet<string> notified = new HashSet<string>();
                        foreach (string[] pattern in client.Subscriptions)
                        {
                            if (pattern.Length > segments.Length)
                                continue;
                            if (!pattern.Select((segment, i) => segment == "*" || segment == segments[i]).All(match => match))
                                continue;
                            string matched = string.Join("/", segments.Take(pattern.Length));
                            if (notified.Add(matched))
                                client.Send(Reply(matched, Find(matched)));
                        }
                    }
                }
                else
                {
                    sender.Send(Error(400, "Unknown operation: " + op));
                }
            }
        }

        private JToken Find(string path)
        {
            JToken node = state;
            foreach (string segment in path.Split('/'))
            {
                node = node is JObject ? ((JObject)node)[segment] : null;
                if (node == null)
                    return null;
            }
            return node;
        }

        private void Store(string path, JToken value)
        {
            string[] segments = path.Split('/');
            JObject node = state;
            foreach (string segment in segments.Take(segments.Length - 1))
            {
                if (!(node[segment] is JObject))
                    node[segment] = new JObject();
                node = (JObject)node[segment];
            }
            node[segments[segments.Length - 1]] = value.DeepClone();
        }

        private static string Reply(string path, JToken value)
        {
            return new JObject(new JProperty("path", path), new JProperty("value", value)).ToString(Formatting.None);
        }

        private static string Error(int code, string message)
        {
            return new JObject(new JProperty("error", new JObject(new JProperty("code", code), new JProperty("message", message)))).ToString(Formatting.None);
        }

        // A connected client: its stream and the patterns it subscribed.
        private class Client
        {
            public readonly NetworkStream Stream;
            public readonly List<string[]> Subscriptions = new List<string[]>();

            public Client(NetworkStream stream) { Stream = stream; }

            public void Send(string text)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text + EOT);
                lock (Stream)
                {
                    try { Stream.Write(bytes, 0, bytes.Length); }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
                }
            }
        }
    }
}
