/*
 * Drives aux 1 of the host through the rig. Some steps feed or set switcher values and check the
 * numbered aux outputs; others type buttons and analog values and check the frames sent. The
 * outputs encode sources as numbers: INPUT_n and INn give n, PROGRAM_n gives 300+n, IN_ANALOG_n
 * gives 200+n, the Dante groups 1-8, 9-16 and 17-24 give 101, 102 and 103, and NONE gives 0.
 * Analog 0 and 2 carry the preview source and its audio, analog 4 and 3 carry the program's, and
 * analog 1 carries the audio routing.
 */
using Xunit;

namespace Evnenix.Tests
{
    // Aux "1" as the host example creates it. The switcher's state puts it at AT_DOWN: preview is the UP preset
    // (INPUT_2, audio IN2), program the DOWN preset (PROGRAM_1, audio Dante 9-16); its audio routes IN_ANALOG_1.
    public class AuxTests : RigTest
    {
        /// <summary>
        /// The trailing slash keeps the paths of item 11 from containing this prefix, which the
        /// transition test relies on.
        /// </summary>
        private const string Aux = "DeviceObject/$auxiliaryScreen/@items/1/";
        /// <summary>
        /// The toggle lives under the transition tree, not under Aux, so it gets its own path.
        /// </summary>
        private const string Toggle = "DeviceObject/transition/$auxiliaryScreen/@items/1/control/@props/enablePresetToggle";

        [Fact]
        public void RefreshAsksForTheAuxAndSetsItsOutputsFromTheReplies()
        {
            // These values go straight into the library without touching the switcher's state, so
            // INPUT_9 shows as 9 and both NONE sources as 0 until the refresh replaces them with
            // the stored values.
            Rig.Feed(Rig.Frame(Aux + "control/@props/label", "\"Old\"") + Rig.Frame(Aux + "$preset/@items/UP/background/source/@props/content", "\"INPUT_9\"")
                + Rig.Frame(Aux + "audio/control/directRouting/@props/source", "\"NONE\"") + Rig.Frame(Aux + "$preset/@items/UP/audio/status/@props/source", "\"NONE\"")
                + Rig.Frame(Toggle, "true"));
            Rig.Expect("aux serial 5", "Old");
            Rig.Expect("aux digital 3", "1");
            Rig.Expect("aux analog 0", "9");
            Rig.Expect("aux analog 1", "0");
            Rig.Expect("aux analog 2", "0");

            int mark = Rig.Mark();
            // Button 0 refreshes. At AT_DOWN, preview INPUT_2 gives analog 0 = 2, program
            // PROGRAM_1 gives analog 4 = 301, routing IN_ANALOG_1 gives analog 1 = 201, UP audio
            // IN2 gives 2 on analog 2, and DOWN audio Dante 9-16 gives 102 on analog 3.
            Rig.Type("press aux 0");
            Rig.Expect("aux serial 5", "Aux one");
            Rig.Expect("aux analog 0", "2");
            Rig.Expect("aux analog 4", "301");
            Rig.Expect("aux analog 1", "201");
            Rig.Expect("aux analog 2", "2");
            Rig.Expect("aux analog 3", "102");
            Rig.Expect("aux digital 3", "0");
            // Each path is wrapped in quotes so that it matches only as a whole JSON string, not
            // as the prefix of a longer path.
            foreach (string path in new[] { Aux + "control/@props/label", Toggle, "DeviceObject/transition/$auxiliaryScreen/@items/1/status/@props/transition",
                Aux + "$preset/@items/DOWN/background/source/@props/content", Aux + "$preset/@items/DOWN/audio/status/@props/source", Aux + "audio/control/@props/mode" })
                Rig.ExpectFrame(mark, "\"" + path + "\"");
        }

        [Fact]
        public void TheTransitionStateOfThisAuxSwapsPreviewAndProgramAndRefreshes()
        {
            const string transition = "DeviceObject/transition/$auxiliaryScreen/@items/1/status/@props/transition";
            // At AT_UP the presets swap sides: PROGRAM_1 now shows as preview (301), INPUT_2 as
            // program (2), and the two audio sources swap with them.
            Rig.Device(transition, "\"AT_UP\"");
            Rig.Expect("aux analog 0", "301");
            Rig.Expect("aux analog 4", "2");
            Rig.Expect("aux analog 2", "102");
            Rig.Expect("aux analog 3", "2");
            Rig.Device(transition, "\"AT_DOWN\"");
            Rig.Expect("aux analog 0", "2");
            Rig.Expect("aux analog 4", "301");
            // Settle lets the refresh caused by going back to AT_DOWN finish before the mark, so
            // its frames are not counted below.
            Rig.Settle();

            int mark = Rig.Mark();
            // Aux 11 shares this aux's number prefix and screen 1 shares its item number, but
            // neither path is aux 1's; neither may trigger a refresh of aux 1 or move its outputs.
            Rig.Feed(Rig.Frame("DeviceObject/transition/$auxiliaryScreen/@items/11/status/@props/transition", "\"AT_UP\"")
                + Rig.Frame("DeviceObject/transition/$screen/@items/1/status/@props/transition", "\"AT_DOWN\""));
            Rig.Feed(Rig.Frame("DeviceObject/transition/$screen/@items/1/status/@props/transition", "\"AT_UP\""));
            Rig.Settle();
            Assert.DoesNotContain(Rig.Since(mark), frame => frame.Contains(Aux));
            Assert.Equal("2", Rig.Output("aux analog 0"));
        }

        [Fact]
        public void TakeCutAndToggleModeSendTheirReplacesAndTheToggleIsReportedBack()
        {
            // Buttons 1 and 2 send xTake and xCut. The expected text includes the space after the
            // comma, so it must match the library's formatting exactly.
            int mark = Rig.Mark();
            Rig.Type("press aux 1");
            Rig.Type("press aux 2");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/transition/$auxiliaryScreen/@items/1/control/@props/xTake\", \"value\":true}");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/transition/$auxiliaryScreen/@items/1/control/@props/xCut\", \"value\":true}");
            // Button 3 sends the opposite of the toggle's current state: true from the stored
            // false, then false again. Digital 3 follows each reported change.
            Rig.Type("press aux 3");
            Rig.ExpectFrame(mark, "$auxiliaryScreen/@items/1/control/@props/enablePresetToggle\", \"value\":true}");
            Rig.Expect("aux digital 3", "1");
            Rig.Type("press aux 3");
            Rig.ExpectFrame(mark, "$auxiliaryScreen/@items/1/control/@props/enablePresetToggle\", \"value\":false}");
            Rig.Expect("aux digital 3", "0");
        }

        [Fact]
        public void SourcesAreSetOnTheirPresetAndReportedBack()
        {
            int mark = Rig.Mark();
            // At AT_DOWN, analog 0 sets the UP preset's source: 5 becomes INPUT_5, 302 becomes
            // PROGRAM_2 and 0 becomes NONE. A preset xUpdate is sent too, and its frame is
            // expected without a space after the comma.
            Rig.Type("analog aux 0 5");
            Rig.ExpectFrame(mark, "\"path\":\"" + Aux + "$preset/@items/UP/background/source/@props/content\", \"value\":\"INPUT_5\"}");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/preset/control/@props/xUpdate\",\"value\":true}");
            Rig.Expect("aux analog 0", "5");
            Rig.Type("analog aux 0 302");
            Rig.ExpectFrame(mark, "\"value\":\"PROGRAM_2\"}");
            Rig.Expect("aux analog 0", "302");
            Rig.Type("analog aux 0 0");
            Rig.ExpectFrame(mark, "background/source/@props/content\", \"value\":\"NONE\"}");
            Rig.Expect("aux analog 0", "0");
            // Analog 4 sets the program side, which is the DOWN preset.
            Rig.Type("analog aux 4 7");
            Rig.ExpectFrame(mark, "\"path\":\"" + Aux + "$preset/@items/DOWN/background/source/@props/content\", \"value\":\"INPUT_7\"}");
            Rig.Expect("aux analog 4", "7");

            // Puts back INPUT_2 and PROGRAM_1, the sources named in the class comment, and waits
            // for the second one to be reported, so the switcher's stored state matches that
            // comment again.
            Rig.Type("analog aux 0 2");
            Rig.Type("analog aux 4 301");
            Rig.Expect("aux analog 4", "301");
        }

        [Fact]
        public void AudioRoutingAndPresetAudioAreSentAndReportedBack()
        {
            int mark = Rig.Mark();
            // Each pair is an analog 1 value and the routing source it must send: 0 is NONE, 4 is
            // IN4, 103 is the third Dante group and 202 is IN_ANALOG_2.
            foreach (string[] routing in new[] { new[] { "0", "NONE" }, new[] { "4", "IN4" }, new[] { "103", "IN_DANTE_CH17_24" }, new[] { "202", "IN_ANALOG_2" } })
            {
                Rig.Type("analog aux 1 " + routing[0]);
                Rig.ExpectFrame(mark, Aux + "audio/control/directRouting/@props/source\", \"value\":\"" + routing[1] + "\"}");
                Rig.Expect("aux analog 1", routing[0]);
            }
            // Routing to a source also sets the audio mode to DIRECT_ROUTING. The values 1000 and
            // 2000 select the two follow modes instead and are echoed unchanged on analog 1.
            Rig.ExpectFrame(mark, Aux + "audio/control/@props/mode\", \"value\":\"DIRECT_ROUTING\"}");
            Rig.Type("analog aux 1 1000");
            Rig.ExpectFrame(mark, Aux + "audio/control/@props/mode\", \"value\":\"FOLLOW_CONTENT\"}");
            Rig.Expect("aux analog 1", "1000");
            Rig.Type("analog aux 1 2000");
            Rig.ExpectFrame(mark, Aux + "audio/control/@props/mode\", \"value\":\"FOLLOW_AUDIO_LAYER\"}");
            Rig.Expect("aux analog 1", "2000");
            // Analog 2 and 3 write the control source of the UP and DOWN preset audio, while the
            // outputs read the status source, which the test sets on the switcher below.
            Rig.Type("analog aux 2 101");
            Rig.ExpectFrame(mark, "\"path\":\"" + Aux + "$preset/@items/UP/audio/control/@props/source\", \"value\":\"IN_DANTE_CH1_8\"}");
            Rig.Type("analog aux 3 201");
            Rig.ExpectFrame(mark, "\"path\":\"" + Aux + "$preset/@items/DOWN/audio/control/@props/source\", \"value\":\"IN_ANALOG_1\"}");
            // IN_ANALOG_2 on the UP status gives 202 on analog 2; setting IN2 again restores the
            // stored value.
            Rig.Device(Aux + "$preset/@items/UP/audio/status/@props/source", "\"IN_ANALOG_2\"");
            Rig.Expect("aux analog 2", "202");
            Rig.Device(Aux + "$preset/@items/UP/audio/status/@props/source", "\"IN2\"");
            Rig.Expect("aux analog 2", "2");

            // 50 on analog 1 and 1001 on analog 3 are values the mapping does not handle, so
            // nothing is sent and both the user message and the log warning appear.
            int messages = Rig.MessageMark();
            Rig.TypeSendingNothing("analog aux 1 50", "analog aux 3 1001");
            Rig.ExpectMessage(messages, "Audio source not handled. please select a valid audio source.");
            Rig.ExpectMessage(messages, "EvnenixAux-WARN: Unhandled audio source.");
        }
    }
}
