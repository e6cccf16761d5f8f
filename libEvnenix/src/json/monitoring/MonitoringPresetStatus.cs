/*
 * Parses a monitoring preset's status: category filter list, label, output width and height, an
 * xErase flag and a validity flag mirrored as a 1/0 ushort.
 * MonitoringPresetStatusValue.deserialize stores the object and returns 1, or logs the input and
 * returns 0.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace libEvnenix.json.monitoring
{
    public class MonitoringPresetStatus
    {
        public List<object> categoryFilter { get; set; }
        public ushort uIsValid { get; set; }
        public bool _isValid { get; set; }
        /// <summary>
        /// The setter keeps uIsValid at 1 when isValid is true and 0 when false.
        /// </summary>
        public bool isValid
        {
            get {
                return _isValid;
            }
            set
            {
                _isValid = value;
                uIsValid = (ushort)(_isValid ? 1 : 0);
            }
        }
        public string label { get; set; }
        public int outputHeight { get; set; }
        public int outputWidth { get; set; }
        /// <summary>
        /// xErase is a plain bool with no ushort mirror, unlike isValid.
        /// </summary>
        public bool xErase { get; set; }
    }

    public class MonitoringPresetStatusValue
    {
        public MonitoringPresetStatus value;
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<MonitoringPresetStatus>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize MonitoringPresetStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
