using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using libEvnenix;
using libEvnenix.Connection;
using libEvnenix.parser;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Evnenix.Tests
{
    public class LibraryTests : RigTest
    {
        /// <summary>
        /// Expected byte for byte, spacing included, as the library formats its get frames.
        /// </summary>
        private const string MacCommand = "{\"op\":\"get\", \"path\":\"DeviceObject/system/network/adapter/@props/macAddress\"}";
        private const string SerialCommand = "{\"op\":\"get\", \"path\":\"DeviceObject/system/serial/@props/serialNumber\"}";
        /// <summary>
        /// The same MAC that the device callback reports and that the WoL tests set as text.
        /// </summary>
        private static readonly byte[] Mac = { 0x00, 0x1C, 0x91, 0x03, 0x16, 0x4A };

        [Fact]
        public void ConnectReportsStateFollowsANewAddressAndSeesTheSwitcherGoAway()
        {
            // States may arrive from another thread, so they are queued here and taken with a
            // timeout by Next.
            BlockingCollection<ushort> states = new BlockingCollection<ushort>();
            EvnenixInterface.NewStatusFct host = EvnenixInterface.onNewState;
            EvnenixInterface.onNewState = state => states.Add(state);
            TcpListener other = new TcpListener(IPAddress.Parse("127.0.0.2"), Rig.Switcher.Port);
            other.Start();
            try
            {
                EvnenixInterface.setIPAddress("127.0.0.2");
                // Connecting reports 0 and then 1. Disposing the accepted peer at the end of using
                // makes the library report 0, as it sees the switcher go away.
                Assert.Equal(1, EvnenixInterface.connect("127.0.0.2", (ushort)Rig.Switcher.Port, 0));
                using (TcpClient peer = other.AcceptTcpClient())
                    Assert.Equal(new ushort[] { 0, 1 }, Next(states, 2));
                Assert.Equal(new ushort[] { 0 }, Next(states, 1));

                EvnenixInterface.setIPAddress("127.0.0.1");
                EvnenixInterface.connect("127.0.0.1", (ushort)Rig.Switcher.Port, 0);
                Assert.Equal(new ushort[] { 1 }, Next(states, 1));
                EvnenixInterface.disconnect();
                Assert.Equal(new ushort[] { 0 }, Next(states, 1));
                EvnenixInterface.connect("127.0.0.1", (ushort)Rig.Switcher.Port, 0);
                Assert.Equal(new ushort[] { 1 }, Next(states, 1));
            }
            finally
            {
                other.Stop();
                EvnenixInterface.onNewState = host;
                Rig.Resubscribe();
            }
        }

        [Fact]
        public void WrongKeyReportsTheDeviceAndAnInvalidLicenceAndSendsNothingElse()
        {
            List<string> devices = new List<string>();
            BlockingCollection<ushort> statuses = new BlockingCollection<ushort>();
            EvnenixInterface.DeviceDataFct hostDevice = EvnenixInterface.onDeviceDataFn;
            EvnenixInterface.NewStatusFct hostStatus = EvnenixInterface.onLicenseStatueFn;
            EvnenixInterface.onDeviceDataFn = (mac, serial) => { lock (devices) devices.Add(mac + " " + serial); };
            EvnenixInterface.onLicenseStatueFn = status => statuses.Add(status);
            int mark = Rig.Mark(), messages = Rig.MessageMark();
            try
            {
                // With a wrong key, the library asks for the MAC and the serial, passes them to
                // onDeviceDataFn, reports status 0 and shows a permanent invalid licence message.
                EvnenixInterface.checkUserLicense("0123-4567-89AB");
                Rig.ExpectMessage(messages, "1 INVALID LICENSE");
                Assert.Equal(new ushort[] { 0 }, Next(statuses, 1));
                lock (devices) Assert.Contains("00-1C-91-03-16-4A SW-0001", devices);
                Rig.Settle();
                // Settle first so that a late frame would still show up; the two gets, in this
                // order, must be everything sent since the mark.
                Assert.Equal(new[] { MacCommand, SerialCommand }, Rig.Since(mark));
            }
            finally
            {
                EvnenixInterface.onDeviceDataFn = hostDevice;
                EvnenixInterface.onLicenseStatueFn = hostStatus;
            }
        }

        [Fact]
        public void WithoutAKeyTheLicenceWaitsAndOutsideRestrictedModeNothingIsSent()
        {
            int messages = Rig.MessageMark();
            // An empty key leaves the licence waiting rather than invalid.
            EvnenixInterface.checkUserLicense("");
            Rig.ExpectMessage(messages, "1 WAITING LICENSE INFORMATIONS");

            // restrictedVersion is private, so it is reached by name; renaming the field makes
            // GetField return null and the test throw. It is set back to true in finally because
            // the other tests rely on restricted mode.
            FieldInfo restricted = typeof(EvnenixInterface).GetField("restrictedVersion", BindingFlags.NonPublic | BindingFlags.Static);
            restricted.SetValue(null, false);
            try
            {
                int mark = Rig.Mark();
                messages = Rig.MessageMark();
                // Outside restricted mode and without a licence, a send is refused with a passing
                // message, and after 300 ms the switcher has received nothing.
                EvnenixInterface.send(EvnenixInterface.buildGetFunction("DeviceObject/$screen/@items/1/control/@props/label"));
                Rig.ExpectMessage(messages, "0 INVALID LICENSE");
                Thread.Sleep(300);
                Assert.Empty(Rig.Since(mark));
            }
            finally
            {
                restricted.SetValue(null, true);
            }
        }

        [Fact]
        public void RestrictedModeLetsThroughWhatItsFiltersAllowAndDropsTheRest()
        {
            int mark = Rig.Mark();
            // Of these four gets, only the layer's source input and the widget's enable pass the
            // restricted filters.
            foreach (string path in new[] { "$layer/@items/1/position/@props", "$layer/@items/1/source/@props/input", "$widget/@items/1/@props/posH", "$widget/@items/1/@props/enable" })
                EvnenixInterface.send(EvnenixInterface.buildGetFunction("DeviceObject/" + path));
            Rig.Settle();
            Assert.Equal(new[] { "$layer/@items/1/source/@props/input", "$widget/@items/1/@props/enable" },
                Rig.Since(mark).Select(frame => (string)JObject.Parse(frame)["path"]).Select(path => path.Substring("DeviceObject/".Length)));

            // On Resubscribe the probe's templates go out as patterns, with each _?_VAL_!_ turned
            // into *. The single frame that mentions $layer must hold only the source input and
            // isEnabled patterns.
            Register("Restricted probe", response => { }, "$layer/@items/_?_VAL_!_/position/@props", "$layer/@items/_?_VAL_!_/source/@props/input",
                "$widget/@items/_?_VAL_!_/@props/posH", "$widget/@items/_?_VAL_!_/@props/isEnabled");
            mark = Rig.Mark();
            Rig.Resubscribe();
            JArray patterns = (JArray)JObject.Parse(Rig.Since(mark).Single(frame => frame.Contains("$layer")))["value"];
            Assert.Equal(new[] { "DeviceObject/$layer/@items/*/source/@props/input", "DeviceObject/$widget/@items/*/@props/isEnabled" }, patterns.Select(p => (string)p));
        }

        [Fact]
        public void IntializeParsersSubscribesEachModuleOnceAndIsReadyOnceAllAreAcknowledged()
        {
            int readies = 0;
            EvnenixInterface.ReadyFct host = EvnenixInterface.onReady;
            // onReady may be called from another thread, so the count is kept with Interlocked.
            EvnenixInterface.onReady = () => Interlocked.Increment(ref readies);
            int mark = Rig.Mark();
            try
            {
                EvnenixInterface.intializeParsers();
                Rig.Settle();
            }
            finally
            {
                EvnenixInterface.onReady = host;
            }
            // Every frame sent is a subscription, each module's pattern appears in exactly one of
            // them, and ready is reported once.
            string[] frames = Rig.Since(mark);
            Assert.All(frames, frame => Assert.Contains("\"path\":\"Subscriptions/add\"", frame));
            Assert.Single(frames, frame => frame.Contains("\"DeviceObject/$screen/@items/1/$preset/@items/*/$liveLayer/@items/*/source/@props/input\""));
            Assert.Single(frames, frame => frame.Contains("\"DeviceObject/$auxiliaryScreen/@items/1/control/@props/label\""));
            Assert.Single(frames, frame => frame.Contains("\"DeviceObject/preset/*/$slot/@items/*/status/@props/isValid\""));
            Assert.Equal(1, readies);
        }

        [Fact]
        public void InitModulesReportsProgressAndRefreshesEveryRegisterMonitoringLast()
        {
            List<string> order = new List<string>();
            List<string> progress = new List<string>();
            // The two probes differ only in name and order of registration; the monitoring one is
            // registered first yet must be refreshed last. Neither has templates or a parser
            // callback.
            CallbackRegister monitoring = Register("EvnenixMonitoring probe", null);
            monitoring.retrieveInfoFn = () => order.Add("monitoring");
            CallbackRegister plain = Register("Plain probe", null);
            plain.retrieveInfoFn = () => order.Add("plain");
            EvnenixInterface.InitProgressFct host = EvnenixInterface.onInit;
            EvnenixInterface.onInit = (initializing, percent) => progress.Add(initializing + " " + percent);
            int mark = Rig.Mark(), messages = Rig.MessageMark();
            try
            {
                EvnenixInterface.initModules();
            }
            finally
            {
                EvnenixInterface.onInit = host;
            }
            Assert.Equal(new[] { "plain", "monitoring" }, order);
            // Progress starts at 1 0 and ends with 1 100 then 0 0. Every entry but the final 0 0
            // must already be in ascending percent order, which the stable OrderBy checks by
            // comparing the list with itself sorted.
            Assert.Equal("1 0", progress.First());
            Assert.Equal(new[] { "1 100", "0 0" }, progress.Skip(progress.Count - 2));
            Assert.Equal(progress.Take(progress.Count - 1).OrderBy(p => int.Parse(p.Split(' ')[1])), progress.Take(progress.Count - 1));
            // Each module gets a passing message, trailing space included.
            foreach (string name in new[] { "EvnenixAux 1", "EvnenixScreenPreset", "EvnenixScreen 1", "Plain probe" })
                Rig.ExpectMessage(messages, "0 Initializing " + name + " ... ");
            // The refreshes' gets include these three paths; Settle lets their replies arrive
            // before the next test.
            Rig.ExpectFrame(mark, "DeviceObject/$auxiliaryScreen/@items/1/control/@props/label");
            Rig.ExpectFrame(mark, "DeviceObject/preset/masterBank/$slot/@items/50/status/@props/isValid");
            Rig.ExpectFrame(mark, "DeviceObject/$screen/@items/1/$topFrame/@items/4/control/@props/librarySlot");
            Rig.Settle();
        }

        [Fact]
        public void RepliesAreCutAtEotAndReachEveryCallbackOfTheFirstMatchingTemplate()
        {
            List<ResponseStruct> first = new List<ResponseStruct>(), second = new List<ResponseStruct>(), later = new List<ResponseStruct>();
            // Probes 1 and 2 share one template and each receives every reply. Probe 3's template
            // ends at @props with its closing quote, so .../@props/x does not match it.
            Register("Routing probe 1", first.Add, "probe/_?_VAL_!_/@items/_?_VAL_!_/@props/x");
            Register("Routing probe 2", second.Add, "probe/_?_VAL_!_/@items/_?_VAL_!_/@props/x");
            Register("Routing probe 3", later.Add, "probe/_?_VAL_!_/@items/_?_VAL_!_/@props");

            // Text before the brace, and a frame split across two feeds: nothing is delivered
            // until the EOT arrives.
            Rig.Feed("noise{\"path\":\"DeviceObject/probe/A/@items/B/@props/x\",\"val");
            Assert.Empty(first);
            Rig.Feed("ue\":\"$v@1\"}\u0004{\"path\":\"DeviceObject/probe/C/@items/D/@props/x\",\"value\":2}\u0004");
            // The _?_VAL_!_ parts come back in dataElts, here A B and C D. The string $v@1 arrives
            // as "v1" with its quotes, and the number 2 arrives as 2.
            Assert.Equal(new[] { "A B \"v1\"", "C D 2" }, first.Select(r => string.Join(" ", r.dataElts) + " " + r.value));
            Assert.Equal(2, second.Count);
            Assert.Empty(later);
            // A frame without a value gives an empty value.
            Rig.Feed("{\"path\":\"DeviceObject/probe/E/@items/F/@props/x\"}\u0004");
            Assert.Equal("E F ", string.Join(" ", first.Last().dataElts) + " " + first.Last().value);

            // A path that no template matches is printed after Not handled:.
            string frame = "{\"path\":\"DeviceObject/nothing/@props/y\",\"value\":1}";
            Rig.Feed(frame + "\u0004");
            Assert.Contains("Not handled:" + frame, Rig.Printed());
        }

        [Fact]
        public void DeviceErrorsReachErrorFnOrElseTheLog()
        {
            BlockingCollection<ResponseStruct> errors = new BlockingCollection<ResponseStruct>();
            EvnenixInterface.ErrorFct host = EvnenixInterface.errorFn;
            try
            {
                // An errorFn that throws must not stop later errors from being handled, which the
                // next send checks.
                EvnenixInterface.errorFn = response => { throw new InvalidOperationException("host failed"); };
                Rig.Feed("{\"error\":{\"code\":500,\"message\":\"first\"}}\u0004");
                EvnenixInterface.errorFn = errors.Add;
                EvnenixInterface.send(EvnenixInterface.buildGetFunction("DeviceObject/nowhere"));
                ResponseStruct error;
                Assert.True(errors.TryTake(out error, 5000));
                Assert.Equal(new[] { "404", "Unknown path: DeviceObject/nowhere" }, error.dataElts);
                Assert.Equal("ERROR", error.value);

                EvnenixInterface.errorFn = null;
                EvnenixInterface.send(EvnenixInterface.buildGetFunction("DeviceObject/nowhere/logged"));
                Rig.Eventually(() => Rig.Printed().Contains("[Evnenix#-ERR]: Evnenix Error: {\"error\":{\"code\":404,\"message\":\"Unknown path: DeviceObject/nowhere/logged\"}}"));
            }
            finally
            {
                EvnenixInterface.errorFn = host;
            }
        }

        [Fact]
        public void WakeUpSendsTheMagicPacketAsOftenAsAsked()
        {
            using (UdpClient listener = Listener())
            {
                WoL.macAddress = "00-1C-91-03-16-4A";
                // A count of 2 sends the packet twice to the listener's port.
                WoL.WakeUp("127.0.0.1", ((IPEndPoint)listener.Client.LocalEndPoint).Port, 2);
                Assert.Equal(MagicPacket(), Receive(listener));
                Assert.Equal(MagicPacket(), Receive(listener));
            }
        }

        [Fact]
        public void WakeUpTakesColonsAndRefusesAnEmptyMacOrAddress()
        {
            using (UdpClient listener = Listener())
            {
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                // Colons are accepted as separators, just as dashes are.
                WoL.macAddress = "00:1C:91:03:16:4A";
                WoL.WakeUp("127.0.0.1", port, 1);
                Assert.Equal(MagicPacket(), Receive(listener));

                // An empty address, then an empty MAC, each print the message once and send
                // nothing; 200 ms later no datagram is waiting.
                int printed = Rig.Printed().Length;
                WoL.WakeUp("", port, 1);
                WoL.macAddress = "";
                WoL.WakeUp("127.0.0.1", port, 1);
                Assert.Equal(2, CountOf(Rig.Printed().Substring(printed), "[WOL] provided MAC address or Broadcast address is empty"));
                Thread.Sleep(200);
                Assert.Equal(0, listener.Available);
            }
        }

        [Fact]
        public void TheLogSwitchesOffAndOnAndMessagesSayWhetherTheyStay()
        {
            int printed = Rig.Printed().Length;
            try
            {
                // Both calls fail to convert and try to log an error. With the log off the first
                // prints nothing, so exactly one line is counted; finally turns the log back on
                // even if a call throws.
                EvnenixInterface.enableSimplSharpLog(0);
                EvnenixInterface.getSignedValueFromString("off");
                EvnenixInterface.enableSimplSharpLog(1);
                EvnenixInterface.getSignedValueFromString("on");
            }
            finally
            {
                EvnenixInterface.enableSimplSharpLog(1);
            }
            Assert.Equal(1, CountOf(Rig.Printed().Substring(printed), "[Evnenix#-ERR]: Could not convert value to short"));

            int messages = Rig.MessageMark();
            EvnenixInterface.displayMessage("passing");
            EvnenixInterface.displayPermanentMessage("staying");
            Rig.ExpectMessage(messages, "0 passing");
            Rig.ExpectMessage(messages, "1 staying");
        }

        /// <summary>
        /// Takes up to count states, waiting up to 5 s for each; after a timeout it returns fewer,
        /// so the assertion shows what did arrive.
        /// </summary>
        private static ushort[] Next(BlockingCollection<ushort> states, int count)
        {
            List<ushort> next = new List<ushort>();
            ushort state;
            while (next.Count < count && states.TryTake(out state, 5000))
                next.Add(state);
            return next.ToArray();
        }

        // A register as a module builds one: one template after another, each with its callback.
        private static CallbackRegister Register(string name, CallbackRegister.CallbackFunction callback, params string[] paths)
        {
            CallbackRegister register = new CallbackRegister { name = name };
            foreach (string path in paths)
            {
                // Each path is quoted and prefixed with DeviceObject/, so a template matches a
                // whole JSON path string. With no paths, parserFn is left unset.
                register.addParserTemplate("\"DeviceObject/" + path + "\"");
                register.parserFn = callback;
            }
            EvnenixInterface.addFunctionRegister(register);
            return register;
        }

        /// <summary>
        /// Binds an ephemeral loopback port; the 3 s timeout makes Receive throw rather than hang
        /// when no packet comes.
        /// </summary>
        private static UdpClient Listener()
        {
            UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            listener.Client.ReceiveTimeout = 3000;
            return listener;
        }

        private static byte[] Receive(UdpClient listener)
        {
            IPEndPoint from = null;
            return listener.Receive(ref from);
        }

        private static byte[] MagicPacket()
        {
            // Six 0xFF bytes and then the six MAC bytes 16 times, 6 + 96 = 102 bytes, the
            // Wake-on-LAN magic packet layout.
            return Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(Mac, 16).SelectMany(b => b)).ToArray();
        }

        private static int CountOf(string text, string part)
        {
            // Counts occurrences by how much removing them shortens text: two occurrences of a
            // 10-character part shorten it by 20, giving 2. part must not be empty.
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }
    }
}
