/*
 * Tests check how the library's status wrappers turn device JSON into the values the SIMPL+
 * modules read, run against the shared test rig from RigTest. Each wrapper's deserialize returns 1
 * when the text decodes and 0 when it does not, and each JSON bool is exposed as a ushort flag of
 * 1 or 0. The rig's printed log is read to count the error lines that refused input writes. The
 * helper tests cover style lookup, splitting text into a reused ResponseStruct, signed-value
 * conversion and position arithmetic.
 */
using System;
using System.Linq;
using libEvnenix;
using libEvnenix.json.errors;
using libEvnenix.json.images;
using libEvnenix.json.infos;
using libEvnenix.json.inputs;
using libEvnenix.json.layers;
using libEvnenix.json.masterPresets;
using libEvnenix.json.monitoring;
using libEvnenix.json.presets;
using libEvnenix.json.screens;
using libEvnenix.json.timers;
using Xunit;

namespace Evnenix.Tests
{
    // The library's status classes and helpers as the SIMPL+ modules call them.
    public class StatusTests : RigTest
    {
        /// <summary>
        /// Decodes one sample payload per status class and checks that the decoded fields,
        /// including the ushort flags derived from JSON bools, come out as expected.
        /// </summary>
        [Fact]
        public void EveryStatusClassDecodesItsJsonAndSetsItsFlagsFromItsBools()
        {
            ImageLibraryStatusValue library = new ImageLibraryStatusValue();
            Assert.Equal(1, library.deserialize("{\"fileName\":\"logo.png\",\"width\":640,\"isUsed\":true,\"isValid\":true}"));
            // Assert.Equal on object arrays compares each boxed element with Equals, so the
            // expected types must match the field types exactly: width is an int while the flags
            // are ushort, and a plain 1 would box as int and fail.
            Assert.Equal(new object[] { "logo.png", 640, (ushort)1, (ushort)1 }, new object[] { library.value.fileName, library.value.width, library.value.uIsUsed, library.value.uIsValid });
            ImageStatusValue image = new ImageStatusValue();
            Assert.Equal(1, image.deserialize("{\"hashName\":\"h1\",\"isUsed\":true,\"isValid\":false}"));
            Assert.Equal(new object[] { "h1", (ushort)1, (ushort)0 }, new object[] { image.value.hashName, image.value.uIsUsed, image.value.uIsValid });
            InformationsValue informations = new InformationsValue();
            Assert.Equal(1, informations.deserialize("{\"updater\":\"2.1\",\"isOutdated\":true}"));
            Assert.Equal(new object[] { "2.1", (ushort)1 }, new object[] { informations.value.updater, informations.value.uIsOutdated });
            InputControlValue control = new InputControlValue();
            Assert.Equal(1, control.deserialize("{\"plug\":\"HDMI\",\"black\":true,\"freeze\":true,\"xBlinkLed\":true}"));
            Assert.Equal(new object[] { "HDMI", (ushort)1, (ushort)1, (ushort)1 }, new object[] { control.value.plug, control.value.uBlack, control.value.uFreeze, control.value.uXBlinkLed });
            InputPlugStatusValue plug = new InputPlugStatusValue();
            Assert.Equal(1, plug.deserialize("{\"formatName\":\"1080p\",\"fieldFrequency\":59.94,\"isValid\":true}"));
            // fieldFrequency is compared as a double, so 59.94 must survive decoding unchanged.
            Assert.Equal(new object[] { "1080p", 59.94, (ushort)1 }, new object[] { plug.value.formatName, plug.value.fieldFrequency, plug.value.uIsValid });
            InputStatusValue input = new InputStatusValue();
            Assert.Equal(1, input.deserialize("{\"ledColor\":\"GREEN\",\"isAvailable\":true}"));
            Assert.Equal(new object[] { "GREEN", (ushort)1 }, new object[] { input.value.ledColor, input.value.uIsAvailable });
            LayerBorderValue border = new LayerBorderValue();
            Assert.Equal(1, border.deserialize("{\"opacity\":100,\"sizeH\":-4,\"style\":[\"EDGE\"]}"));
            // opacity is a ushort and sizeH a signed short, so the negative -4 in the JSON must be
            // kept as a negative value; style is a list, and Single() also checks that it has
            // exactly one entry.
            Assert.Equal(new object[] { (ushort)100, (short)-4, "EDGE" }, new object[] { border.value.opacity, border.value.sizeH, border.value.style.Single() });
            LayerPositionValue position = new LayerPositionValue();
            Assert.Equal(1, position.deserialize("{\"posH\":-10,\"posV\":540}"));
            Assert.Equal(new short[] { -10, 540 }, new[] { position.value.posH, position.value.posV });
            LayerSizeValue size = new LayerSizeValue();
            Assert.Equal(1, size.deserialize("{\"sizeH\":960,\"sizeV\":540}"));
            Assert.Equal(new short[] { 960, 540 }, new[] { size.value.sizeH, size.value.sizeV });
            LayerSourceValue source = new LayerSourceValue();
            Assert.Equal(1, source.deserialize("{\"props\":{\"inputNum\":\"INPUT_2\"},\"color\":{\"props\":{\"red\":255,\"green\":0,\"blue\":128}}}"));
            // Nested "props" objects decode into nested values, two levels deep for the colour.
            Assert.Equal(new object[] { "INPUT_2", 255, 128 }, new object[] { source.value.props.inputNum, source.value.color.props.red, source.value.color.props.blue });
            MasterPresetBankValue master = new MasterPresetBankValue();
            Assert.Equal(1, master.deserialize("{\"isValid\":true,\"screenFilter\":[\"1\",\"2\"]}"));
            // getScreenFilterCount returns a ushort count of the screenFilter entries, 2 for this
            // two-item array.
            Assert.Equal(new object[] { (ushort)1, (ushort)2 }, new object[] { master.value.uIsValid, master.value.getScreenFilterCount() });
            MonitoringPlugStatusValue monitoringPlug = new MonitoringPlugStatusValue();
            Assert.Equal(1, monitoringPlug.deserialize("{\"monitorName\":\"M1\",\"hcdpWarning\":true,\"isAvailable\":true,\"isHdmiMode\":true,\"isMonitorDetected\":true}"));
            Assert.Equal(new object[] { "M1", (ushort)1, (ushort)1, (ushort)1, (ushort)1 }, new object[] { monitoringPlug.value.monitorName, monitoringPlug.value.uHcdpWarning, monitoringPlug.value.uIsAvailable, monitoringPlug.value.uIsHdmiMode, monitoringPlug.value.uIsMonitorDetected });
            MonitoringPresetStatusValue monitoringPreset = new MonitoringPresetStatusValue();
            Assert.Equal(1, monitoringPreset.deserialize("{\"label\":\"Wall\",\"isValid\":true}"));
            Assert.Equal(new object[] { "Wall", (ushort)1 }, new object[] { monitoringPreset.value.label, monitoringPreset.value.uIsValid });
            MonitoringStatusValue monitoring = new MonitoringStatusValue();
            Assert.Equal(1, monitoring.deserialize("{\"format\":\"4K\",\"formatIsInterlaced\":true,\"isAvailable\":true,\"isBusy\":true,\"isEnabled\":true}"));
            Assert.Equal(new object[] { "4K", (ushort)1, (ushort)1, (ushort)1, (ushort)1 }, new object[] { monitoring.value.format, monitoring.value.uFormatIsInterlaced, monitoring.value.uIsAvailable, monitoring.value.uIsBusy, monitoring.value.uIsEnabled });
            MonitoringWidgetControlValue widgetControl = new MonitoringWidgetControlValue();
            Assert.Equal(1, widgetControl.deserialize("{\"source\":\"INPUT_1\",\"enable\":true,\"osd\":true}"));
            Assert.Equal(new object[] { "INPUT_1", (ushort)1, (ushort)1 }, new object[] { widgetControl.value.source, widgetControl.value.uEnable, widgetControl.value.uOsd });
            MonitoringWidgetStatusValue widgetStatus = new MonitoringWidgetStatusValue();
            Assert.Equal(1, widgetStatus.deserialize("{\"posH\":12,\"isDuplicated\":true,\"isEnabled\":true,\"isOverlapped\":true}"));
            Assert.Equal(new object[] { (short)12, (ushort)1, (ushort)1, (ushort)1 }, new object[] { widgetStatus.value.posH, widgetStatus.value.uIsDuplicated, widgetStatus.value.uIsEnabled, widgetStatus.value.uIsOverlapped });
            ScreenPresetValue preset = new ScreenPresetValue();
            Assert.Equal(1, preset.deserialize("{\"label\":\"Opening\",\"screenWidth\":1920,\"isValid\":true,\"xErase\":true}"));
            Assert.Equal(new object[] { "Opening", 1920, (ushort)1, (ushort)1 }, new object[] { preset.value.label, preset.value.screenWidth, preset.value.uIsValid, preset.value.uxErase });
            ScreenControlValue screen = new ScreenControlValue();
            Assert.Equal(1, screen.deserialize("{\"props\":{\"label\":\"Main\"},\"size\":{\"props\":{\"sizeH\":1920}},\"fader\":{\"props\":{\"xFadeIn\":true}}}"));
            // xFadeIn is compared as a bool, so this nested fader value keeps the plain bool
            // rather than a ushort flag.
            Assert.Equal(new object[] { "Main", (short)1920, true }, new object[] { screen.value.props.label, screen.value.size.props.sizeH, screen.value.fader.props.xFadeIn });
            ScreenSizeValue screenSize = new ScreenSizeValue();
            Assert.Equal(1, screenSize.deserialize("{\"sizeH\":3840,\"sizeV\":2160}"));
            // ScreenSize's sizeH and sizeV are ints here, unlike the short layer sizes above.
            Assert.Equal(new[] { 3840, 2160 }, new[] { screenSize.value.sizeH, screenSize.value.sizeV });
            TimerControlValue timer = new TimerControlValue();
            Assert.Equal(1, timer.deserialize("{\"label\":\"Clock\",\"xPause\":true,\"xStart\":true,\"xStop\":true}"));
            Assert.Equal(new object[] { "Clock", (ushort)1, (ushort)1, (ushort)1 }, new object[] { timer.value.label, timer.value.uixPause, timer.value.uixStart, timer.value.uixStop });
            // The JSON code is the number 404 but is expected as the string "404". The
            // ErrorsHandler call is static, so the same text is decoded twice, once for each
            // field.
            Assert.Equal(new object[] { "404", "gone" }, new object[] { ErrorsHandler.deserialize("{\"error\":{\"code\":404,\"message\":\"gone\"}}").error.code, ErrorsHandler.deserialize("{\"error\":{\"code\":404,\"message\":\"gone\"}}").error.message });
        }

        /// <summary>
        /// Feeds every wrapper text that is valid JSON but not an object, and checks that each
        /// refuses it with 0 and logs an error.
        /// </summary>
        [Fact]
        public void EveryStatusClassRefusesTextThatIsNotItsJsonAndLogsIt()
        {
            // Each entry is the deserialize method bound to its own fresh instance, so one loop
            // can drive all twenty classes.
            Func<string, ushort>[] decoders =
            {
                new ImageLibraryStatusValue().deserialize, new ImageStatusValue().deserialize, new InformationsValue().deserialize,
                new InputControlValue().deserialize, new InputPlugStatusValue().deserialize, new InputStatusValue().deserialize,
                new LayerBorderValue().deserialize, new LayerPositionValue().deserialize, new LayerSizeValue().deserialize,
                new LayerSourceValue().deserialize, new MasterPresetBankValue().deserialize, new MonitoringPlugStatusValue().deserialize,
                new MonitoringPresetStatusValue().deserialize, new MonitoringStatusValue().deserialize, new MonitoringWidgetControlValue().deserialize,
                new MonitoringWidgetStatusValue().deserialize, new ScreenPresetValue().deserialize, new ScreenControlValue().deserialize,
                new ScreenSizeValue().deserialize, new TimerControlValue().deserialize
            };
            // Records the log length first, so only lines printed by this test are counted.
            int printed = Rig.Printed().Length;
            Assert.All(decoders, decode => Assert.Equal(0, decode("\"INPUT_1\"")));
            // Splitting on the error prefix gives one more piece than there are occurrences, so
            // subtracting 1 counts the logged failures, which must total one per decoder.
            Assert.Equal(decoders.Length, Rig.Printed().Substring(printed).Split("[Evnenix#-ERR]: Cannot deserialize ").Length - 1);
            // Truncated JSON makes ErrorsHandler return null rather than throw.
            Assert.Null(ErrorsHandler.deserialize("{\"error\":"));
        }

        [Fact]
        public void HelpersGiveTheModulesTheirValues()
        {
            // Checks hasStyle, which answers 1 or 0 for whether a style name is in the decoded
            // style list.
            LayerBorderValue border = new LayerBorderValue();
            border.deserialize("{\"style\":[\"SHADOW\",\"EDGE\"]}");
            Assert.Equal(new ushort[] { 1, 0 }, new[] { border.hasStyle("EDGE"), border.hasStyle("GLOW") });
            // A second deserialize replaces the earlier value, so with no style in the new text,
            // EDGE is no longer reported.
            border.deserialize("{\"opacity\":100}");
            Assert.Equal(0, border.hasStyle("EDGE"));
            // A freshly built MasterPresetBank, with nothing decoded, reports a filter count of 0.
            Assert.Equal(0, new MasterPresetBank().getScreenFilterCount());

            // One ResponseStruct is passed by ref and reused across calls, which is what lets the
            // empty-input cases below show that a call leaves the earlier result in place.
            ResponseStruct colors = new ResponseStruct();
            StringHelper.splitData("255,0,128", ",", ref colors);
            Assert.Equal(new[] { "255", "0", "128" }, colors.dataElts);
            // Splitting an empty string leaves count at 3 from the previous split.
            StringHelper.splitData("", ",", ref colors);
            Assert.Equal(3, colors.count);
            // Takes the string array that follows the "value" key.
            StringHelper.extractStringArrayFromValue("\"value\":[\"1\",\"3\"]", ref colors);
            Assert.Equal(new[] { "1", "3" }, colors.dataElts);
            // Empty input again leaves the previous count of 2 untouched.
            StringHelper.extractStringArrayFromValue("", ref colors);
            Assert.Equal(2, colors.count);

            // isValueTrue accepts "true}", so the raw fragment may carry a trailing brace. Each
            // test answers 0 for the other literal.
            Assert.Equal(new ushort[] { 1, 0, 1, 0 }, new[] { EvnenixInterface.isValueTrue("true}"), EvnenixInterface.isValueTrue("false"), EvnenixInterface.isValueFalse("false"), EvnenixInterface.isValueFalse("true") });
            // 65535 is 0xFFFF, which read as a 16-bit two's-complement value is -1.
            Assert.Equal(-1, EvnenixInterface.getSignedValue(65535));
            // Text with a non-numeric suffix such as "12px" yields 0 instead of a partial parse.
            Assert.Equal(new short[] { -12, 0 }, new[] { EvnenixInterface.getSignedValueFromString("-12"), EvnenixInterface.getSignedValueFromString("12px") });
            // The returned string is the quoted text after the key, with its inner space kept.
            Assert.Equal("Main screen", EvnenixInterface.extractValueString("\"value\":\"Main screen\""));
            // The expected results match the position minus half the size, with integer division:
            // 960 - 1920/2 = 0, 100 - 51/2 = 100 - 25 = 75, and -10 - 40/2 = -30.
            Assert.Equal(new short[] { 0, 75, -30 }, new[] { EvnenixInterface.calculatePos(960, 1920), EvnenixInterface.calculatePos(100, 51), EvnenixInterface.calculatePos(-10, 40) });
        }
    }
}
