/*
 * Parses a layer border (opacity, radius, horizontal and vertical sizes and a list of style
 * strings) and lets callers test for a style with a 1/0 answer. deserialize must succeed before
 * hasStyle is used, since hasStyle reads value.style directly.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace libEvnenix.json.layers
{
    public class LayerBorder
    {
        public ushort opacity { get; set; }
        public ushort radius { get; set; }
        public short sizeH { get; set; }
        public short sizeV { get; set; }
        public List<string> style { get; set; }
    }
    public class LayerBorderValue
    {

        public LayerBorder value { get; set; }

        /// <summary>
        /// Matching is by substring and stops at the first hit. With style ["dotted-outer"],
        /// hasStyle("outer") returns 1; a null or empty list returns 0.
        /// </summary>
        public ushort hasStyle(string theStyle)
        {
            if (value.style == null || value.style.Count == 0)
                return 0;
            else
            {
                for (int i = 0; i < value.style.Count; i++)
                {
                    if (value.style[i].Contains(theStyle))
                        return 1;
                }
                return 0;
            }
        }

        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<LayerBorder>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize LayerBorder. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
