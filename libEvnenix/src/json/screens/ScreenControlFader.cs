/*
 * Declares the nested parts of a screen control reply. Each part wraps its fields in a props
 * object, matching JSON shaped as {"props":{...}}.
 */
namespace libEvnenix.json.screens
{
    public class ScreenControlFader
    {
        public ScreenControlFaderProps props { get; set; }
    }
    public class ScreenControlPreviewProps
    {
        public string mode { get; set; }
        public string wireFrame { get; set; }
    }
    public class ScreenControlPreview
    {
        public ScreenControlPreviewProps props { get; set; }
    }
    public class ScreenControlSizeProps
    {
        /// <summary>
        /// In the size part, mode is text while sizeH and sizeV are 16-bit signed numbers.
        /// </summary>
        public string mode { get; set; }
        public short sizeH { get; set; }
        public short sizeV { get; set; }
    }
    public class ScreenControlStatusSize
    {
        public ScreenControlSizeProps props { get; set; }
    }
}
