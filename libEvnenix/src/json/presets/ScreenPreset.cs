/*
 * Data shape for a screen preset read from JSON, with each boolean flag mirrored into a ushort
 * that reads 1 or 0.
 */
using System.Collections.Generic;

namespace libEvnenix.json.presets
{
    public class ScreenPreset
    {
        public List<string> categoryFilter { get; set; }
        public int duration { get; set; }
        public ushort uIsValid { get; set; }

        public bool _isValid { get; set; }

        /// <summary>
        /// Setting isValid also updates uIsValid; the two stay in step only when writes go through
        /// this property rather than _isValid.
        /// </summary>
        public bool isValid
        {
            get { return _isValid; }
            set
            {
                _isValid = value;
                uIsValid = (ushort)(_isValid ? 1 : 0);
            }
        }

        public string label { get; set; }
        public List<string> layerFilter { get; set; }
        public int screenHeight { get; set; }
        public int screenWidth { get; set; }
        public ushort uxErase { get; set; }

        public bool _xErase { get; set; }

        /// <summary>
        /// Same mirroring: each write to xErase also sets uxErase to 1 or 0.
        /// </summary>
        public bool xErase
        {
            get { return _xErase; }
            set
            {
                _xErase = value;
                uxErase = (ushort)(_xErase ? 1 : 0);
            }
        }
    }
}
