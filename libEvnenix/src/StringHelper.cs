/*
 * Small string helpers that refuse empty input and fill a ResponseStruct's dataElts by splitting
 * text.
 */
using System;


namespace libEvnenix
{
    public class StringHelper
    {
        /// <summary>
        /// Returns source unchanged, after logging, when source or toReplace is empty or
        /// replacement is null.
        /// </summary>
        public static string replace(string source, string toReplace, string replacement)
        {
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(toReplace) || replacement == null)
            {
                TdLogger.err("StringHelper.replace() => Wrong parameter");
                return source;
            }

            return source.Replace(toReplace, replacement);
        }

        /// <summary>
        /// Each character of splitCharArray is a separator; empty input leaves st untouched.
        /// </summary>
        public static void splitData(string toSplit, string splitCharArray, ref ResponseStruct st)
        {
            if (string.IsNullOrEmpty(toSplit) || string.IsNullOrEmpty(splitCharArray)) return;
            st.dataElts = toSplit.Split(splitCharArray.ToCharArray());
        }

        /// <summary>
        /// Strips the value tag, quotes and brackets, then splits on commas and drops empty
        /// entries; "value":["a","b"] gives a and b.
        /// </summary>
        public static void extractStringArrayFromValue(string source, ref ResponseStruct st)
        {
            if (string.IsNullOrEmpty(source)) return;
            string tmpStr = source.Replace("\"value\":", "").Replace("\"", "").Replace("[", "").Replace("]", "");
            st.dataElts = tmpStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
