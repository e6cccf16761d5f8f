/*
 * Parses the control settings of a monitoring widget: enable and osd flags, position, size and a
 * source string. MonitoringWidgetControlValue.deserialize fills value and returns 1 when an object
 * was produced, 0 otherwise.
 */
using Newtonsoft.Json;

namespace libEvnenix.json.monitoring
{
    public class MonitoringWidgetControl
    {
        public ushort uEnable { get; set; }
        /// <summary>
        /// _enable is protected, so JSON sets it only via enable, whose setter also writes uEnable
        /// as 1 or 0; osd works the same way with uOsd.
        /// </summary>
        protected bool _enable { get; set; }
        public bool enable
        {
            get {
                return _enable;
            }
            set
            {
                _enable = value;
                uEnable = (ushort)(_enable ? 1 : 0);
            }
        }
        public ushort uOsd { get; set; }
        protected bool _osd { get; set; }
        public bool osd
        {
            get {
                return _osd;
            }
            set
            {
                _osd = value;
                uOsd = (ushort)(_osd ? 1 : 0);
            }
        }
        /// <summary>
        /// Position and size are 16-bit signed values, and JSON numbers outside -32768 to 32767
        /// make deserialize return 0.
        /// </summary>
        public short posH { get; set; }
        public short posV { get; set; }
        public short sizeH { get; set; }
        public short sizeV { get; set; }
        public string source { get; set; }
    }
    public class MonitoringWidgetControlValue
    {
        public MonitoringWidgetControl value;
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<MonitoringWidgetControl>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize MonitoringWidgetControl. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }

}
