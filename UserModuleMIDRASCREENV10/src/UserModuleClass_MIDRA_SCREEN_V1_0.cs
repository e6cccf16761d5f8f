/*
 * Drives one screen of the switcher through the shared library's send and get-function builder,
 * and turns the library's replies into join outputs. Every outgoing command passes through
 * SENDTODEVICE, which pauses briefly after each send; layer queries are built as paths under the
 * screen's preview or program preset position and layer index. A change in layer count is not
 * applied at once: SETLAYERCOUNT schedules a wait, and its callback compares the pending
 * NEWLAYERCOUNT with the published LAYERCOUNT_FB, queries each added layer or zeroes the sizes of
 * removed ones, then publishes the count and availability. The screen callbacks run on library
 * delegate threads and write the size and label outputs directly; width and height can come from
 * either the size reply or the single-value replies, and whichever arrives last wins.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using UserModule_MIDRA_AUX_V1_0;

namespace UserModule_MIDRA_SCREEN_V1_0
{
    public partial class UserModuleClass_MIDRA_SCREEN_V1_0 : SplusObject
    {
        private const uint REFRESHINFOS__DigitalInput__ = 0;
        private const uint TAKE_CMD__DigitalInput__ = 1;
        private const uint CUT_CMD__DigitalInput__ = 2;
        private const uint TAKE_ENABLETOGGLEMODE_CMD__DigitalInput__ = 3;
        /// <summary>
        /// Array inputs start 8 apart (4, 12, 20, 28), so each border array can span at most eight
        /// joins before the next one begins.
        /// </summary>
        private const uint ENABLEPREVBORDER_CMD__DigitalInput__ = 4;
        private const uint DISABLEPREVBORDER_CMD__DigitalInput__ = 12;
        private const uint ENABLEPROGBORDER_CMD__DigitalInput__ = 20;
        private const uint DISABLEPROGBORDER_CMD__DigitalInput__ = 28;
        private const uint PRVBGSOURCE_CMD__AnalogSerialInput__ = 0;
        private const uint PRVFGSOURCE_CMD__AnalogSerialInput__ = 1;
        private const uint PRVFGTOP_CMD__AnalogSerialInput__ = 2;
        private const uint PRVFGLEFT_CMD__AnalogSerialInput__ = 3;
        private const uint PRGBGSOURCE_CMD__AnalogSerialInput__ = 4;
        private const uint PRGFGSOURCE_CMD__AnalogSerialInput__ = 5;
        private const uint PRGFGTOP_CMD__AnalogSerialInput__ = 6;
        private const uint PRGFGLEFT_CMD__AnalogSerialInput__ = 7;
        private const uint AUDIO_CMD__AnalogSerialInput__ = 8;
        private const uint AUDIO_PREVIEW_CMD__AnalogSerialInput__ = 9;
        private const uint AUDIO_PROGRAM_CMD__AnalogSerialInput__ = 10;
        private const uint PRVSOURCE_CMD__AnalogSerialInput__ = 11;
        /// <summary>
        /// The per-layer arrays also start 8 apart (11, 19, 27 … 83), while the foreground image
        /// array at 91 has only four joins before the background array at 95.
        /// </summary>
        private const uint PRVWIDTH_CMD__AnalogSerialInput__ = 19;
        private const uint PRVHEIGHT_CMD__AnalogSerialInput__ = 27;
        private const uint PRVTOP_CMD__AnalogSerialInput__ = 35;
        private const uint PRVLEFT_CMD__AnalogSerialInput__ = 43;
        private const uint PRGSOURCE_CMD__AnalogSerialInput__ = 51;
        private const uint PRGWIDTH_CMD__AnalogSerialInput__ = 59;
        private const uint PRGHEIGHT_CMD__AnalogSerialInput__ = 67;
        private const uint PRGTOP_CMD__AnalogSerialInput__ = 75;
        private const uint PRGLEFT_CMD__AnalogSerialInput__ = 83;
        private const uint IMG_FOREGROUND_CMD__AnalogSerialInput__ = 91;
        private const uint IMG_BACKGROUND_CMD__AnalogSerialInput__ = 95;
        private const uint BORDERCOLOR_CMD__AnalogSerialInput__ = 103;
        private const uint BUSY__DigitalOutput__ = 0;
        private const uint TAKE_FB__DigitalOutput__ = 1;
        private const uint IS_AVAILABLE_FB__DigitalOutput__ = 2;
        private const uint TAKE_TOGGLEMODEENABLED_FB__DigitalOutput__ = 3;
        private const uint PREVBORDERENABLED_FB__DigitalOutput__ = 4;
        /// <summary>
        /// Output arrays keep the same spacing: eight border feedbacks from 4, and eight per-layer
        /// feedbacks from 18 up to 90, with four foreground image joins from 98.
        /// </summary>
        private const uint PROGBORDERENABLED_FB__DigitalOutput__ = 12;
        private const uint SCREENWIDTH_FB__AnalogSerialOutput__ = 0;
        private const uint SCREENHEIGHT_FB__AnalogSerialOutput__ = 1;
        private const uint LAYERCOUNT_FB__AnalogSerialOutput__ = 2;
        private const uint PRVBGSOURCE_FB__AnalogSerialOutput__ = 3;
        private const uint PRGBGSOURCE_FB__AnalogSerialOutput__ = 4;
        private const uint PRVFGSOURCE_FB__AnalogSerialOutput__ = 5;
        private const uint PRGFGSOURCE_FB__AnalogSerialOutput__ = 6;
        private const uint PRVFGTOP_FB__AnalogSerialOutput__ = 7;
        private const uint PRGFGTOP_FB__AnalogSerialOutput__ = 8;
        private const uint PRVFGLEFT_FB__AnalogSerialOutput__ = 9;
        private const uint PRGFGLEFT_FB__AnalogSerialOutput__ = 10;
        private const uint PRVFGWIDTH_FB__AnalogSerialOutput__ = 11;
        private const uint PRGFGWIDTH_FB__AnalogSerialOutput__ = 12;
        private const uint PRVFGHEIGHT_FB__AnalogSerialOutput__ = 13;
        private const uint PRGFGHEIGHT_FB__AnalogSerialOutput__ = 14;
        private const uint AUDIO_FB__AnalogSerialOutput__ = 15;
        private const uint AUDIO_PREVIEW_FB__AnalogSerialOutput__ = 16;
        private const uint AUDIO_PROGRAM_FB__AnalogSerialOutput__ = 17;
        private const uint PRVSOURCE_FB__AnalogSerialOutput__ = 18;
        private const uint PRVWIDTH_FB__AnalogSerialOutput__ = 26;
        private const uint PRVHEIGHT_FB__AnalogSerialOutput__ = 34;
        private const uint PRVTOP_FB__AnalogSerialOutput__ = 42;
        private const uint PRVLEFT_FB__AnalogSerialOutput__ = 50;
        private const uint PRGSOURCE_FB__AnalogSerialOutput__ = 58;
        private const uint PRGWIDTH_FB__AnalogSerialOutput__ = 66;
        private const uint PRGHEIGHT_FB__AnalogSerialOutput__ = 74;
        private const uint PRGTOP_FB__AnalogSerialOutput__ = 82;
        private const uint PRGLEFT_FB__AnalogSerialOutput__ = 90;
        private const uint IMG_FOREGROUND_FB__AnalogSerialOutput__ = 98;
        private const uint IMG_BACKGROUND_FB__AnalogSerialOutput__ = 102;
        private const uint SCREENLABEL_TXT__AnalogSerialOutput__ = 110;
        private const uint ERROR_TXT__AnalogSerialOutput__ = 111;
        private const uint SCREENNAME__Parameter__ = 10;

        private DigitalInput REFRESHINFOS;
        private DigitalInput TAKE_CMD;
        private DigitalInput CUT_CMD;
        private DigitalInput TAKE_ENABLETOGGLEMODE_CMD;
        private InOutArray<DigitalInput> ENABLEPREVBORDER_CMD;
        private InOutArray<DigitalInput> DISABLEPREVBORDER_CMD;
        private InOutArray<DigitalInput> ENABLEPROGBORDER_CMD;
        private InOutArray<DigitalInput> DISABLEPROGBORDER_CMD;
        private AnalogInput PRVBGSOURCE_CMD;
        private AnalogInput PRVFGSOURCE_CMD;
        private AnalogInput PRVFGTOP_CMD;
        private AnalogInput PRVFGLEFT_CMD;
        private AnalogInput PRGBGSOURCE_CMD;
        private AnalogInput PRGFGSOURCE_CMD;
        private AnalogInput PRGFGTOP_CMD;
        private AnalogInput PRGFGLEFT_CMD;
        private AnalogInput AUDIO_CMD;
        private AnalogInput AUDIO_PREVIEW_CMD;
        private AnalogInput AUDIO_PROGRAM_CMD;
        private InOutArray<AnalogInput> PRVSOURCE_CMD;
        private InOutArray<AnalogInput> PRVWIDTH_CMD;
        private InOutArray<AnalogInput> PRVHEIGHT_CMD;
        private InOutArray<AnalogInput> PRVTOP_CMD;
        private InOutArray<AnalogInput> PRVLEFT_CMD;
        private InOutArray<AnalogInput> PRGSOURCE_CMD;
        private InOutArray<AnalogInput> PRGWIDTH_CMD;
        private InOutArray<AnalogInput> PRGHEIGHT_CMD;
        private InOutArray<AnalogInput> PRGTOP_CMD;
        private InOutArray<AnalogInput> PRGLEFT_CMD;
        private InOutArray<AnalogInput> IMG_FOREGROUND_CMD;
        private InOutArray<AnalogInput> IMG_BACKGROUND_CMD;
        private InOutArray<StringInput> BORDERCOLOR_CMD;
        private DigitalOutput BUSY;
        private DigitalOutput TAKE_FB;
        private DigitalOutput IS_AVAILABLE_FB;
        private DigitalOutput TAKE_TOGGLEMODEENABLED_FB;
        private InOutArray<DigitalOutput> PREVBORDERENABLED_FB;
        private InOutArray<DigitalOutput> PROGBORDERENABLED_FB;
        private AnalogOutput SCREENWIDTH_FB;
        private AnalogOutput SCREENHEIGHT_FB;
        private AnalogOutput LAYERCOUNT_FB;
        private AnalogOutput PRVBGSOURCE_FB;
        private AnalogOutput PRGBGSOURCE_FB;
        private AnalogOutput PRVFGSOURCE_FB;
        private AnalogOutput PRGFGSOURCE_FB;
        private AnalogOutput PRVFGTOP_FB;
        private AnalogOutput PRGFGTOP_FB;
        private AnalogOutput PRVFGLEFT_FB;
        private AnalogOutput PRGFGLEFT_FB;
        private AnalogOutput PRVFGWIDTH_FB;
        private AnalogOutput PRGFGWIDTH_FB;
        private AnalogOutput PRVFGHEIGHT_FB;
        private AnalogOutput PRGFGHEIGHT_FB;
        private AnalogOutput AUDIO_FB;
        private AnalogOutput AUDIO_PREVIEW_FB;
        private AnalogOutput AUDIO_PROGRAM_FB;
        private InOutArray<AnalogOutput> PRVSOURCE_FB;
        private InOutArray<AnalogOutput> PRVWIDTH_FB;
        private InOutArray<AnalogOutput> PRVHEIGHT_FB;
        private InOutArray<AnalogOutput> PRVTOP_FB;
        private InOutArray<AnalogOutput> PRVLEFT_FB;
        private InOutArray<AnalogOutput> PRGSOURCE_FB;
        private InOutArray<AnalogOutput> PRGWIDTH_FB;
        private InOutArray<AnalogOutput> PRGHEIGHT_FB;
        private InOutArray<AnalogOutput> PRGTOP_FB;
        private InOutArray<AnalogOutput> PRGLEFT_FB;
        private InOutArray<AnalogOutput> IMG_FOREGROUND_FB;
        private InOutArray<AnalogOutput> IMG_BACKGROUND_FB;
        private InOutArray<StringOutput> SCREENLABEL_TXT;
        private InOutArray<StringOutput> ERROR_TXT;
        private StringParameter SCREENNAME;
        /// <summary>
        /// Layer count waiting to be applied; LAYER_COUNT_TIMER_CallbackFn compares it with
        /// LAYERCOUNT_FB, which always holds the last applied count.
        /// </summary>
        private ushort NEWLAYERCOUNT;
        /// <summary>
        /// Preset position segments placed into every layer query path, one for the preview side
        /// and one for the program side.
        /// </summary>
        private CrestronString PREVIEWPOSITION;
        private CrestronString PROGRAMPOSITION;
        private STPOSDIM[] POSDIMLIST;
        private STPOSDIM FOREGROUND;
        /// <summary>
        /// Delegate run by the LAYER_COUNT_TIMER wait that SETLAYERCOUNT creates.
        /// </summary>
        private SplusObject.WaitFunction LAYER_COUNT_TIMER_Callback;
        private SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_5___Callback;
        private SplusObject.WaitFunction CHECK_LAYER_POS_TIMER_Callback;
        private UserModuleClass_MIDRA_SCREEN_V1_0.SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Formats "EvnenixScreen: MSG1 MSG2" and writes it to the trace only; unlike WARN and
        /// ERR it never reaches displayMessage.
        /// </summary>
        private void LOG(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2)
        {
            CrestronString MSG = new CrestronString(CrestronStringEncoding.eEncodingASCII, 256, this);

            __context__.SourceCodeLine = 250;
            MakeString(MSG, "{0}: {1} {2}", "EvnenixScreen", MSG1, MSG2);
            __context__.SourceCodeLine = 251;
            Trace("{0}\r\n", MSG);
        }

        /// <summary>
        /// Same format as LOG with a "-WARN" tag, but the message goes to the library's
        /// displayMessage before it is traced.
        /// </summary>
        private void WARN(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2)
        {
            CrestronString MSG = new CrestronString(CrestronStringEncoding.eEncodingASCII, 256, this);

            __context__.SourceCodeLine = 256;
            MakeString(MSG, "{0}-WARN: {1} {2}", "EvnenixScreen", MSG1, MSG2);
            __context__.SourceCodeLine = 257;
            libEvnenix.EvnenixInterface.displayMessage(MSG.ToString());
            __context__.SourceCodeLine = 258;
            Trace("{0}\r\n", MSG);
        }

        /// <summary>
        /// Mirrors WARN with an "-ERROR" tag; the callbacks use it when a reply cannot be
        /// deserialized.
        /// </summary>
        private void ERR(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2)
        {
            CrestronString MSG = new CrestronString(CrestronStringEncoding.eEncodingASCII, 256, this);

            __context__.SourceCodeLine = 263;
            MakeString(MSG, "{0}-ERROR: {1} {2}", "EvnenixScreen", MSG1, MSG2);
            __context__.SourceCodeLine = 264;
            libEvnenix.EvnenixInterface.displayMessage(MSG.ToString());
            __context__.SourceCodeLine = 265;
            Trace("{0}\r\n", MSG);
        }

        /// <summary>
        /// Single exit point for commands; every query and command in this class goes out through
        /// here.
        /// </summary>
        private void SENDTODEVICE(SplusExecutionContext __context__, CrestronString TOSEND)
        {
            libEvnenix.EvnenixInterface.send(TOSEND.ToString());
            __context__.SourceCodeLine = 272;
            // Pauses the calling thread for one tick after each send, so a burst such as the eight
            // queries in RETRIEVELAYERINFOS goes out spaced rather than back to back.
            Functions.Delay(1);
        }

        /// <summary>
        /// For index 5 with three current layers the warning reads "Layer 5 is not available in
        /// Screen/Aux &lt;name&gt;. The number of current layer is 3", sent through WARN so it is
        /// shown as well as traced.
        /// </summary>
        private void DISPLAYLAYERCOUNTWARNING(SplusExecutionContext __context__, ushort INDEX)
        {
            CrestronString MSG = new CrestronString(CrestronStringEncoding.eEncodingASCII, 256, this);

            __context__.SourceCodeLine = 277;
            MSG.UpdateValue("Layer " + Functions.ItoA((int)INDEX) + " is not available in Screen/Aux " + (CrestronString)SCREENNAME + ". The number of current layer is " + Functions.ItoA((int)LAYERCOUNT_FB.Value));
            __context__.SourceCodeLine = 278;
            // An empty MSG2 leaves a trailing space after the message in the formatted text.
            WARN(__context__, MSG, "");
        }

        /// <summary>
        /// Overwrites the caller's PATH buffer on each call, so one buffer can be reused for a
        /// whole series of queries. PROPERTY is appended directly after INDEXSTR and must begin
        /// with "/".
        /// </summary>
        private void SENDLAYERQUERY(SplusExecutionContext __context__, CrestronString PATH, CrestronString POSITION, CrestronString INDEXSTR, string PROPERTY)
        {
            // For screen S1, position P, index "2" and "/size/@props" the path becomes
            // "DeviceObject/$screen/@items/S1/$preset/@items/P/$liveLayer/@items/2/size/@props".
            PATH.UpdateValue("DeviceObject/$screen/@items/" + (CrestronString)SCREENNAME + "/$preset/@items/" + POSITION + "/$liveLayer/@items/" + INDEXSTR + PROPERTY);
            SENDTODEVICE(__context__, libEvnenix.EvnenixInterface.buildGetFunction(PATH.ToString()));
        }

        /// <summary>
        /// Asks for a layer's source input, position, size and border edge, each first for preview
        /// and then for program: eight get requests in all. It only sends them and neither waits
        /// for nor reads any reply.
        /// </summary>
        private void RETRIEVELAYERINFOS(SplusExecutionContext __context__, CrestronString INDEXSTR)
        {
            CrestronString PATH = new CrestronString(CrestronStringEncoding.eEncodingASCII, 256, this);

            __context__.SourceCodeLine = 283;
            SENDLAYERQUERY(__context__, PATH, PREVIEWPOSITION, INDEXSTR, "/source/@props/input");
            __context__.SourceCodeLine = 285;
            SENDLAYERQUERY(__context__, PATH, PROGRAMPOSITION, INDEXSTR, "/source/@props/input");
            __context__.SourceCodeLine = 287;
            SENDLAYERQUERY(__context__, PATH, PREVIEWPOSITION, INDEXSTR, "/position/@props");
            __context__.SourceCodeLine = 289;
            SENDLAYERQUERY(__context__, PATH, PROGRAMPOSITION, INDEXSTR, "/position/@props");
            __context__.SourceCodeLine = 291;
            SENDLAYERQUERY(__context__, PATH, PREVIEWPOSITION, INDEXSTR, "/size/@props");
            __context__.SourceCodeLine = 293;
            SENDLAYERQUERY(__context__, PATH, PROGRAMPOSITION, INDEXSTR, "/size/@props");
            __context__.SourceCodeLine = 295;
            SENDLAYERQUERY(__context__, PATH, PREVIEWPOSITION, INDEXSTR, "/border/edge/@props");
            __context__.SourceCodeLine = 297;
            SENDLAYERQUERY(__context__, PATH, PROGRAMPOSITION, INDEXSTR, "/border/edge/@props");
        }

        /// <summary>
        /// Defers applying NEWLAYERCOUNT by a 70-tick named wait (hundredths of a second in
        /// SIMPL+), so the comparison and layer queries run later on the wait's thread.
        /// </summary>
        private void SETLAYERCOUNT(SplusExecutionContext __context__)
        {
            __context__.SourceCodeLine = 302;
            CreateWait("LAYER_COUNT_TIMER", 70, LAYER_COUNT_TIMER_Callback);
        }

        public void LAYER_COUNT_TIMER_CallbackFn(object stateInfo)
        {
            try
            {
                try
                {
                    Wait __LocalWait__ = (Wait)stateInfo;
                    SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                    // Takes this wait off the pending list before any work is done.
                    __LocalWait__.RemoveFromList();

                    ushort I = 0;

                    __context__.SourceCodeLine = 305;
                    // Growth case: only layers above the published count are queried. From 2 to 5
                    // layers, START is 3 and END is 5, so layers 3, 4 and 5 are requested.
                    if (LAYERCOUNT_FB.Value < NEWLAYERCOUNT)
                    {
                        ushort START = (ushort)(LAYERCOUNT_FB.Value + 1);
                        ushort END = NEWLAYERCOUNT;
                        // The I >= START test ends the loop if I++ wraps past 65535 to 0, since
                        // START is at least 1.
                        for (I = START; I >= START && I <= END; I++)
                        {
                            __context__.SourceCodeLine = 308;
                            RETRIEVELAYERINFOS(__context__, Functions.ItoA((int)I));
                        }
                    }
                    else if (LAYERCOUNT_FB.Value > NEWLAYERCOUNT)
                    {
                        ushort START = (ushort)(NEWLAYERCOUNT + 1);
                        ushort END = LAYERCOUNT_FB.Value;
                        for (I = START; I >= START && I <= END; I++)
                        {
                            __context__.SourceCodeLine = 314;
                            PRVWIDTH_FB[I].Value = 0;
                            __context__.SourceCodeLine = 315;
                            PRVHEIGHT_FB[I].Value = 0;
                            __context__.SourceCodeLine = 316;
                            PRGWIDTH_FB[I].Value = 0;
                            __context__.SourceCodeLine = 317;
                            PRGHEIGHT_FB[I].Value = 0;
                        }
                    }

                    __context__.SourceCodeLine = 320;
                    // Published only after the loops, so both loops compared against the old
                    // count.
                    if (LAYERCOUNT_FB.Value != NEWLAYERCOUNT)
                    {
                        __context__.SourceCodeLine = 321;
                        LAYERCOUNT_FB.Value = NEWLAYERCOUNT;
                    }
                    __context__.SourceCodeLine = 323;
                    // Assigns the count to a digital output, so the screen reports available
                    // whenever it has at least one layer and unavailable at zero.
                    IS_AVAILABLE_FB.Value = LAYERCOUNT_FB.Value;
                }
                catch (Exception e)
                {
                    // Any exception in the work above is handed to ObjectCatchHandler, and
                    // ObjectFinallyHandler always runs afterwards.
                    ObjectCatchHandler(e);
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Handles a JSON reply holding both screen dimensions and writes them to the width and
        /// height outputs.
        /// </summary>
        public void SCREENSIZECALLBACK(libEvnenix.ResponseStruct RESP)
        {
            libEvnenix.json.screens.ScreenSizeValue SIZE = new libEvnenix.json.screens.ScreenSizeValue();

            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 330;
                SIZE.deserialize(RESP.value.ToString());
                __context__.SourceCodeLine = 331;
                // A reply that does not deserialize is reported through ERR, and both size outputs
                // keep their previous values.
                if (Functions.TestForTrue(IsNull(SIZE.value)))
                {
                    __context__.SourceCodeLine = 333;
                    ERR(__context__, "screenSizeCallback().", "Could not deserialize response");
                    __context__.SourceCodeLine = 334;
                    return;
                }
                __context__.SourceCodeLine = 336;
                // LowWord keeps the low 16 bits: 1920 stays 1920, but 70000 would be published as
                // 4464.
                SCREENWIDTH_FB.Value = Functions.LowWord((uint)SIZE.value.sizeH);
                __context__.SourceCodeLine = 337;
                SCREENHEIGHT_FB.Value = Functions.LowWord((uint)SIZE.value.sizeV);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Handles a JSON reply holding the screen's control state and publishes its label.
        /// </summary>
        public void SCREENCONTROLSTATECALLBACK(libEvnenix.ResponseStruct RESP)
        {
            libEvnenix.json.screens.ScreenControlValue CONTROL = new libEvnenix.json.screens.ScreenControlValue();

            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 343;
                // Replies shorter than 40 characters are dropped silently, without an error and
                // without touching the label.
                if (Functions.Length((CrestronString)RESP.value) < 40)
                {
                    __context__.SourceCodeLine = 344;
                    return;
                }
                __context__.SourceCodeLine = 345;
                CONTROL.deserialize(RESP.value.ToString());
                __context__.SourceCodeLine = 346;
                if (Functions.TestForTrue(IsNull(CONTROL.value)))
                {
                    __context__.SourceCodeLine = 348;
                    ERR(__context__, "screenControlStateCallback().", "Could not deserialize response");
                    __context__.SourceCodeLine = 349;
                    return;
                }
                __context__.SourceCodeLine = 351;
                // Only the first label output is written.
                SCREENLABEL_TXT[1].UpdateValue(CONTROL.value.props.label);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Parses the raw reply text as an integer with Atoi, so "1920" gives 1920. It writes the
        /// same output as SCREENSIZECALLBACK.
        /// </summary>
        public void SCREENWIDTHCALLBACK(libEvnenix.ResponseStruct RESP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 357;
                SCREENWIDTH_FB.Value = Functions.Atoi((CrestronString)RESP.value);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Mirror of SCREENWIDTHCALLBACK for the height output, sharing it with SCREENSIZECALLBACK.
        /// </summary>
        public void SCREENHEIGHTCALLBACK(libEvnenix.ResponseStruct RESP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 361;
                SCREENHEIGHT_FB.Value = Functions.Atoi((CrestronString)RESP.value);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public UserModuleClass_MIDRA_SCREEN_V1_0(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) : base(InstanceName, ReferenceID, nEncodingType) {}

        public int IsNull(object obj) { return (obj == null) ? 1 : 0; }

        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__) {}
        }
    }
}
