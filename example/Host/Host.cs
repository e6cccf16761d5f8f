// The host's part, as the Crestron processor and its SIMPL program play it: creates one module of each part,
// joins them to the library, connects to the switcher and turns typed lines into input signals.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;
using libEvnenix;
using libEvnenix.Connection;

namespace Host
{
    public class Host
    {
        /// <summary>
        /// Handle looks modules up by these short keys ("audio", "aux", "presets", "screen"), so a
        /// mistyped name ends there as a KeyNotFoundException.
        /// </summary>
        public readonly Dictionary<string, SplusObject> Modules = new Dictionary<string, SplusObject>();

        public Host()
        {
            Add("audio", new UserModule_MIDRA_AUDIO_V1_0.UserModuleClass_MIDRA_AUDIO_V1_0("audio", "1", CrestronStringEncoding.eEncodingASCII), null);
            // Only aux and screen get parameter 10 set, to "1"; audio and presets pass null, skip
            // SetParameter, and read that parameter as empty.
            Add("aux", new UserModule_MIDRA_AUX_V1_0.UserModuleClass_MIDRA_AUX_V1_0("aux", "2", CrestronStringEncoding.eEncodingASCII), "1");
            Add("presets", new UserModule_MIDRA_PRESETS_V1_0.UserModuleClass_MIDRA_PRESETS_V1_0("presets", "3", CrestronStringEncoding.eEncodingASCII), null);
            Add("screen", new UserModule_MIDRA_SCREEN_V1_0.UserModuleClass_MIDRA_SCREEN_V1_0("screen", "4", CrestronStringEncoding.eEncodingASCII), "1");
        }

        public static void Main(string[] args)
        {
            // All three arguments are needed: address, port and either a licence key or the
            // literal --restricted.
            if (args.Length < 3)
            {
                Console.WriteLine("usage: Host ADDRESS PORT (KEY | --restricted)");
                return;
            }
            Host host = new Host();
            // The port must parse as a ushort (0 to 65535); a bad value throws here, before any
            // console command is read.
            host.Start(args[0], ushort.Parse(args[1]), args[2] == "--restricted" ? null : args[2]);
            Console.WriteLine("Type: press MODULE INDEX | analog MODULE INDEX VALUE | serial MODULE INDEX TEXT | wol MAC ADDRESS PORT | log on|off | quit");
            string line;
            // The loop ends on end of input (ReadLine gives null) or when Handle sees "quit";
            // either way the connection is closed after it.
            while ((line = Console.ReadLine()) != null && host.Handle(line)) { }
            EvnenixInterface.disconnect();
        }

        // Parameters (the module names) are set here; the modules take them when LogosSplusInitialize builds them.
        private void Add(string name, SplusObject module, string moduleName)
        {
            Modules[name] = module;
            if (moduleName != null)
                module.SetParameter(10, moduleName);
            // Each output change prints one line; for example, digital output 3 of aux going high
            // prints "aux digital 3 = 1".
            module.OutputChanged += (kind, index, value) => Console.WriteLine("{0} {1} {2} = {3}", name, kind, index, value);
            module.LogosSplusInitialize();
            // InitializationComplete comes before FunctionMain because FunctionMain runs on this
            // thread; if it called WaitForInitializationComplete first, it would block forever.
            module.InitializationComplete();
            module.FunctionMain(null);
        }

        // A null key starts the library's own restricted mode instead of the licence check.
        public void Start(string address, ushort port, string licenceKey)
        {
            // All callbacks are set before connect so that no early report is missed. A state of 0
            // only prints; every nonzero state runs the restricted-mode setup or the licence check
            // again.
            EvnenixInterface.onNewState = state =>
            {
                Console.WriteLine("connection = " + state);
                if (state == 0)
                    return;
                if (licenceKey == null)
                {
                    EvnenixInterface.initializeRestrictions();
                    EvnenixInterface.intializeParsers();
                }
                else
                    EvnenixInterface.checkUserLicense(licenceKey);
            };
            EvnenixInterface.onLicenseStatueFn = status => Console.WriteLine("licence = " + status);
            EvnenixInterface.onDeviceDataFn = (mac, serial) => Console.WriteLine("device MAC {0} serial {1}", mac, serial);
            EvnenixInterface.newMessageFn = (message, permanent) => Console.WriteLine("message{0}: {1}", permanent != 0 ? " (permanent)" : "", message);
            EvnenixInterface.errorFn = response => Console.WriteLine("error {0}: {1}", response.getElt(0), response.getElt(1));
            EvnenixInterface.onInit = (initializing, progress) => Console.WriteLine("init {0} {1}%", initializing, progress);
            EvnenixInterface.onReady = () =>
            {
                Console.WriteLine("ready");
                // initModules runs on a pool thread, so the onReady callback returns without
                // waiting for it.
                Task.Run(() => EvnenixInterface.initModules());
            };
            EvnenixInterface.connect(address, port, 0);
        }

        // One typed line; false when it asks to quit.
        public bool Handle(string line)
        {
            // Splitting into at most four words keeps spaces in the last one: "serial screen 2
            // hello world" gives words[3] = "hello world".
            string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // A blank line gives no words, so it matches "" and falls to the Unknown command
                // message.
                switch (words.Length > 0 ? words[0] : "")
                {
                    case "quit":
                        return false;
                    case "press":
                        // Press and then Release send a short pulse; in the stub runtime only the
                        // push raises handlers.
                        Modules[words[1]].Press(uint.Parse(words[2]));
                        Modules[words[1]].Release(uint.Parse(words[2]));
                        break;
                    case "analog":
                        // The value wraps into 16 bits: "-1" becomes 65535 and "70000" becomes
                        // 4464.
                        Modules[words[1]].SetAnalog(uint.Parse(words[2]), (ushort)int.Parse(words[3]));
                        break;
                    case "serial":
                        Modules[words[1]].SetSerial(uint.Parse(words[2]), words[3]);
                        break;
                    case "wol":
                        // The MAC is stored on the static WoL class first, because WakeUp takes
                        // only the address, the port and a count.
                        WoL.macAddress = words[1];
                        WoL.WakeUp(words[2], int.Parse(words[3]), 1);
                        break;
                    case "log":
                        // Any word other than "on" turns logging off; "log" with no word throws
                        // IndexOutOfRangeException, which the catch below handles.
                        EvnenixInterface.enableSimplSharpLog((ushort)(words[1] == "on" ? 1 : 0));
                        break;
                    default:
                        Console.WriteLine("Unknown command: " + line);
                        break;
                }
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is KeyNotFoundException)
            {
                Console.WriteLine("Cannot do: " + line);
            }
            return true;
        }
    }
}
