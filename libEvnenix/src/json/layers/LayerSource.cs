/*
 * Parses a layer's source, shaped as
 * {"props":{"inputNum":...},"color":{"props":{"red":...,"green":...,"blue":...}}}, into nested
 * objects. LayerSourceValue.deserialize stores the result and returns 1 or 0.
 */
using Newtonsoft.Json;
using System;

namespace libEvnenix.json.layers
{
    public class LayerSourceProps
    {
        public string inputNum { get; set; }
    }

    public class LayerSourceColorProps
    {
        public int blue { get; set; }
        public int green { get; set; }
        public int red { get; set; }
    }

    public class LayerSourceColor
    {
        public LayerSourceColorProps props { get; set; }
    }

    /// <summary>
    /// props or color stays null when its key is missing from the JSON, so check both before
    /// reading nested values.
    /// </summary>
    public class LayerSource
    {
        public LayerSourceProps props { get; set; }
        public LayerSourceColor color { get; set; }
    }

    
    public class LayerSourceValue
    {
        public LayerSource value { get; set; }

        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<LayerSource>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize LayerSource. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }


}
