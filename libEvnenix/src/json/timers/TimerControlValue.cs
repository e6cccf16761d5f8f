/*
 * Deserializes JSON text into a TimerControl held in value, returning 1 on success and 0
 * otherwise.
 */
using Newtonsoft.Json;

namespace libEvnenix.json.timers
{
    public class TimerControlValue
    {
        public TimerControl value;

        /// <summary>
        /// On a parse exception the input and the message are logged and value keeps its previous
        /// content; JSON null gives 0.
        /// </summary>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<TimerControl>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize TimerControlValue. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
