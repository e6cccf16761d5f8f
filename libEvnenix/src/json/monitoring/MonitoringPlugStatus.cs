/*
 * Holds the status of a monitoring output plug parsed from JSON. This covers color settings,
 * dpLinkCount and dpLinkRate, HDCP state, monitor name, sdiStandard and type. Four flags
 * (hcdpWarning, isAvailable, isHdmiMode and isMonitorDetected) are each stored as a protected bool
 * plus a public 1/0 ushort. MonitoringPlugStatusValue.deserialize fills value and returns 1 when
 * it produced an object, 0 otherwise.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace libEvnenix.json.monitoring
{
    public class MonitoringPlugStatus
    {
        public string colorDepth { get; set; }
        public string colorSpace { get; set; }
        /// <summary>
        /// colorSpaceValidity and hdcpValidity are List&lt;object&gt;, so each element arrives as
        /// whatever the JSON reader builds for it; no element type is checked.
        /// </summary>
        public List<object> colorSpaceValidity { get; set; }
        public string dpLinkCount { get; set; }
        public string dpLinkRate { get; set; }
        public ushort uHcdpWarning { get; set; }
        /// <summary>
        /// The backing bools are protected, so the JSON reader sets these flags only through the
        /// public properties. Their setters are what keep the u fields at 1 or 0.
        /// </summary>
        protected bool _hcdpWarning { get; set; }
        public bool hcdpWarning
        {
            get {
                return _hcdpWarning;
            }
            set
            {
                _hcdpWarning = value;
                uHcdpWarning = (ushort)(_hcdpWarning ? 1 : 0);
            }
        }
        public List<object> hdcpValidity { get; set; }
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
        /// <summary>
        /// isHdcp is a string here, not a flag, so it has no ushort mirror.
        /// </summary>
        public string isHdcp { get; set; }
        public ushort uIsHdmiMode { get; set; }
        protected bool _isHdmiMode { get; set; }
        public bool isHdmiMode
        {
            get
            {
                return _isHdmiMode;
            }
            set
            {
                _isHdmiMode = value;
                uIsHdmiMode=(ushort)(_isHdmiMode ? 1 : 0);
            }
        }
        public ushort uIsMonitorDetected { get; set; }
        protected bool _isMonitorDetected { get; set; }
        public bool isMonitorDetected
        {
            get
            {
                return _isMonitorDetected;
            }
            set
            {
                _isMonitorDetected = value;
                uIsMonitorDetected = (ushort)(_isMonitorDetected ? 1 : 0);
            }
        }
        public string monitorName { get; set; }
        public string sdiStandard { get; set; }
        public string type { get; set; }
    }
    public class MonitoringPlugStatusValue
    {
        public MonitoringPlugStatus value;
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<MonitoringPlugStatus>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize MonitoringPlugStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
