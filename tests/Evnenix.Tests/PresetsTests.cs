/*
 * Drives the presets module through the running rig and checks both sides of it: the frames the
 * switcher receives after a `Mark`, and the outputs the module sets once replies or device changes
 * come back. Each test types host lines or pushes device values, then waits with `Expect` or
 * `ExpectFrame` instead of reading at once, since replies arrive on other threads. The rig and
 * switcher are shared by every test, so state left behind by one test is seen by the next.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Evnenix.Tests
{
    // The presets module as the host example creates it. The switcher holds screen presets 1-3, aux presets 1-2
    // and master presets 1-2 (2 a shadow); screen 1 last loaded 2 into DOWN and 1 into UP, aux 1 5 and 4. Screen 1's
    // T-bar sits at 1, so DOWN is its preview; aux 1's at 0, so UP is its preview.
    public class PresetsTests : RigTest
    {
        /// <summary>
        /// Prefix of the screen preset bank's slot paths; a slot number and a property path are
        /// appended to it.
        /// </summary>
        private const string Bank = "DeviceObject/preset/bank/$slot/@items/";
        private const string Master = "DeviceObject/preset/masterBank/";

        [Fact]
        public void RefreshAsksForEverySlotAndScreenAndSetsTheOutputsFromTheReplies()
        {
            // Stale values handed straight to the library, as if the switcher had replied, so the
            // refresh below must overwrite each of them. `Feed` bypasses the switcher, so nothing
            // here is stored or counted as received.
            Rig.Feed(Rig.Frame(Bank + "2/status/@props/isValid", "false") + Rig.Frame(Bank + "2/control/@props/label", "\"Old\"")
                + Rig.Frame(Bank + "2/status/@props/screenWidth", "1") + Rig.Frame(Master + "$slot/@items/1/control/@props/label", "\"Old\"")
                + Rig.Frame("DeviceObject/preset/auxBank/$slot/@items/1/control/@props/label", "\"Old\"")
                + Rig.Frame("DeviceObject/$screen/@items/1/$preset/@items/DOWN/status/@props/memoryId", "9"));
            // The stale replies must already be on the outputs; otherwise the later checks could
            // pass without any refresh.
            Rig.Expect("presets digital 4", "0");
            Rig.Expect("presets analog 0", "9");

            // Frames are counted from here, so only requests sent by the refresh itself are
            // matched below.
            int mark = Rig.Mark();
            Rig.Type("press presets 0");
            Rig.Expect("presets digital 4", "1");
            Rig.Expect("presets serial 421", "Interview");
            Rig.Expect("presets analog 21", "1920");
            Rig.Expect("presets analog 121", "1080");
            Rig.Expect("presets serial 620", "Show start");
            Rig.Expect("presets serial 520", "Aux full");
            Rig.Expect("presets analog 0", "2");
            // Six outputs read together, each paired by position with its expected value, e.g.
            // `analog 8` is expected to be `4` and `analog 13` `5`.
            Assert.Equal(new[] { "1", "1", "1", "1", "4", "5" }, new[] { "digital 3", "digital 103", "digital 204", "analog 4", "analog 8", "analog 13" }.Select(o => Rig.Output("presets " + o)));
            // The refresh is expected to ask up to slot 100 of the screen and aux banks, slot 50
            // of the master bank, and screen 4 and aux 5.
            foreach (string path in new[] { Bank + "100/status/@props/isValid", "DeviceObject/preset/auxBank/$slot/@items/100/status/@props/isValid",
                Master + "$slot/@items/50/status/@props/isValid", "DeviceObject/$screen/@items/4/$preset/@items/UP/status/@props/isModified",
                "DeviceObject/$auxiliaryScreen/@items/5/$preset/@items/DOWN/status/@props/memoryId" })
                Rig.ExpectFrame(mark, "\"" + path + "\"");
            Rig.Settle();
        }

        [Fact]
        public void RecallLoadsTheSlotIntoTheScreenOrAuxAndIsReportedBack()
        {
            int mark = Rig.Mark();
            Rig.Type("analog presets 0 3");
            // Recalling slot 3 on the first screen input becomes a load of that slot into screen
            // 1's PREVIEW.
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/preset/bank/control/load/$slot/@items/3/$screen/@items/1/$preset/@items/PREVIEW/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets analog 0", "3");
            Rig.Type("analog presets 14 2");
            // The aux recall input loads aux slot 2 into aux 2's PROGRAM.
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/preset/auxBank/control/load/$slot/@items/2/$auxiliaryScreen/@items/2/$preset/@items/PROGRAM/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets analog 14", "2");
            const string loading = "DeviceObject/preset/bank/control/load/$slot/@items/3/$screen/@items/1/$preset/@items/PREVIEW/@props/isLoading";
            // The device's `isLoading` flag for that load is mirrored on `digital 1` while it is
            // true and cleared when it turns false.
            Rig.Device(loading, "true");
            Rig.Expect("presets digital 1", "1");
            Rig.Device(loading, "false");
            Rig.Expect("presets digital 1", "0");

            int messages = Rig.MessageMark();
            // Slot 101 is beyond the refreshed range, so the recall is refused with a message and
            // nothing is sent.
            Rig.TypeSendingNothing("analog presets 1 101");
            Rig.ExpectMessage(messages, "EvnenixScreenPreset-ERROR: Preset is not available");
        }

        [Fact]
        public void SavingModeSavesTheNextPresetInsteadOfLoadingItAndThenEnds()
        {
            // Pressing 2 toggles saving mode: the first press turns it on and the second turns it
            // off without saving anything.
            Rig.Type("press presets 2");
            Rig.Expect("presets digital 2", "1");
            Rig.Type("press presets 2");
            Rig.Expect("presets digital 2", "0");

            int mark = Rig.Mark();
            Rig.Type("press presets 2");
            // While saving, this input saves screen 1's PROGRAM into slot 5 instead of loading,
            // and the mode ends by itself.
            Rig.Type("analog presets 4 5");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/preset/bank/control/save/$screen/@items/1/$preset/@items/PROGRAM/$slot/@items/5/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets digital 2", "0");
            Rig.Type("press presets 2");
            // A second saving round on the aux input saves aux 1's PREVIEW into aux slot 4.
            Rig.Type("analog presets 8 4");
            Rig.ExpectFrame(mark, "\"path\":\"DeviceObject/preset/auxBank/control/save/$auxiliaryScreen/@items/1/$preset/@items/PREVIEW/$slot/@items/4/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets digital 2", "0");
            Rig.Settle();
            // Neither value typed in saving mode may also have triggered a load.
            Assert.DoesNotContain(Rig.Since(mark), frame => frame.Contains("/control/load/"));
        }

        [Fact]
        public void MasterPresetsLoadSaveAndTakeTheirScreensAndAuxes()
        {
            int mark = Rig.Mark();
            // `analog 19` loads a master slot into PROGRAM and `analog 18` into PREVIEW, each
            // echoed on its own output.
            Rig.Type("analog presets 19 2");
            Rig.ExpectFrame(mark, "\"path\":\"" + Master + "control/load/$slot/@items/2/$preset/@items/PROGRAM/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets analog 19", "2");
            Rig.Type("analog presets 18 1");
            Rig.ExpectFrame(mark, "\"path\":\"" + Master + "control/load/$slot/@items/1/$preset/@items/PREVIEW/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets analog 18", "1");

            Rig.Settle();
            mark = Rig.Mark();
            // Taking master slot 1 reads its shadow flag and filters, then takes screen 1 and aux
            // 1.
            Rig.Type("press presets 1");
            foreach (string path in new[] { Master + "$slot/@items/1/status/@props/isShadow", Master + "$slot/@items/1/status/@props/screenFilter",
                Master + "$slot/@items/1/status/@props/auxFilter", "DeviceObject/transition/$screen/@items/1/control/@props/xTake",
                "DeviceObject/transition/$auxiliaryScreen/@items/1/control/@props/xTake" })
                Rig.ExpectFrame(mark, "\"" + path + "\"");
            // Slot 2 is a shadow, so its filters are read from the `status/shadow` branch instead.
            Rig.Type("analog presets 18 2");
            Rig.Type("press presets 1");
            Rig.ExpectFrame(mark, "\"" + Master + "$slot/@items/2/status/shadow/@props/screenFilter\"");
            Rig.ExpectFrame(mark, "\"" + Master + "$slot/@items/2/status/shadow/@props/auxFilter\"");
            Rig.Settle();
            // Two takes from slot 1 and one more from slot 2 make three; a path with `@items//`
            // would mean an empty screen or aux id.
            Assert.Equal(3, Rig.Since(mark).Count(frame => frame.Contains("/control/@props/xTake")));
            Assert.DoesNotContain(Rig.Since(mark), frame => frame.Contains("@items//"));
            // With no master slot selected, the take press must send nothing.
            Rig.Type("analog presets 18 0");
            Rig.TypeSendingNothing("press presets 1");

            // Only console text printed from here on is checked for a 400 error at the end.
            int printed = Rig.Printed().Length;
            Rig.Type("press presets 2");
            Rig.Expect("presets digital 2", "1");
            Rig.Type("analog presets 18 2");
            // In saving mode, the PREVIEW input saves slot 2 and ends the mode; the next value
            // loads normally again.
            Rig.ExpectFrame(mark, "\"path\":\"" + Master + "control/save/$slot/@items/2/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets digital 2", "0");
            Rig.Type("analog presets 18 1");
            Rig.ExpectFrame(mark, "\"path\":\"" + Master + "control/load/$slot/@items/1/$preset/@items/PREVIEW/@props/xRequest\", \"value\":true}");
            Rig.Type("press presets 2");
            Rig.Expect("presets digital 2", "1");
            Rig.Type("analog presets 19 3");
            Rig.ExpectFrame(mark, "\"path\":\"" + Master + "control/save/$slot/@items/3/@props/xRequest\", \"value\":true}");
            Rig.Expect("presets digital 2", "0");
            // The mode sent before each save follows the input used: `SAVE_FROM_PRW` for `analog
            // 18`, `SAVE_FROM_PRG` for `analog 19`.
            Assert.Equal(new[] { "SAVE_FROM_PRW", "SAVE_FROM_PRG" }, Rig.Since(mark).Where(frame => frame.Contains("control/save/@props/mode")).Select(frame => (string)JObject.Parse(frame)["value"]));
            Rig.Settle();
            Assert.DoesNotContain("error 400", Rig.Printed().Substring(printed));
        }

        [Fact]
        public void TheTbarPositionDecidesWhichModifiedOutputAPresetChangeReaches()
        {
            const string screen = "DeviceObject/$screen/@items/1/$preset/@items/";
            // With screen 1's T-bar at 1, DOWN is the preview, so its change reaches `digital 253`
            // and UP's reaches `digital 257`.
            Rig.Device("DeviceObject/transition/$screen/@items/1/status/@props/tbarPosition", "1");
            Rig.Device(screen + "DOWN/status/@props/isModified", "true");
            Rig.Expect("presets digital 253", "1");
            Rig.Device(screen + "UP/status/@props/isModified", "true");
            Rig.Expect("presets digital 257", "1");
            // At 0 the roles swap: UP now drives `digital 253` and DOWN `digital 257`, which
            // clearing each in turn shows.
            Rig.Device("DeviceObject/transition/$screen/@items/1/status/@props/tbarPosition", "0");
            Rig.Device(screen + "UP/status/@props/isModified", "false");
            Rig.Expect("presets digital 253", "0");
            Rig.Device(screen + "DOWN/status/@props/isModified", "false");
            Rig.Expect("presets digital 257", "0");

            // Aux 1 at 0 has UP as preview, whose change reaches `digital 261`; DOWN reaches
            // `digital 266`.
            Rig.Device("DeviceObject/transition/$auxiliaryScreen/@items/1/status/@props/tbarPosition", "0");
            Rig.Device("DeviceObject/$auxiliaryScreen/@items/1/$preset/@items/UP/status/@props/isModified", "true");
            Rig.Expect("presets digital 261", "1");
            Rig.Device("DeviceObject/$auxiliaryScreen/@items/1/$preset/@items/DOWN/status/@props/isModified", "true");
            Rig.Expect("presets digital 266", "1");
            // Puts screen 1's T-bar back to 1, the position the class comment relies on, because
            // the switcher's state carries over to later tests.
            Rig.Device("DeviceObject/transition/$screen/@items/1/status/@props/tbarPosition", "1");
        }
    }
}
