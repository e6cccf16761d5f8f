/*
 * Plain data shape for a screen fader's fade-in and fade-out flags.
 */
namespace libEvnenix.json.screens
{
    public class ScreenControlFaderProps
    {
        public bool xFadeIn { get; set; }
        public bool xFadeOut { get; set; }
    }
}
