/*
 * Parses a screen size with integer sizeH and sizeV. ScreenSizeValue.deserialize stores it in
 * value and returns 1, or logs the input and exception message and returns 0.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.screens
{
    public class ScreenSize
    {
        /// <summary>
        /// These are int, unlike the short layer and widget sizes, so values beyond the 16-bit
        /// range still parse.
        /// </summary>
        public int sizeH { get; set; }
        public int sizeV { get; set; }
    }
    public class ScreenSizeValue
    {
        public ScreenSize value { get; set; }
        public ushort deserialize(string toParse)
        {
            try
            {
                value= JsonConvert.DeserializeObject<ScreenSize>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }

    }


}
