/*
 * Plain data shape holding a screen control's group and label.
 */
namespace libEvnenix.json.screens
{
    public class ScreenControlProps
    {
        public string group { get; set; }
        public string label { get; set; }
    }
}
