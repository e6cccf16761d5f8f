/*
 * Models an input's control state, made up of the black, freeze and xBlinkLed flags and the plug
 * name. The state is parsed from JSON by InputControlValue.deserialize, which returns 1 when an
 * object was produced and 0 otherwise. Each flag has a public backing bool, a 1/0 ushort, and a
 * property whose setter updates both.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.inputs
{
    public class InputControl
    {
        public bool _black { get; set; }
        public ushort uBlack { get; set; }
        /// <summary>
        /// _black and uBlack are public, so a JSON key with either name is read directly and
        /// bypasses this setter; uBlack matches black only when the "black" key sets it.
        /// </summary>
        public bool black
        {
            get { return _black; }
            set { _black = value;
                uBlack = (ushort)(_black? 1 : 0);
            }
        }
        public bool _freeze { get; set; }
        public ushort uFreeze { get; set; }
        public bool freeze
        {
            get { return _freeze; }
            set { _freeze = value;
                uFreeze = (ushort)(_freeze ? 1 : 0);
            }
        }
        public string plug { get; set; }
        public bool _xBlinkLed { get; set; }
        public ushort uXBlinkLed { get; set; }
        public bool xBlinkLed
        {
            get { return _xBlinkLed; }
            set
            {
                _xBlinkLed = value;
                uXBlinkLed = (ushort)(_xBlinkLed ? 1 : 0);
            }
        }

    }

    public class InputControlValue
    {

        public InputControl value;

        public ushort deserialize(string toParse)
        {
            try
            {

                value = JsonConvert.DeserializeObject<InputControl>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize InputControl. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
