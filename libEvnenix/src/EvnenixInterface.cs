/*
 * Static hub between one TCP connection to the device and the registered modules. Modules hand in
 * CallbackRegister objects through addFunctionRegister, whose parsers are merged by template into
 * one shared list, and connect opens the Tcp link with processData as its data sink.
 * checkUserLicense asks the device for its MAC and serial number; once both replies arrive, the
 * SHA-1 license check runs and on success sends one subscription request per register. Incoming
 * text is buffered, cut into frames ending in the EOT character (code 4) and routed to
 * subscription counting, license data, the error callback or the first parser that accepts the
 * frame. Outgoing text goes through send, which applies the license and restricted filters and
 * appends EOT.
 */
using Crestron.SimplSharp;                          // For Basic SIMPL# Classes
using Crestron.SimplSharp.CrestronSockets;
using Crestron.SimplSharp.Cryptography;
using libEvnenix.Connection;
using libEvnenix.json.errors;
using libEvnenix.parser;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace libEvnenix
{
    public class EvnenixInterface
    {
        /// <summary>
        /// Accumulates received text until a full frame, from '{' through EOT, is present; guarded
        /// by lockObj.
        /// </summary>
        private static string internalBuffer = "";
        private static List<Parser> parserList = new List<Parser>();
        private static readonly string FRAME_DELIMITER = ((char)4).ToString();
        private static readonly Object lockObj = new Object();
        private static readonly Object lockRegister = new Object();
        private static readonly Object lockSend = new Object();
        private static readonly Object lockMessage = new Object();
        /// <summary>
        /// Marks that a frame loop is already running inside processData.
        /// </summary>
        private static bool processBusy = false;
        /// <summary>
        /// Outstanding subscription acknowledgements. registerEachParser sets it to the register
        /// count, each frame mentioning Subscriptions decrements it, and onReady is raised at zero.
        /// </summary>
        private static int nbSubscriptionToProcess = 0;
        private static List<CallbackRegister> registerList = new List<CallbackRegister>();

        private const string MAC_CMD = "{\"op\":\"get\", \"path\":\"DeviceObject/system/network/adapter/@props/macAddress\"}";
        private const string SERIAL_NB_CMD = "{\"op\":\"get\", \"path\":\"DeviceObject/system/serial/@props/serialNumber\"}";

        //licence handling
        private static string userLicence = "";

        private static string serialNb = "";
        /// <summary>
        /// Set only by a successful license check and never cleared here; while false, send refuses
        /// or filters traffic.
        /// </summary>
        private static bool licenseIsValid = false;

        private static string macAddress = "";
        /// <summary>
        /// Set by initializeRestrictions. It narrows the paths registerEachParser subscribes to,
        /// and without a valid license it lets send pass a filtered subset instead of nothing.
        /// </summary>
        private static bool restrictedVersion = false;

        //EvnenixInterface events
        public delegate void DeviceDataFct(SimplSharpString mac, SimplSharpString serialNb);

        public delegate void ErrorFct(ResponseStruct resp);

        public delegate void InitProgressFct(ushort initializing, ushort progress);

        public delegate void NewStatusFct(ushort val);

        public delegate void ReadyFct();

        public delegate void StringFct(SimplSharpString msg, ushort permanent);

        public static NewStatusFct onNewState { get; set; }

        public static ErrorFct errorFn { get; set; }

        public static StringFct newMessageFn { get; set; }

        public static ReadyFct onReady { get; set; }

        public static InitProgressFct onInit { get; set; }

        public static NewStatusFct onLicenseStatueFn { get; set; }

        public static DeviceDataFct onDeviceDataFn { get; set; }

        /*********************************
         * GENERAL UTILITIES
         * 
         ********************************/

        public static ushort addFunctionRegister(CallbackRegister newRegister)
        {
            // Adds the register, then merges its parsers into the shared parserList; returns 1 on
            // success, 0 for a null register or when merging throws. For a template already
            // present, the new parser's callbacks are copied into the existing parser, which skips
            // duplicates, and the new parser object is not kept; otherwise the parser is appended.
            lock (lockRegister)
            {
                if (newRegister != null)
                {
                    //to be sure every low-level function is handled before monitoring
                    if (newRegister.name.Contains("EvnenixInputs") || newRegister.name.Contains("EvnenixImages"))
                        registerList.Insert(0, newRegister);
                    else
                        registerList.Add(newRegister);
                }
                else return 0;

                try
                {
                    bool found = false;
                    for (int i = 0; i < newRegister.parserList.Count; i++)
                    {
                        if (parserList.Count == 0)
                        {
                            parserList.Add(newRegister.parserList[i]);
                        }
                        else
                        {
                            found = false;
                            for (int j = 0; j < parserList.Count; j++)
                            {
                                // Templates compare by exact string equality, so the same path
                                // written differently yields two parsers.
                                found = newRegister.parserList[i].template == parserList[j].template;
                                if (found)
                                {
                                    for (int k = 0; k < newRegister.parserList[i].callbackListCount; k++)
                                    {
                                        parserList[j].addNewCallback(newRegister.parserList[i].getCallback(k));
                                    }
                                    break;
                                }
                            }

                            if (!found)
                                parserList.Add(newRegister.parserList[i]);
                        }
                    }
                }
                catch (Exception e2)
                {
                    CrestronConsole.PrintLine(e2.Message);
                    return 0;
                }
            }

            return 1;
        }

        protected static string extractFrame(ref string buffer)
        {
            string frameStr = "";

            lock (lockObj)
            {
                int frameStart = buffer.IndexOf('{');
                if (frameStart > 0)
                {
                    buffer = buffer.Remove(0, frameStart);
                    frameStart = 0;
                }

                int frameEnd = buffer.IndexOf((char)4); //ascii value for End-of-Transmission char

                // Turns the EOT index into a length that includes the EOT itself: index 3 becomes
                // length 4.
                frameEnd++;
                frameStr = buffer.Substring(frameStart, frameEnd);
                buffer = buffer.Remove(0, frameEnd);
            }

            frameStr = frameStr.Replace(FRAME_DELIMITER, "");
            return frameStr;
        }

        /// <summary>
        /// Raises newMessageFn with permanent set to 0, where displayPermanentMessage passes 1;
        /// lockMessage serializes calls to the handler.
        /// </summary>
        public static void displayMessage(string theMessage)
        {
            lock (lockMessage)
            {
                if (newMessageFn != null) newMessageFn(new SimplSharpString(theMessage), 0);
            }
        }

        public static void displayPermanentMessage(string theMessage)
        {
            lock (lockMessage)
            {
                if (newMessageFn != null) newMessageFn(new SimplSharpString(theMessage), 1);
            }
        }

        /// <summary>
        /// Switches on the restricted path filters used by registerEachParser and send; nothing
        /// here turns them off again.
        /// </summary>
        public static void initializeRestrictions()
        {
            restrictedVersion = true;
        }

        protected static void delay(int millisec)
        {
            CEvent ev1 = new CEvent();
            ev1.Reset();
            ev1.Wait(millisec);
            ev1.Close();
        }

        /// <summary>
        /// Runs each register's retrieveInfoFn in list order while reporting progress through
        /// onInit as (1, percent), then waits 2.5 seconds and reports (0, 0). With 4 registers the
        /// percentages are 25, 50, 75 and 100.
        /// </summary>
        public static void initModules()
        {
            int lastPos = registerList.Count - 1;

            if (onInit != null) onInit(1, 0);

            for (int i = 0; i < registerList.Count; i++)
            {
                if (onInit != null) onInit(1, (ushort)(((i + 1) * 100) / registerList.Count));

                // A monitoring register that is not already last is moved to the end. The register
                // that shifts into index i is handled in this same pass, and the moved one is
                // reached last, so monitoring runs after the others.
                if (registerList[i].name.Contains("EvnenixMonitoring") && i < lastPos)
                {
                    CallbackRegister reg = registerList[i];
                    registerList.Remove(reg);
                    registerList.Add(reg);
                }

                displayMessage("Initializing " + registerList[i].name + " ... ");
                if (registerList[i].retrieveInfoFn != null)
                    registerList[i].retrieveInfoFn();
            }

            delay(2500);
            if (onInit != null) onInit(0, 0);
        }

        /// <summary>
        /// Normalizes the license, e.g. "AB-CD" becomes "abcd", and queries the MAC and serial
        /// number outside the license gate. The replies arrive through processData, which runs the
        /// check once both are known. connect must be called first, or both requests are only
        /// logged as errors.
        /// </summary>
        public static void checkUserLicense(string theLicence)
        {
            userLicence = theLicence.Replace("-", "").ToLower();
            sendWithoutLicense(MAC_CMD);
            sendWithoutLicense(SERIAL_NB_CMD);
        }

        //Json store things with quotting string // Extract value till the end
        protected static string extractResponseValue(string response)
        {
            // Returns the text after "value": minus the final character, taken as the closing
            // brace, with '@' and '$' removed. Example: {"value":"X1"} gives "X1" with its quotes
            // kept. Returns empty when the tag is absent or on an exception.
            string value = "";
            try
            {
                int valueStart = response.IndexOf("\"value\":");
                if (valueStart > -1)
                {
                    valueStart += ("\"value\":").Length;
                    int valueEnd = response.Length - valueStart - 1;

                    value = response.Substring(valueStart, valueEnd).Replace("@", "").Replace("$", "");
                }
            }
            catch (Exception e)
            {
                TdLogger.err("Could not extract Value from response:" + response + "\n" + e.Message);
            }
            return value;
        }

        /// <summary>
        /// Writes two lowercase hex digits per byte, so a 20-byte SHA-1 digest becomes 40
        /// characters.
        /// </summary>
        public static string byteArrayToHexString(byte[] theByteArray)
        {
            StringBuilder hex = new StringBuilder(theByteArray.Length * 2);
            foreach (byte b in theByteArray)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Needs the user license, MAC and serial number; if any is empty it reports license status
        /// 0 and waits. Otherwise it hashes the ASCII bytes of MAC + serial + a fixed salt with
        /// SHA-1 and compares the lowercase hex digest with the normalized license, so a valid
        /// license is 40 hex digits once dashes are removed.
        /// </summary>
        protected static void calculateAndCheckLicence()
        {
            if (string.IsNullOrEmpty(userLicence) || string.IsNullOrEmpty(macAddress) || string.IsNullOrEmpty(serialNb))
            {
                displayPermanentMessage("WAITING LICENSE INFORMATIONS ...");
                if (onLicenseStatueFn != null) onLicenseStatueFn(0);
                return;
            }

            if (onDeviceDataFn != null) onDeviceDataFn(macAddress, serialNb);
            // The MAC here is the uppercase, dash-separated form built by extractMac, so the hash
            // depends on that exact formatting.
            string theString = macAddress + serialNb + "<LICENSE_SALT>";
            byte[] hashedBytes = SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(theString));  //create a hash using the string as data
            string theResult = byteArrayToHexString(hashedBytes);  //convert the binary hash data to hexidecimal

            if (string.Equals(theResult.ToLower(), userLicence, StringComparison.Ordinal))
            {
                licenseIsValid = true;
                TdLogger.log("LICENCE IS VALID");
                displayMessage("VALID LICENSE FOUND");
                if (onLicenseStatueFn != null) onLicenseStatueFn(1);
                // Subscriptions are sent right away; send lets them through because licenseIsValid
                // was set just above.
                registerEachParser();
            }
            else
            {
                TdLogger.log("LICENCE IS NOT VALID");
                displayPermanentMessage("INVALID LICENSE");
                if (onLicenseStatueFn != null) onLicenseStatueFn(0);
            }
        }

        /// <summary>
        /// Appends the chunk to internalBuffer and, unless a loop is already running, extracts and
        /// routes every complete frame. Other threads wait on lockObj. processBusy only stops
        /// same-thread reentry, which the reentrant lock would otherwise allow: such a call only
        /// appends and returns, and the running loop picks up the new text.
        /// </summary>
        protected static void processData(string fromServer)
        {
            lock (lockObj)
            {
                internalBuffer += fromServer;

                if (processBusy)
                    return;

                processBusy = true;

                string currentMsg = "";
                int posStartChar = -1;
                int posEndChar = -1;

                // Loops while the buffer holds a '{' and an EOT past index 0; a partial frame
                // stays buffered for the next chunk.
                while ((posStartChar = internalBuffer.IndexOf('{')) >= 0 && (posEndChar = internalBuffer.IndexOf((char)4)) > 0)
                {
                    try
                    {
                        currentMsg = extractFrame(ref internalBuffer);
                    }
                    catch (Exception e)
                    {
                        TdLogger.err("Exception: " + e.Message);
                        continue;
                    }

                    try
                    {
                        // Any frame mentioning Subscriptions counts as one acknowledgement and
                        // goes to no parser; onReady fires only when the count reaches exactly
                        // zero.
                        if (currentMsg.Contains("Subscriptions"))
                        {
                            nbSubscriptionToProcess--;
                            if (nbSubscriptionToProcess == 0 && onReady != null)
                            {
                                onReady();
                            }
                            continue;
                        }
                        else if (string.IsNullOrEmpty(currentMsg))
                            continue;

                        if (currentMsg.Contains("DeviceObject/system/network/adapter/@props/mac"))
                        {
                            extractMac(currentMsg);
                            // MAC and serial replies can arrive in either order; whichever comes
                            // second triggers the license check.
                            if (serialNb.Length > 0) calculateAndCheckLicence();
                        }
                        else if (currentMsg.Contains("DeviceObject/system/serial/@props/serialNum"))
                        {
                            serialNb = extractResponseValue(currentMsg).Replace("\"", "");
                            if (macAddress.Length > 0) calculateAndCheckLicence();
                        }
                        else if (currentMsg.Contains("{\"error\":{\"code\":"))
                        {
                            if (errorFn != null)
                            {
                                ErrorsHandler err = ErrorsHandler.deserialize(currentMsg);
                                ResponseStruct st = new ResponseStruct();
                                st.dataElts = new string[2] { err.error.code, err.error.message };
                                st.value = "ERROR";
                                errorFn(st);
                            }
                            else
                            {
                                TdLogger.err("Evnenix Error: " + currentMsg);
                            }
                        }
                        else
                        {
                            // Parsers are tried in list order and the first that accepts the frame
                            // ends the search, so an earlier matching template can shadow a later
                            // one.
                            bool parserFound = false;
                            for (int i = 0; parserList != null && i < parserList.Count; i++)
                            {
                                parserFound = (parserFound | parserList[i].retrieveDataResp(currentMsg));
                                if (parserFound)
                                    break;
                            }
                            if (!parserFound)
                                CrestronConsole.PrintLine("Not handled:" + currentMsg);
                        }
                    }
                    catch (Exception e)
                    {
                        TdLogger.err("Could not process frame: " + currentMsg + "\n" + e.Message);
                    }
                }
                processBusy = false;
            }
        }

        /// <summary>
        /// Reads the decimal byte list between the first '[' and the first ']' and rebuilds
        /// macAddress as uppercase two-digit hex joined by '-'; e.g. [0,26,255] gives "00-1A-FF".
        /// </summary>
        private static void extractMac(string response)
        {
            int strMacStart = response.IndexOf('[') + 1;
            int strMacEnd = response.IndexOf(']') - strMacStart;
            try
            {
                macAddress = "";
                string[] tmp = response.Substring(strMacStart, strMacEnd).Split(new char[] { ',' });
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (i != 0)
                        macAddress += "-";
                    macAddress += int.Parse(tmp[i]).ToString("X2");
                }
                CrestronConsole.PrintLine("MAC ADDRESS = " + macAddress);
            }
            catch (Exception e)
            {
                TdLogger.err("Could not extract MAC address: " + e.Message);
            }
        }

        /// <summary>
        /// Builds a get request; path is inserted as given, without JSON escaping.
        /// </summary>
        public static string buildGetFunction(string path)
        {
            return "{\"op\":\"get\",\"path\":\"" + path + "\"}";
        }

        /// <summary>
        /// Substring test on the raw text, e.g. "value":true} gives 1; isValueFalse tests for
        /// "false" the same way.
        /// </summary>
        public static ushort isValueTrue(string toParse)
        {
            return (ushort)(toParse.Contains("true") ? 1 : 0);
        }

        public static ushort isValueFalse(string toParse)
        {
            return (ushort)(toParse.Contains("false") ? 1 : 0);
        }

        /// <summary>
        /// Keeps the low 16 bits, so 40000 becomes -25536.
        /// </summary>
        public static short getSignedValue(int val)
        {
            return (short)val;
        }

        /// <summary>
        /// Centre minus half the size with integer division: val1 100 and val2 30 give 85.
        /// </summary>
        public static short calculatePos(int val1, int val2)
        {
            return (short)(val1 - (val2 / 2));
        }

        /// <summary>
        /// Returns 0 for unparsable or out-of-range text, after logging the exception.
        /// </summary>
        public static short getSignedValueFromString(string val)
        {
            short value = 0;
            try
            {
                value = short.Parse(val);
            }
            catch (Exception e)
            {
                TdLogger.err("Could not convert value to short because of Exception: " + e.Message);
            }
            return value;
        }

        /// <summary>
        /// Removes the "value": tag and every double quote anywhere in the text.
        /// </summary>
        public static string extractValueString(string toParse)
        {
            return toParse.Replace("\"value\":", "").Replace("\"", "");
        }

        /// <summary>
        /// Single shared connection, created on the first connect call and reused afterwards.
        /// </summary>
        private static Tcp client = null;

        /// <summary>
        /// The first call builds the Tcp with newConnectionState and processData as callbacks.
        /// Later calls disconnect and change only the address, so port and bufferSize from the
        /// first call stay in effect. Returns the result of Tcp.connect.
        /// </summary>
        public static ushort connect(string ip, ushort port, uint bufferSize)
        {
            if (client == null)
                client = new Tcp(ip, port, bufferSize, newConnectionState, processData);
            else
            {
                client.disconnect();
                client.setIPAddress(ip);
            }

            return client.connect();
        }

        public static void setIPAddress(string ip)
        {
            if (client != null)
                client.setIPAddress(ip);
        }

        public static void intializeParsers()
        {
            registerEachParser();
        }

        /// <summary>
        /// Resets the acknowledgement count to the number of registers and sends one
        /// Subscriptions/add request per register. Each request lists that register's templates,
        /// with _?_VAL_!_ replaced by '*'. Requests are joined by EOT and send appends the last
        /// one, so two registers yield {..[a,b]}EOT{..[c]}EOT.
        /// </summary>
        protected static void registerEachParser()
        {
            StringBuilder sb = new StringBuilder();
            nbSubscriptionToProcess = registerList.Count;
            for (int j = 0; j < registerList.Count; j++)
            {
                sb.Append("{\"op\":\"replace\",\"path\":\"Subscriptions/add\",\"value\":[");
                for (int i = 0; i < registerList[j].parserList.Count; i++)
                {
                    // In restricted mode, $layer templates are kept only for the listed source,
                    // label, capability and up/down status paths, and $widget templates only for
                    // source and isEnabled.
                    if (restrictedVersion)
                    {
                        if (registerList[j].parserList[i].template.Contains("$layer") &&
                            !(registerList[j].parserList[i].template.Contains("source") ||
                            registerList[j].parserList[i].template.Contains("control/@props/label") ||
                            registerList[j].parserList[i].template.Contains("@props/capability") ||
                            registerList[j].parserList[i].template.Contains("status/@props/up") ||
                            registerList[j].parserList[i].template.Contains("status/@props/down")))
                            continue;

                        if (registerList[j].parserList[i].template.Contains("$widget") &&
                            !(registerList[j].parserList[i].template.Contains("source") ||
                            registerList[j].parserList[i].template.Contains("@props/isEnabled")))
                            continue;
                    }
                    // A comma is added unless the array was just opened, so skipped templates
                    // leave no empty entries.
                    if (sb[sb.Length - 1] != '[') sb.Append(",");
                    sb.Append(registerList[j].parserList[i].template.Replace("_?_VAL_!_", "*"));
                }
                sb.Append("]}");

                if (j < registerList.Count - 1)
                {
                    sb.Append(FRAME_DELIMITER);
                }
            }
            send(sb.ToString());
        }

        /// <summary>
        /// The passed state is ignored; the reported value comes from client.isConnected, which Tcp
        /// sets before raising this callback.
        /// </summary>
        public static void newConnectionState(ushort newState)
        {
            if (onNewState != null) onNewState((ushort)(client.isConnected ? 1 : 0));
        }

        /// <summary>
        /// Used for the MAC and serial queries, which must go out before any license is known.
        /// </summary>
        protected static void sendWithoutLicense(string data)
        {
            lock (lockSend)
            {
                if (client == null)
                {
                    TdLogger.err(" Module is not initialized");
                    return;
                }
                client.sendData(data + FRAME_DELIMITER);
            }
        }

        /// <summary>
        /// Without a valid license, nothing is sent unless restricted mode is on. In restricted
        /// mode, messages touching $layer or $widget are dropped unless they match the listed
        /// paths, and all other messages pass. EOT is appended to every message sent.
        /// </summary>
        public static void send(string data)
        {
            if (!licenseIsValid)
            {
                if (restrictedVersion)
                {
                    if (data.Contains("$layer") &&
                        !(
                        data.Contains("source") ||
                        data.Contains("@props/capability") ||
                        data.Contains("status/@props/up") ||
                        data.Contains("status/@props/down")
                        ))
                        return;

                    if (data.Contains("$widget") &&
                        !(
                        data.Contains("source") ||
                        data.Contains("@props/isEnabled")
                        || data.Contains("@props/enable")
                        ))
                        return;
                }
                else
                {
                    displayMessage("INVALID LICENSE");
                    return;
                }
            }

            // Serializes calls into sendData so concurrent messages do not interleave.
            lock (lockSend)
            {
                if (client == null)
                {
                    TdLogger.err(" Module is not initialized");
                    return;
                }
                client.sendData(data + FRAME_DELIMITER);
            }
        }

        public static void disconnect()
        {
            if (client != null)
                client.disconnect();
        }

        /// <summary>
        /// Any nonzero value enables TdLogger output; 0 silences it.
        /// </summary>
        public static void enableSimplSharpLog(ushort val)
        {
            TdLogger.enabled = (val != 0);
        }
    }
}
