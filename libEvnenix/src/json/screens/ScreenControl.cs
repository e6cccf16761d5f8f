/*
 * Parses a screen control reply into four nested parts (props, fader, preview and size), each left
 * null when its JSON key is absent. ScreenControlValue.deserialize returns 1 when an object was
 * produced and 0 after a logged failure or a null result.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.screens
{
    public class ScreenControl
    {
        public ScreenControlProps props { get; set; }
        public ScreenControlFader fader { get; set; }
        public ScreenControlPreview preview { get; set; }
        public ScreenControlStatusSize size { get; set; }
    }
    public class ScreenControlValue
    {
        public ScreenControl value { get; set; }
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<ScreenControl>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenControl. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
