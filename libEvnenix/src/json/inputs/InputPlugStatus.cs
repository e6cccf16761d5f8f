/*
 * Holds the detected signal on an input plug parsed from JSON: aspect, format, image and signal
 * sizes, frequencies, sync polarities and sizes, color details and slot. Only validity is mirrored
 * as a 1/0 ushort. hasAvi, syncPolH and syncPolV stay plain bools, and isHdcp and
 * capacityViolation are strings. InputPlugStatusValue.deserialize fills value and returns 1 or 0.
 */
using Newtonsoft.Json;
using System;

namespace libEvnenix.json.inputs
{
    public class InputPlugStatus
    {
        public int aspectHeight { get; set; }
        public int aspectWidth { get; set; }
        public string capacityViolation { get; set; }
        public string colorDepth { get; set; }
        public string colorSpace { get; set; }
        public string currentFormat { get; set; }
        public double fieldFrequency { get; set; }
        public int formatHeight { get; set; }
        public string formatKind { get; set; }
        public string formatName { get; set; }
        public int formatWidth { get; set; }
        public bool hasAvi { get; set; }
        public int imageHeight { get; set; }
        public int imageWidth { get; set; }
        public string isHdcp { get; set; }
        public bool _isValid { get; set; }
        public ushort uIsValid { get; set; }

        /// <summary>
        /// Setting isValid writes 1 or 0 into uIsValid, and the JSON reader uses this setter for an
        /// "isValid" key.
        /// </summary>
        public bool isValid
        {
            get { return _isValid; }
            set { _isValid = value; uIsValid = (ushort)(_isValid ? 1 : 0); }
        }
        public int lineFrequency { get; set; }
        public string scanType { get; set; }
        public int signalHeight { get; set; }
        public int signalWidth { get; set; }
        public int slot { get; set; }
        public bool syncPolH { get; set; }
        public bool syncPolV { get; set; }
        public int syncSizeH { get; set; }
        public int syncSizeV { get; set; }

    }

    public class InputPlugStatusValue
    {
        /// <summary>
        /// Returns 1 only when an object was produced. On a parse exception it logs the input and
        /// message, leaves value as it was (null before any success) and returns 0.
        /// </summary>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<InputPlugStatus>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize InputPlugStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
        public InputPlugStatus value = null;
    }
}
