/*
 * Matches device text against a slash-separated path template and hands the extracted pieces to
 * callbacks. The constructor splits the template into literal chunks and the positions of
 * placeholder segments, which are wrapped in _?_ and _!_. retrieveDataResp accepts input
 * containing every literal chunk. It then reads the placeholder positions from the input split on
 * '/', plus the text after "value":, into a ResponseStruct passed to each callback in turn.
 * addNewCallback and getCallback let parsers sharing a template pool their callbacks.
 */
using libEvnenix.parser;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace libEvnenix
{
    public class Parser
    {
        public const string BEGIN = "_?_";
        public const string END = "_!_";
        public const string VALUE_TAG = "\"value\":";

        /// <summary>
        /// Segment positions of the placeholders within the template, used as indexes into the
        /// '/'-split input.
        /// </summary>
        private int[] indexArray;
        /// <summary>
        /// Literal text between placeholders, each run of segments rejoined with '/'.
        /// </summary>
        private string[] templateElts;
        private int templateEltCount;

        private List<CallbackRegister.CallbackFunction> callbackLists;

        public string template { get; protected set; }

        public bool registerForNotification { get; protected set; }

        public int callbackListCount { get { return callbackLists.Count; } }

        /// <summary>
        /// Returns null for an index outside the list.
        /// </summary>
        public CallbackRegister.CallbackFunction getCallback(int index)
        {
            CallbackRegister.CallbackFunction fn = null;
            if (index >= 0 && index < callbackLists.Count)
                fn = callbackLists[index];
            return fn;
        }

        public Parser(string theTemplate)
        {
            registerForNotification = true;
            template = theTemplate;
            parseTemplate(template.Split(new char[] { '/' }).ToList());
            callbackLists = new List<CallbackRegister.CallbackFunction>();
        }

        public Parser(string theTemplate, bool registerFlag) : this(theTemplate)
        {
            registerForNotification = registerFlag;
        }

        /// <summary>
        /// Duplicates are detected by delegate equality, so the same method on the same target is
        /// added once.
        /// </summary>
        public void addNewCallback(CallbackRegister.CallbackFunction fn)
        {
            if (!callbackLists.Contains(fn))
                callbackLists.Add(fn);
        }

        /// <summary>
        /// Example: "A/B/_?_VAL_!_/C" gives templateElts ["A/B/", "C"] and indexArray [2]; a chunk
        /// before a placeholder keeps its trailing '/', while the final chunk has it trimmed.
        /// </summary>
        private void parseTemplate(List<string> elts)
        {
            List<int> tmpIndexes = new List<int>();
            List<string> tmpElts = new List<string>();
            templateEltCount = elts.Count;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < elts.Count; i++)
            {
                if (elts[i].StartsWith(BEGIN) && elts[i].EndsWith(END))
                {
                    if (sb.Length > 0)
                    {
                        tmpElts.Add(sb.ToString());
                        sb = new StringBuilder();
                    }

                    tmpIndexes.Add(i);
                }
                else
                {
                    sb.Append(elts[i]);
                    sb.Append("/");
                }
            }

            if (sb.Length > 0)
            {
                tmpElts.Add(sb.ToString().Substring(0, sb.Length - 1));
            }

            templateElts = tmpElts.ToArray();
            indexArray = tmpIndexes.ToArray();
        }

        /// <summary>
        /// Returns true when every literal chunk occurs somewhere in input, even with no callbacks.
        /// Returns false when a chunk is missing, a placeholder index lies beyond the input's
        /// segments, or parsing throws. Chunks are checked with Contains rather than by position,
        /// so a template with no literal text matches any input.
        /// </summary>
        public bool retrieveDataResp(string input)
        {
            bool ret = true;
            ResponseStruct dataLists = new ResponseStruct();

            for (int i = 0; i < templateElts.Length & ret; i++)
            {
                ret = input.Contains(templateElts[i]);
            }

            if (ret)
            {
                try
                {
                    string[] answer = input.Split(new char[1] { '/' });
                    if (answer != null)
                    {
                        dataLists = new ResponseStruct();
                        dataLists.status = true;
                        dataLists.dataElts = new string[indexArray.Length];
                        for (int j = 0; j < indexArray.Length; j++)
                        {
                            try
                            {
                                // Placeholders are read by template segment position, so the input
                                // needs the same '/' layout up to them:
                                // {"path":"A/B/x1/C","value":5} gives x1 at index 2.
                                dataLists.dataElts[j] = answer[indexArray[j]];
                            }
                            catch (System.Exception e)
                            {
                                TdLogger.err("Exception :" + e.Message);
                                ret = dataLists.status = false;
                                break;
                            }
                        }

                        dataLists.frame = input;
                        int startIndex = input.IndexOf(VALUE_TAG);
                        if (startIndex > -1)
                        {
                            startIndex += VALUE_TAG.Length;
                            // Drops the last character, taken as the closing brace; the example
                            // above gives value 5.
                            int endIndex = input.Length - startIndex - 1;
                            dataLists.value = input.Substring(startIndex, endIndex).Replace("@", "").Replace("$", "");
                        }

                        // Callbacks are skipped if a placeholder lookup failed; an exception in
                        // one callback is logged and the rest still run.
                        for (int i = 0; i < callbackLists.Count & ret; i++)
                        {
                            try
                            {
                                callbackLists[i](dataLists);
                            }
                            catch (System.Exception e)
                            {
                                Crestron.SimplSharp.CrestronLogger.CrestronLogger.WriteToLog("Evnenix-ERR: Could not process following msg in Simpl+ because of exception. Msg:" + dataLists.frame, 1u);
                                Crestron.SimplSharp.CrestronLogger.CrestronLogger.WriteToLog("Evnenix-ERR: Msg:" + e.Message, 1u);
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    TdLogger.err("Could not parse incoming data: " + e.Message);
                    ret = false;
                }
            }
            return ret;
        }
    }
}
