using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using libEvnenix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evnenix.Tests
{
    // The host's sequence as example/Host runs it, started once for all tests in this process: the switcher
    // stand-in on 127.0.0.1 and a free port, the host in the library's restricted mode, and what they print,
    // send and output recorded. The library's state is static, so the tests run one at a time.
    public static class Rig
    {
        public static readonly Switcher.Switcher Switcher;
        public static readonly Host.Host Host;
        private static readonly ConcurrentDictionary<string, string> outputs = Recorded.Outputs;
        private static readonly List<string> messages = Recorded.Messages;
        private static readonly TcpClient deviceSide;

        static Rig()
        {
            Console.SetOut(Recorded.Writer);
            Switcher = new Switcher.Switcher(Path.Combine(AppContext.BaseDirectory, "state.json"));
            Switcher.Start("127.0.0.1", 0);
            Host = new Host.Host();
            foreach (KeyValuePair<string, Crestron.Logos.SplusObjects.SplusObject> module in Host.Modules)
                module.Value.OutputChanged += (kind, index, value) => Recorded.Outputs[module.Key + " " + kind + " " + index] = value;
            Host.Start("127.0.0.1", (ushort)Switcher.Port, null);
            EvnenixInterface.StringFct hostMessages = EvnenixInterface.newMessageFn;
            EvnenixInterface.newMessageFn = (message, permanent) =>
            {
                lock (Recorded.Messages) Recorded.Messages.Add(permanent + " " + message);
                hostMessages(message, permanent);
            };
            Eventually(() => Printed().Contains("init 0 0%") && Output("screen analog 2") == "3", 30000);
            Settle();
            deviceSide = new TcpClient("127.0.0.1", Switcher.Port);
        }

        public static string Output(string key)
        {
            string value;
            return outputs.TryGetValue(key, out value) ? value : null;
        }

        public static void Expect(string key, string value)
        {
            Eventually(() => Output(key) == value, 5000, key + " = " + value + ", is " + Output(key));
        }

        public static string Printed()
        {
            lock (Recorded.Writer) return Recorded.Console.ToString();
        }

        public static int Mark() { return Switcher.Received.Length; }

        public static string[] Since(int mark) { return Switcher.Received.Skip(mark).ToArray(); }

        public static void ExpectFrame(int mark, string text)
        {
            Eventually(() => Since(mark).Any(frame => frame.Contains(text)), 5000, "frame with " + text);
        }

        public static int MessageMark() { lock (messages) return messages.Count; }

        public static void ExpectMessage(int mark, string text)
        {
            Eventually(() => { lock (messages) return messages.Skip(mark).Any(m => m.Contains(text)); }, 5000, "message " + text);
        }

        // A change on the device side, sent over a connection of its own: stored by the switcher, which notifies
        // the subscribed modules.
        public static void Device(string path, string json)
        {
            byte[] frame = Encoding.UTF8.GetBytes("{\"op\":\"replace\",\"path\":\"" + path + "\",\"value\":" + json + "}\u0004");
            lock (deviceSide) deviceSide.GetStream().Write(frame, 0, frame.Length);
        }

        // A line typed into the host example.
        public static void Type(string line) { Assert.True(Host.Handle(line)); }

        // Types the lines once the switcher is quiet, and checks that it receives nothing from them.
        public static void TypeSendingNothing(params string[] lines)
        {
            Settle();
            int mark = Mark();
            foreach (string line in lines)
                Type(line);
            Settle();
            Assert.Empty(Since(mark));
        }

        // A reply frame as the switcher sends it.
        public static string Frame(string path, string json) { return "{\"path\":\"" + path + "\",\"value\":" + json + "}\u0004"; }

        // Text handed to the library as the TCP link hands it what it reads.
        public static void Feed(string text) { Library.Feed(text); }

        // Subscribes the modules again, as after a new connection, without initializing them.
        public static void Resubscribe()
        {
            ManualResetEventSlim ready = new ManualResetEventSlim();
            EvnenixInterface.ReadyFct host = EvnenixInterface.onReady;
            EvnenixInterface.onReady = () => ready.Set();
            EvnenixInterface.intializeParsers();
            Assert.True(ready.Wait(5000));
            EvnenixInterface.onReady = host;
            Settle();
        }

        // Waits until the switcher has received nothing new for a while.
        public static void Settle()
        {
            int count = -1;
            Eventually(() =>
            {
                int now = Switcher.Received.Length;
                bool still = now == count;
                count = now;
                Thread.Sleep(400);
                return still && Switcher.Received.Length == now;
            }, 30000, "switcher to settle");
        }

        public static void Eventually(Func<bool> condition, int timeoutMs = 5000, string what = "condition")
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    Assert.Fail("Timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        // Filled from the library's and the modules' threads while Rig is still starting, so kept apart from it.
        private static class Recorded
        {
            public static readonly StringWriter Console = new StringWriter();
            public static readonly TextWriter Writer = TextWriter.Synchronized(Console);
            public static readonly ConcurrentDictionary<string, string> Outputs = new ConcurrentDictionary<string, string>();
            public static readonly List<string> Messages = new List<string>();
        }

        private class Library : EvnenixInterface
        {
            public static void Feed(string text) { processData(text); }
        }
    }

    // Each test starts with the rig up and the switcher quiet.
    public abstract class RigTest
    {
        protected RigTest() { Rig.Settle(); }
    }
}
