/*
 * Holds a monitoring output's status from JSON. This covers format, kind and interlacing, rate and
 * timing totals, size, lock and reference values, widget count, and lists of valid formats and
 * rates. Four flags (formatIsInterlaced, isAvailable, isBusy and isEnabled) are stored as
 * protected bools with 1/0 ushort mirrors set by their property setters.
 * MonitoringStatusValue.deserialize fills value and returns 1, or logs and returns 0.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace libEvnenix.json.monitoring
{
    public class MonitoringStatus
    {
        public string format { get; set; }
        public ushort uFormatIsInterlaced { get; set; }
        protected bool _formatIsInterlaced { get; set; }
        public bool formatIsInterlaced
        {
            get {
                return _formatIsInterlaced;
            }
            set
            {
                _formatIsInterlaced = value;
                uFormatIsInterlaced = (ushort)(_formatIsInterlaced ? 1 : 0);
            }
        }
        public string formatKind { get; set; }
        public List<string> internalFormatValidity { get; set; }
        public ushort uIsAvailable { get; set; }
        protected bool _isAvailable { get; set; }
        public bool isAvailable
        {
            get {
                return _isAvailable;
            }
            set
            {
                _isAvailable = value;
                uIsAvailable = (ushort)(_isAvailable ? 1 : 0);
            }
        }
        public ushort uIsBusy { get; set; }
        protected bool _isBusy { get; set; }
        public bool isBusy
        {
            get {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
                uIsBusy = (ushort)(_isBusy ? 1 : 0);
            }
        }
        public ushort uIsEnabled { get; set; }
        protected bool _isEnabled { get; set; }
        public bool isEnabled
        {
            get {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                uIsEnabled = (ushort)(_isEnabled ? 1 : 0);
            }
        }
        /// <summary>
        /// isValid is a string in this type, not a bool, so it keeps the text sent and has no
        /// ushort mirror.
        /// </summary>
        public string isValid { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keywords lock and ref serve as property names, so the JSON keys
        /// "lock" and "ref" map to them.
        /// </summary>
        public string @lock { get; set; }
        public List<string> masterFormatValidity { get; set; }
        public List<string> masterRateValidity { get; set; }
        public string mode { get; set; }
        public int rate { get; set; }
        public string @ref { get; set; }
        /// <summary>
        /// sizeH and sizeV are short while totalH and totalV are int. A size outside -32768 to
        /// 32767 makes deserialize fail and return 0.
        /// </summary>
        public short sizeH { get; set; }
        public short sizeV { get; set; }
        public int totalH { get; set; }
        public int totalV { get; set; }
        public int widgetUsed { get; set; }
    }
    public class MonitoringStatusValue
    {
        public MonitoringStatus value;
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<MonitoringStatus>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize MonitoringStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
