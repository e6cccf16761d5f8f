/*
 * Parses an informations reply holding an outdated flag, an updater string, an integer variable
 * and a webRcs string. InformationsValue.deserialize stores it in value and returns 1, or logs and
 * returns 0.
 */
using Newtonsoft.Json;
using System;

namespace libEvnenix.json.infos
{
    public class Informations
    {
        public ushort uIsOutdated { get; set; }
        /// <summary>
        /// _isOutdated is protected, and the JSON reader by default only sets public members. It is
        /// therefore filled only through isOutdated, whose setter also sets uIsOutdated to 1 or 0.
        /// </summary>
        protected bool _isOutdated { get; set; }
        public bool isOutdated
        {
            get { return _isOutdated; }
            set
            {
                _isOutdated = value;
                uIsOutdated = (ushort)(_isOutdated ? 1 : 0);
            }
        }
        public string updater { get; set; }
        public int variable { get; set; }
        public string webRcs { get; set; }
    }
    public class InformationsValue
    {
        public Informations value;
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<Informations>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize Informations. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
