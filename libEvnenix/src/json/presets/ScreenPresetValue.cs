/*
 * Deserializes JSON text into a ScreenPreset held in value, returning 1 on success and 0
 * otherwise.
 */
using Newtonsoft.Json;

namespace libEvnenix.json.presets
{
    public class ScreenPresetValue
    {
        public ScreenPreset value { get; set; }

        /// <summary>
        /// Returns 0 when parsing throws, after logging both the input and the exception; JSON null
        /// also gives 0 because value is then null.
        /// </summary>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<ScreenPreset>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenPreset. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
