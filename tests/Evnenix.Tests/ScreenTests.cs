/*
 * Drives screen 1 of the screen module through the shared rig: host lines are typed as inputs, or
 * device values are pushed through the switcher. Each test then checks the replace frames the
 * switcher receives after a `Mark`, and the outputs the module sets from what comes back. Preview
 * and program paths are built from the constants, DOWN and UP respectively, which holds only while
 * screen 1 stays at AT_UP. Because of this, a test that changes the transition must restore it.
 * Waits use `Expect`, `ExpectFrame` and `Settle`, since replies arrive on other threads.
 */
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Evnenix.Tests
{
    // Screen "1" as the host example creates it; inputs typed as a user types them. The switcher's state puts the
    // screen at AT_UP: preview is the DOWN preset, program the UP preset.
    public class ScreenTests : RigTest
    {
        /// <summary>
        /// Prefix of every screen 1 path; the tests check that frames for other screens or auxes
        /// never touch it.
        /// </summary>
        private const string Screen = "DeviceObject/$screen/@items/1/";
        /// <summary>
        /// DOWN is the preview preset only while the screen is at AT_UP.
        /// </summary>
        private const string Preview = Screen + "$preset/@items/DOWN/";
        private const string Program = Screen + "$preset/@items/UP/";

        /// <summary>
        /// Stale size, label and toggle values are fed first so that the refresh must visibly
        /// replace each of them.
        /// </summary>
        [Fact]
        public void RefreshAsksForTheScreenAndSetsItsOutputsFromTheReplies()
        {
            Rig.Feed(Rig.Frame(Screen + "canvas/status/size/@props/sizeH", "1280") + Rig.Frame(Screen + "canvas/status/size/@props/sizeV", "720")
                + Rig.Frame(Screen + "control/@props/label", "\"Old\"") + Rig.Frame("DeviceObject/transition/$screen/@items/1/control/@props/enablePresetToggle", "false"));
            Rig.Expect("screen analog 0", "1280");
            Rig.Expect("screen analog 1", "720");
            Rig.Expect("screen serial 110", "Old");
            Rig.Expect("screen digital 3", "0");

            // The refresh is expected to request layer count, canvas size, transition, per-layer
            // borders and sources, background, top frame, audio mode and back-frame slots.
            int mark = Rig.Mark();
            Rig.Type("press screen 0");
            Rig.Expect("screen analog 0", "1920");
            Rig.Expect("screen analog 1", "1080");
            Rig.Expect("screen serial 110", "Main screen");
            Rig.Expect("screen digital 3", "1");
            foreach (string path in new[] { "DeviceObject/preconfig/status/$state/@items/CURRENT/$screen/@items/1/@props/layerCount", Screen + "canvas/status/size/@props",
                "DeviceObject/transition/$screen/@items/1/status/@props/transition", Preview + "$liveLayer/@items/3/border/edge/@props", Program + "$liveLayer/@items/1/source/@props/input",
                Program + "background/source/@props/set", Preview + "top/status/@props/contentHeight", Screen + "audio/control/@props/mode", Screen + "$backFrame/@items/4/control/@props/librarySlot" })
                Rig.ExpectFrame(mark, "\"" + path + "\"");
        }

        [Fact]
        public void ALayerCountChangeIsAppliedAfterItsWaitZeroingRemovedLayersAndAskingForAddedOnes()
        {
            // Layer count of screen 1 as the device reports it; `screen analog 2` mirrors it.
            const string count = "DeviceObject/preconfig/status/$state/@items/CURRENT/$screen/@items/1/@props/layerCount";
            Rig.Device(count, "0");
            // Right after the change the output must still read 3, which shows the new count waits
            // before being applied.
            Thread.Sleep(300);
            Assert.Equal("3", Rig.Output("screen analog 2"));
            Rig.Expect("screen analog 2", "0");
            Rig.Expect("screen digital 2", "0");
            // Once the count drops to 0, layer outputs of removed layers are zeroed.
            foreach (string output in new[] { "analog 26", "analog 28", "analog 34", "analog 66", "analog 76" })
                Rig.Expect("screen " + output, "0");

            int mark = Rig.Mark();
            // Raising the count back to 3 asks for the added layers' size and position, and the
            // outputs return to their earlier values, e.g. 1920 and 960.
            Rig.Device(count, "3");
            Rig.Expect("screen analog 2", "3");
            Rig.Expect("screen digital 2", "1");
            Rig.ExpectFrame(mark, Preview + "$liveLayer/@items/1/size/@props\"");
            Rig.ExpectFrame(mark, Program + "$liveLayer/@items/3/position/@props\"");
            Rig.Expect("screen analog 26", "1920");
            Rig.Expect("screen analog 28", "960");
            Rig.Expect("screen analog 76", "540");
        }

        [Fact]
        public void TheTransitionStateOfThisScreenSwapsPreviewAndProgramAndRefreshes()
        {
            const string transition = "DeviceObject/transition/$screen/@items/1/status/@props/transition";
            Rig.Expect("screen analog 18", "3");
            int mark = Rig.Mark();
            // AT_DOWN swaps preview and program, so `analog 18` and `analog 58` trade values 3 and
            // 1 and the new program is read again.
            Rig.Device(transition, "\"AT_DOWN\"");
            Rig.Expect("screen analog 18", "1");
            Rig.Expect("screen analog 58", "3");
            Rig.ExpectFrame(mark, "\"" + Program + "$liveLayer/@items/1/source/@props/input\"");
            // Restores AT_UP, which the preview and program constants depend on for later tests.
            Rig.Device(transition, "\"AT_UP\"");
            Rig.Expect("screen analog 18", "3");
            Rig.Expect("screen analog 58", "1");
            Rig.Settle();

            mark = Rig.Mark();
            // Transitions of another screen number and of aux 1 must neither send anything about
            // screen 1 nor change its outputs.
            Rig.Feed(Rig.Frame("DeviceObject/transition/$screen/@items/12/status/@props/transition", "\"AT_DOWN\"")
                + Rig.Frame("DeviceObject/transition/$auxiliaryScreen/@items/1/status/@props/transition", "\"AT_UP\""));
            Rig.Feed(Rig.Frame("DeviceObject/transition/$auxiliaryScreen/@items/1/status/@props/transition", "\"AT_DOWN\""));
            Rig.Settle();
            Assert.DoesNotContain(Rig.Since(mark), frame => frame.Contains(Screen));
            Assert.Equal("3", Rig.Output("screen analog 18"));
        }

        [Fact]
        public void TakeCutAndToggleModeSendTheirReplaces()
        {
            // Take and cut each send a single true replace; each press of 3 flips
            // `enablePresetToggle` and its `digital 3` echo.
            int mark = Rig.Mark();
            Rig.Type("press screen 1");
            Rig.Type("press screen 2");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/transition/$screen/@items/1/control/@props/xTake\", \"value\":true}");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/transition/$screen/@items/1/control/@props/xCut\", \"value\":true}");
            Rig.Expect("screen digital 3", "1");
            Rig.Type("press screen 3");
            Rig.ExpectFrame(mark, "control/@props/enablePresetToggle\", \"value\":false}");
            Rig.Expect("screen digital 3", "0");
            Rig.Type("press screen 3");
            Rig.ExpectFrame(mark, "control/@props/enablePresetToggle\", \"value\":true}");
            Rig.Expect("screen digital 3", "1");
        }

        [Fact]
        public void LayerSourcesAreSetOnTheirPresetAndReportedBack()
        {
            int mark = Rig.Mark();
            // Input 5 on layer 2 is sent as `INPUT_5`, followed by `xUpdate`. 400 becomes `COLOR`,
            // and 0 on the program side becomes `NONE`.
            Rig.Type("analog screen 12 5");
            Rig.ExpectFrame(mark, "\"path\":\"" + Preview + "$liveLayer/@items/2/source/@props/input\",\"value\":\"INPUT_5\"}");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/preset/control/@props/xUpdate\",\"value\":true}");
            Rig.Expect("screen analog 19", "5");
            Rig.Type("analog screen 12 400");
            Rig.ExpectFrame(mark, "$liveLayer/@items/2/source/@props/input\",\"value\":\"COLOR\"}");
            Rig.Expect("screen analog 19", "400");
            Rig.Type("analog screen 52 0");
            Rig.ExpectFrame(mark, "\"path\":\"" + Program + "$liveLayer/@items/2/source/@props/input\",\"value\":\"NONE\"}");
            Rig.Expect("screen analog 59", "0");
        }

        [Fact]
        public void ASourceOfAnotherKindOrALayerBeyondTheCountIsRefused()
        {
            int messages = Rig.MessageMark();
            // Input 150 on a source input and layer 5 beyond the count of 3 are both refused with
            // a message and send nothing.
            Rig.TypeSendingNothing("analog screen 11 150", "analog screen 15 5");
            Rig.ExpectMessage(messages, "Incompatible source assignment. Please select the right kind of source");
            Rig.ExpectMessage(messages, "EvnenixScreen-WARN: Layer 5 is not available in Screen/Aux 1. The number of current layer is 3");
        }

        [Fact]
        public void LayerSizeAndPositionAreSentAroundTheLayerCentreAndReportedBack()
        {
            int mark = Rig.Mark();
            // Position is sent as the layer centre. A width of 600 with left 0 gives posH 300, and
            // left 100 gives 100 + 600/2 = 400.
            Rig.Type("analog screen 20 600");
            Rig.ExpectFrame(mark, Preview + "$liveLayer/@items/2/size/@props/sizeH\",\"value\":600}");
            Rig.ExpectFrame(mark, Preview + "$liveLayer/@items/2/position/@props/posH\",\"value\":300}");
            Rig.Expect("screen analog 27", "600");
            Rig.Expect("screen analog 51", "0");
            Rig.Type("analog screen 44 100");
            Rig.ExpectFrame(mark, Preview + "$liveLayer/@items/2/position/@props/posH\",\"value\":400}");
            Rig.Expect("screen analog 51", "100");
            // Top 50 with a height of 540 gives posV 50 + 270 = 320. After a height of 300 it
            // becomes 50 + 150 = 200, and the top output stays 50.
            Rig.Type("analog screen 36 50");
            Rig.ExpectFrame(mark, Preview + "$liveLayer/@items/2/position/@props/posV\",\"value\":320}");
            Rig.Expect("screen analog 43", "50");
            Rig.Type("analog screen 28 300");
            Rig.ExpectFrame(mark, Preview + "$liveLayer/@items/2/position/@props/posV\",\"value\":200}");
            Rig.Expect("screen analog 35", "300");
            Rig.Expect("screen analog 43", "50");

            Rig.Type("analog screen 60 480");
            Rig.ExpectFrame(mark, Program + "$liveLayer/@items/2/position/@props/posH\",\"value\":240}");
            Rig.Expect("screen analog 67", "480");
            Rig.Type("analog screen 84 960");
            Rig.Expect("screen analog 91", "960");
            Rig.Type("analog screen 68 270");
            Rig.ExpectFrame(mark, Program + "$liveLayer/@items/2/position/@props/posV\",\"value\":135}");
            // A top of -20 with height 270 gives -20 + 135 = 115. The output reads 65516, which is
            // -20 stored as an unsigned 16-bit value (65536 - 20).
            Rig.Type("analog screen 76 -20");
            Rig.ExpectFrame(mark, Program + "$liveLayer/@items/2/position/@props/posV\",\"value\":115}");
            Rig.Expect("screen analog 75", "270");
            Rig.Expect("screen analog 83", "65516");
        }

        [Fact]
        public void BackgroundAndForegroundAreSentAndReportedBack()
        {
            // Preview top content is 400 by 300 here, so top 100 gives posV 100 + 150 = 250 and
            // left 40 gives posH 40 + 200 = 240.
            Assert.Equal(new[] { "400", "300" }, new[] { Rig.Output("screen analog 11"), Rig.Output("screen analog 13") });
            int mark = Rig.Mark();
            // Background input 152 is expected as set `"2"`, top frame 107 as `"7"`, and 0 on
            // either as `NONE`.
            Rig.Type("analog screen 0 152");
            Rig.ExpectFrame(mark, "\"path\":\"" + Preview + "background/source/@props/set\",\"value\":\"2\"}");
            Rig.Expect("screen analog 3", "152");
            Rig.Type("analog screen 4 0");
            Rig.ExpectFrame(mark, "\"path\":\"" + Program + "background/source/@props/set\",\"value\":\"NONE\"}");
            Rig.Type("analog screen 1 107");
            Rig.ExpectFrame(mark, "\"path\":\"" + Preview + "top/source/@props/frame\",\"value\":\"7\"}");
            Rig.Expect("screen analog 5", "107");
            Rig.Type("analog screen 2 100");
            Rig.ExpectFrame(mark, Preview + "top/position/@props/posV\",\"value\":250}");
            Rig.Expect("screen analog 7", "100");
            Rig.Type("analog screen 3 40");
            Rig.ExpectFrame(mark, Preview + "top/position/@props/posH\",\"value\":240}");
            Rig.Expect("screen analog 9", "40");
            Rig.Type("analog screen 6 100");
            Rig.ExpectFrame(mark, Program + "top/position/@props/posV\",\"value\":250}");
            Rig.Type("analog screen 5 0");
            Rig.ExpectFrame(mark, "\"path\":\"" + Program + "top/source/@props/frame\",\"value\":\"NONE\"}");
            Rig.Expect("screen analog 6", "0");
            Rig.Type("analog screen 7 40");
            Rig.ExpectFrame(mark, Program + "top/position/@props/posH\",\"value\":280}");
            Rig.Expect("screen analog 10", "40");

            Rig.Settle();
            mark = Rig.Mark();
            int messages = Rig.MessageMark();
            // 150 on the background and top inputs is refused: the message appears, no source
            // frame is sent, and the background output keeps 152.
            Rig.Type("analog screen 0 150");
            Rig.Type("analog screen 1 150");
            Rig.ExpectMessage(messages, "Incompatible source assignment. Please select the right kind of source");
            Rig.Settle();
            Assert.DoesNotContain(Rig.Since(mark), frame => frame.Contains("/source/"));
            Assert.Equal("152", Rig.Output("screen analog 3"));
        }

        [Fact]
        public void AudioRoutingAndPresetAudioAreSentAndReportedBack()
        {
            int mark = Rig.Mark();
            // The expected mappings are 102 to `IN_DANTE_CH9_16`, 1002 to follow live layer 2,
            // 2000 to follow audio layer, 201 to `IN_ANALOG_1` and 4 to `IN4`.
            Rig.Type("analog screen 8 102");
            Rig.ExpectFrame(mark, Screen + "audio/control/@props/mode\", \"value\":\"DIRECT_ROUTING\"}");
            Rig.ExpectFrame(mark, Screen + "audio/control/directRouting/@props/source\", \"value\":\"IN_DANTE_CH9_16\"}");
            Rig.Expect("screen analog 15", "102");
            Rig.Type("analog screen 8 1002");
            Rig.ExpectFrame(mark, "\"value\":\"FOLLOW_LIVE_LAYER_CONTENT\"}");
            Rig.ExpectFrame(mark, Screen + "audio/control/followLiveLayer/@props/layer\", \"value\":\"2\"}");
            Rig.Expect("screen analog 15", "1002");
            Rig.Type("analog screen 8 2000");
            Rig.ExpectFrame(mark, "\"value\":\"FOLLOW_AUDIO_LAYER\"}");
            Rig.Expect("screen analog 15", "2000");
            Rig.Type("analog screen 9 201");
            Rig.ExpectFrame(mark, Preview + "audio/control/@props/source\", \"value\":\"IN_ANALOG_1\"}");
            Rig.Type("analog screen 10 4");
            Rig.ExpectFrame(mark, Program + "audio/control/@props/source\", \"value\":\"IN4\"}");
            // Source names reported back map the other way: `IN_ANALOG_2` becomes 202 and
            // `IN_DANTE_CH25_32` becomes 104.
            Rig.Device(Preview + "audio/status/@props/source", "\"IN_ANALOG_2\"");
            Rig.Expect("screen analog 16", "202");
            Rig.Device(Program + "audio/status/@props/source", "\"IN_DANTE_CH25_32\"");
            Rig.Expect("screen analog 17", "104");

            int messages = Rig.MessageMark();
            // 50 for routing and 1500 for a preset's audio are not handled, so both give a message
            // and nothing is sent.
            Rig.TypeSendingNothing("analog screen 8 50", "analog screen 10 1500");
            Rig.ExpectMessage(messages, "Audio source not handled. please select a valid audio source.");
            Rig.ExpectMessage(messages, "EvnenixScreen-WARN: Unhandled audio source.");
        }

        [Fact]
        public void BordersAreSetPerLayerAndReportedBack()
        {
            int mark = Rig.Mark();
            // Press 4 sets the `EDGE` border on preview layer 1 and press 12 clears it to an empty
            // list. Presses 22 and 30 do the same for program layer 3 on `digital 14`.
            Rig.Type("press screen 4");
            Rig.ExpectFrame(mark, "\"path\":\"" + Preview + "$liveLayer/@items/1/border/edge/@props/style\",\"value\":[\"EDGE\"]}");
            Rig.Expect("screen digital 4", "1");
            Rig.Type("press screen 12");
            Rig.ExpectFrame(mark, Preview + "$liveLayer/@items/1/border/edge/@props/style\",\"value\":[]}");
            Rig.Expect("screen digital 4", "0");
            Rig.Type("press screen 22");
            Rig.ExpectFrame(mark, Program + "$liveLayer/@items/3/border/edge/@props/style\",\"value\":[\"EDGE\"]}");
            Rig.Expect("screen digital 14", "1");
            Rig.Type("press screen 30");
            Rig.Expect("screen digital 14", "0");
            // A colour is typed as three comma-separated numbers and sent as an object whose three
            // property values are read back in order.
            Rig.Type("serial screen 104 255,0,128");
            string color = Program + "$liveLayer/@items/2/border/edge/color/@props";
            Rig.ExpectFrame(mark, color);
            Assert.Equal(new[] { 255, 0, 128 }, ((JObject)JObject.Parse(Rig.Since(mark).Last(frame => frame.Contains(color)))["value"]).Properties().Select(p => (int)p.Value));

            int messages = Rig.MessageMark();
            // Only two components is a bad format, so a warning is logged and nothing is sent.
            Rig.TypeSendingNothing("serial screen 104 255,0");
            Rig.ExpectMessage(messages, "EvnenixScreen-WARN: Bad layer color format to apply:  255,0");
        }

        [Fact]
        public void ImageFramesTakeALibrarySlotOrNoneAndAreReportedBack()
        {
            int mark = Rig.Mark();
            // Slot 7 on a top frame is sent as `"7"` and 0 as `NONE`; back frames behave the same
            // way on their own inputs.
            Rig.Type("analog screen 92 7");
            Rig.ExpectFrame(mark, "\"path\":\"" + Screen + "$topFrame/@items/2/control/@props/librarySlot\",\"value\":\"7\"}");
            Rig.Expect("screen analog 99", "7");
            Rig.Type("analog screen 92 0");
            Rig.ExpectFrame(mark, Screen + "$topFrame/@items/2/control/@props/librarySlot\",\"value\":\"NONE\"}");
            Rig.Expect("screen analog 99", "0");
            Rig.Type("analog screen 95 5");
            Rig.ExpectFrame(mark, "\"path\":\"" + Screen + "$backFrame/@items/1/control/@props/librarySlot\",\"value\":\"5\"}");
            Rig.Expect("screen analog 102", "5");
            Rig.Type("analog screen 95 0");
            Rig.ExpectFrame(mark, Screen + "$backFrame/@items/1/control/@props/librarySlot\",\"value\":\"NONE\"}");
            Rig.Expect("screen analog 102", "0");

            // Slot 51 on either frame input is expected to send nothing.
            Rig.TypeSendingNothing("analog screen 92 51", "analog screen 95 51");
        }
    }
}
