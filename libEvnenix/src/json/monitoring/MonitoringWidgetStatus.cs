/*
 * Parses a monitoring widget's status: duplicated, enabled and overlapped flags plus position and
 * size. Each flag's setter writes its 1/0 ushort mirror. MonitoringWidgetStatusValue.deserialize
 * stores the result and returns 1, or logs and returns 0.
 */
using Newtonsoft.Json;

namespace libEvnenix.json.monitoring
{
    public class MonitoringWidgetStatus
    {
        public ushort uIsDuplicated { get; set; }
        /// <summary>
        /// _isDuplicated is public while the other two backing bools are protected. A JSON
        /// "_isDuplicated" key is therefore read straight into it without updating uIsDuplicated.
        /// </summary>
        public bool _isDuplicated { get; set; }
        public bool isDuplicated
        {
            get {
                return _isDuplicated;
            }
            set
            {
                _isDuplicated= value;
                uIsDuplicated= (ushort)(_isDuplicated ? 1 : 0);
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
        public ushort uIsOverlapped { get; set; }
        protected bool _isOverlapped { get; set; }
        public bool isOverlapped
        {
            get {
                return _isOverlapped;
            }
            set
            {
                _isOverlapped= value;
                uIsOverlapped=(ushort)(_isOverlapped ? 1 : 0);
            }
        }
        public short posH { get; set; }
        public short posV { get; set; }
        public short sizeH { get; set; }
        public short sizeV { get; set; }
    }
    public class MonitoringWidgetStatusValue
    {
        public MonitoringWidgetStatus value;
        /// <summary>
        /// When parsing throws, value keeps the object from an earlier successful call, so use it
        /// only after a return of 1.
        /// </summary>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<MonitoringWidgetStatus>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize MonitoringWidgetStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message     );
            }
            return 0;
        }
    }

}
