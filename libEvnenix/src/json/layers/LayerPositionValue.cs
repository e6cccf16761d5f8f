/*
 * Parses a layer's position (posH, posV) or size (sizeH, sizeV) from JSON into 16-bit signed
 * props. LayerPositionValue and LayerSizeValue work the same way: deserialize stores the result in
 * value and returns 1 when an object was produced, or logs and returns 0.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.layers
{
    public class LayerPositionProps
    {
        /// <summary>
        /// short holds -32768 to 32767. A JSON number outside that range fails to convert, which
        /// lands in the catch of deserialize and gives 0.
        /// </summary>
        public short posH { get; set; }
        public short posV { get; set; }
    }
    public class LayerSizeProps
    {
        public short sizeH { get; set; }
        public short sizeV { get; set; }
    }

    public class LayerPositionValue
    {
        public LayerPositionProps value { get; set; }

        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<LayerPositionProps>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize LayerPosition. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }



    public class LayerSizeValue
    {
        public LayerSizeProps value { get; set; }

        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<LayerSizeProps>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize LayerSize. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
