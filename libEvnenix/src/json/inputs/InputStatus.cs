/*
 * Parses an input's availability, LED color and plug name from JSON through
 * InputStatusValue.deserialize. That method returns 1 when it produced an object and 0 when
 * parsing failed or yielded null.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.inputs
{
    public class InputStatus
    {
        public ushort uIsAvailable { get; set; }
        public bool _isAvailable { get; set; }
        /// <summary>
        /// The setter mirrors availability into uIsAvailable as 1 or 0; the getter reads only
        /// _isAvailable.
        /// </summary>
        public bool isAvailable
        {
            get { return _isAvailable; }
            set { _isAvailable = value; uIsAvailable = (value ? (ushort)1 : (ushort)0);  }
        }
        public string ledColor { get; set; }
        public string plug { get; set; }

    }
    public class InputStatusValue
    {
        public InputStatus value;
        public ushort deserialize(string toParse)
        {
            try
            {

                value = JsonConvert.DeserializeObject<InputStatus>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize InputStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
