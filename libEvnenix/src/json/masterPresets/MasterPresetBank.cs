/*
 * Parses a master preset bank's validity flag and screen filter array, and reports the filter
 * count as a ushort. MasterPresetBankValue.deserialize fills value and returns 1 on success, 0 on
 * failure.
 */
using Newtonsoft.Json;
using System;

namespace libEvnenix.json.masterPresets
{
    public class MasterPresetBank
    {
        public ushort uIsValid { get; set; }
        /// <summary>
        /// _isValid is private, so JSON reaches it only through isValid, which also sets uIsValid
        /// to 1 or 0.
        /// </summary>
        private bool _isValid { get; set; }
        public bool isValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
                uIsValid = (ushort)(_isValid ? 1 : 0);
            }
        }
        public string[] screenFilter { get; set; }

        /// <summary>
        /// A null array counts as 0. The cast wraps above 65535, so 65536 filters would report 0.
        /// </summary>
        public ushort getScreenFilterCount()
        {
            if (screenFilter == null)
                return 0;
            else
                return (ushort)screenFilter.Length;
        }

    }
    public class MasterPresetBankValue
    {
        public MasterPresetBank value { get; set; }

        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<MasterPresetBank>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize MasterPresetBank. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
