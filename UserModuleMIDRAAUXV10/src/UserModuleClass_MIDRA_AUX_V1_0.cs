/*
 * Drives one auxiliary screen item, named by the AUXNAME parameter, through the libEvnenix
 * interface. Signal handlers turn pushes and analog codes into JSON replace operations or GET
 * requests on paths built from AUXNAME, and send them all through SENDTODEVICE. Replies come back
 * through the parser callbacks that FunctionMain registers, and these turn reply values into
 * numeric codes on the feedback outputs. PREVIEWPOSITION and PROGRAMPOSITION hold "UP" or "DOWN"
 * and are shared by both directions: TBARSTATECALLBACK sets them, and source and audio commands
 * and replies use them to pick a preset item. LogosSplusInitialize wires the signals first, then
 * FunctionMain registers the callbacks. A refresh is a batch of GETs, started by REFRESHINFOS, by
 * the library's retrieveInfoFn hook, or after a transition change.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

using libEvnenix.parser;
using libEvnenix;

namespace UserModule_MIDRA_AUX_V1_0
{
    public class UserModuleClass_MIDRA_AUX_V1_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Index of each signal in its runtime list: digital inputs 0-3, analog inputs 0-4 and
        /// digital outputs 0-3. Analog and string outputs share one numbering, so AUXLABEL_TXT and
        /// ERROR_TXT take 5 and 6, after the five analog feedbacks. AUXNAME is parameter 10.
        /// LogosSplusInitialize registers each signal under these values.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint TAKE_CMD__DigitalInput__ = 1;
        const uint CUT_CMD__DigitalInput__ = 2;
        const uint TAKE_ENABLETOGGLEMODE_CMD__DigitalInput__ = 3;
        const uint PRVSOURCE_CMD__AnalogSerialInput__ = 0;
        const uint AUDIO_CMD__AnalogSerialInput__ = 1;
        const uint AUDIO_PREVIEW_CMD__AnalogSerialInput__ = 2;
        const uint AUDIO_PROGRAM_CMD__AnalogSerialInput__ = 3;
        const uint PRGSOURCE_CMD__AnalogSerialInput__ = 4;
        const uint BUSY__DigitalOutput__ = 0;
        const uint TAKE_FB__DigitalOutput__ = 1;
        const uint IS_AVAILABLE_FB__DigitalOutput__ = 2;
        const uint TAKE_TOGGLEMODEENABLED_FB__DigitalOutput__ = 3;
        const uint PRVSOURCE_FB__AnalogSerialOutput__ = 0;
        const uint AUDIO_FB__AnalogSerialOutput__ = 1;
        const uint AUDIO_PREVIEW_FB__AnalogSerialOutput__ = 2;
        const uint AUDIO_PROGRAM_FB__AnalogSerialOutput__ = 3;
        const uint PRGSOURCE_FB__AnalogSerialOutput__ = 4;
        const uint AUXLABEL_TXT__AnalogSerialOutput__ = 5;
        const uint ERROR_TXT__AnalogSerialOutput__ = 6;
        const uint AUXNAME__Parameter__ = 10;

        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        Crestron.Logos.SplusObjects.DigitalInput TAKE_CMD;
        Crestron.Logos.SplusObjects.DigitalInput CUT_CMD;
        Crestron.Logos.SplusObjects.DigitalInput TAKE_ENABLETOGGLEMODE_CMD;
        Crestron.Logos.SplusObjects.AnalogInput PRVSOURCE_CMD;
        Crestron.Logos.SplusObjects.AnalogInput AUDIO_CMD;
        Crestron.Logos.SplusObjects.AnalogInput AUDIO_PREVIEW_CMD;
        Crestron.Logos.SplusObjects.AnalogInput AUDIO_PROGRAM_CMD;
        Crestron.Logos.SplusObjects.AnalogInput PRGSOURCE_CMD;
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        Crestron.Logos.SplusObjects.DigitalOutput TAKE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput IS_AVAILABLE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput TAKE_TOGGLEMODEENABLED_FB;
        Crestron.Logos.SplusObjects.AnalogOutput PRVSOURCE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AUDIO_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AUDIO_PREVIEW_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AUDIO_PROGRAM_FB;
        Crestron.Logos.SplusObjects.AnalogOutput PRGSOURCE_FB;
        /// <summary>
        /// One-element arrays. InOutArray indexing starts at 1, so LogosSplusInitialize fills
        /// element i+1 and LABELCALLBACK writes AUXLABEL_TXT[1].
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> AUXLABEL_TXT;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> ERROR_TXT;
        /// <summary>
        /// Name of the auxiliary screen item. It is spliced into every device path in this class,
        /// and TBARSTATECALLBACK compares reply item names against it for an exact match.
        /// </summary>
        StringParameter AUXNAME;
        /// <summary>
        /// Preset item, "UP" or "DOWN", that currently holds the preview role; PROGRAMPOSITION
        /// holds the other one. Only TBARSTATECALLBACK sets them, and both stay empty until it has
        /// seen AT_UP or AT_DOWN. Source and audio commands and feedback all choose their preset
        /// item through these two fields.
        /// </summary>
        CrestronString PREVIEWPOSITION;
        CrestronString PROGRAMPOSITION;
        STPOSDIM [] POSDIMLIST;
        STPOSDIM FOREGROUND;
        /// <summary>
        /// Delegate for the one-tick wait that TBARSTATECALLBACK creates. LogosSplusInitialize
        /// binds it to __SPLS_TMPVAR__WAITLABEL_5___CallbackFn.
        /// </summary>
        SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_5___Callback;
        SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Formats "EvnenixAux: MSG1 MSG2" into a 256-character ASCII buffer and writes it to the
        /// console trace only, without any library message.
        /// </summary>
        private void LOG(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2)  //void __fastcall LOG (struct splus_cfunc_frame *__cfunc_frame )
        {

            try
            {
                CrestronString stlog;
                stlog = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                __context__.SourceCodeLine = 147;
                MakeString(stlog, "{0}: {1} {2}", "EvnenixAux", MSG1, MSG2);
                __context__.SourceCodeLine = 148;
                Trace("{0}\r\n", stlog);
            }

            finally
            {

            }
            }
        /// <summary>
        /// Uses the same format as LOG with a -WARN tag. It also passes the text to
        /// EvnenixInterface.displayMessage before tracing it. SETAUDIOLAYERSOURCE calls it for
        /// audio codes above 1000.
        /// </summary>
        private void WARN(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2)  //void __fastcall WARN (struct splus_cfunc_frame *__cfunc_frame )
        {

            try
            {
                CrestronString stlog;
                stlog = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                __context__.SourceCodeLine = 153;
                MakeString(stlog, "{0}-WARN: {1} {2}", "EvnenixAux", MSG1, MSG2);
                __context__.SourceCodeLine = 154;
                libEvnenix.EvnenixInterface.displayMessage(stlog.ToString());
                __context__.SourceCodeLine = 155;
                Trace("{0}\r\n", stlog);
            }

            finally
            {

            }
            }
        private void ERR(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2)  //void __fastcall ERR (struct splus_cfunc_frame *__cfunc_frame )
        {

            try
            {
                CrestronString stlog;
                stlog = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                __context__.SourceCodeLine = 160;
                MakeString(stlog, "{0}-ERROR: {1} {2}", "EvnenixAux", MSG1, MSG2);
                __context__.SourceCodeLine = 161;
                libEvnenix.EvnenixInterface.displayMessage(stlog.ToString());
                __context__.SourceCodeLine = 162;
                Trace("{0}\r\n", stlog);
            }

            finally
            {

            }
            }
        /// <summary>
        /// Every message to the device goes out through this method, both GET requests from
        /// buildGetFunction and hand-built JSON replace operations. After handing the text to
        /// EvnenixInterface.send, it blocks for Delay(1), one hundredth of a second in S+ units, so
        /// several sends from one handler are spaced apart.
        /// </summary>
        private void SENDTODEVICE(SplusExecutionContext __context__, CrestronString TOSEND)  //void __fastcall SENDTODEVICE (struct splus_cfunc_frame *__cfunc_frame, CrestronString TOSEND )
        {

            try
            {
                EvnenixInterface.send(TOSEND.ToString());
                __context__.SourceCodeLine = 169;
                Functions.Delay( (int) ( 1 ) ) ; 
            }

            finally
            {

            }
            }

        /// <summary>
        /// Asks the device for the current state of this aux screen: its label, optionally the
        /// transition status, the preset-toggle flag, the source content and audio source of both
        /// preset items, and the audio mode. The method only sends requests. The values come back
        /// later to the callbacks registered in FunctionMain. GETTBARPOSITION is 1 for a full
        /// refresh and 0 when the wait callback calls it after a transition change.
        /// </summary>
        private void REFRESHINFOSFN(SplusExecutionContext __context__, ushort GETTBARPOSITION )  //void __fastcall REFRESHINFOSFN (struct splus_cfunc_frame *__cfunc_frame, unsigned short GETTBARPOSITION )
        {
            CrestronString fullPath;

            try
            {
                fullPath  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                
                __context__.SourceCodeLine = 180;
                fullPath  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/control/@props/label"  ) ; 
                __context__.SourceCodeLine = 181;
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                __context__.SourceCodeLine = 182;
                // The transition status is requested only when asked for. Its reply reaches
                // TBARSTATECALLBACK, which can schedule another refresh, so the wait callback
                // passes 0 here to keep the two from calling each other over and over.
                if ( Functions.TestForTrue  ( ( GETTBARPOSITION)  ) ) 
                    { 
                    __context__.SourceCodeLine = 185;
                    fullPath  .UpdateValue ( "DeviceObject/transition/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/status/@props/transition"  ) ; 
                    __context__.SourceCodeLine = 186;
                    SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                    } 
                
                __context__.SourceCodeLine = 187;
                fullPath  .UpdateValue ( "DeviceObject/transition/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/control/@props/enablePresetToggle"  ) ; 
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                __context__.SourceCodeLine = 188;
                // Pauses for 70 hundredths of a second between the transition-related requests and
                // the preset and audio requests. This is in addition to the one-tick delay each
                // SENDTODEVICE already adds.
                Functions.Delay( (int) ( 70 ) ) ; 
                __context__.SourceCodeLine = 190;
                // UP and DOWN are queried by their literal names, not through PREVIEWPOSITION, so
                // both items are always read. SOURCECALLBACK and AUDIOLAYERCALLBACK then sort the
                // replies into preview and program.
                fullPath  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/$preset/@items/UP/background/source/@props/content"  ) ; 
                __context__.SourceCodeLine = 191;
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                __context__.SourceCodeLine = 192;
                fullPath  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/$preset/@items/DOWN/background/source/@props/content"  ) ; 
                __context__.SourceCodeLine = 193;
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                __context__.SourceCodeLine = 195;
                fullPath  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/$preset/@items/UP/audio/status/@props/source"  ) ; 
                __context__.SourceCodeLine = 196;
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                __context__.SourceCodeLine = 197;
                fullPath  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/$preset/@items/DOWN/audio/status/@props/source"  ) ; 
                __context__.SourceCodeLine = 198;
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                __context__.SourceCodeLine = 200;
                // The audio mode is requested last. A DIRECT_ROUTING reply makes AUDIOMODECALLBACK
                // send one more GET, for the direct routing source.
                fullPath  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/audio/control/@props/mode"  ) ; 
                __context__.SourceCodeLine = 201;
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( fullPath.ToString ()) ) ; 
                }
            
            finally
            {

            }
            }
    
    /// <summary>
    /// Parser callback for the label path. It copies the reply value, after extractValueString, to
    /// the single AUXLABEL_TXT output. Like every parser callback here, it gets its context from
    /// SplusSimplSharpDelegateThreadStartCode and runs ObjectFinallyHandler in finally.
    /// </summary>
    public void LABELCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 205;
            ((CrestronString) AUXLABEL_TXT[ 1 ])  .UpdateValue ( EvnenixInterface.extractValueString( RESP.value .ToString() )  ) ; 
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    /// <summary>
    /// Receives transition status replies through a wildcard template, so it also sees replies for
    /// other objects and has to filter them itself. On AT_UP or AT_DOWN for this aux screen, it
    /// sets the two position fields and schedules a refresh, so source and audio feedback is read
    /// again under the new roles.
    /// </summary>
    public void TBARSTATECALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort CLEARVAR = 0;
        CrestronString OBJMODIFN;
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 212;
            CLEARVAR = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 213;
            // dataElts[0] is the text matched by the template's first _?_VAL_!_ marker, the
            // collection segment of the path.
            OBJMODIFN = (CrestronString) ( RESP.dataElts[ 0 ] .ToString ()) ; 
            __context__.SourceCodeLine = 214;
            // Anything outside the auxiliary screen collection is ignored.
            if ( Functions.TestForTrue  ( ( Functions.Not( Functions.Find( "$auxiliaryScreen" , OBJMODIFN ) ))  ) ) 
                {
                __context__.SourceCodeLine = 215;
                return ; 
                }
            
            __context__.SourceCodeLine = 216;
            OBJMODIFN = (CrestronString) ( RESP.dataElts[ 1 ] .ToString ()) ; 
            __context__.SourceCodeLine = 217;
            // This is an exact name check made from Find plus equal length. With AUXNAME "AUX1",
            // an item "AUX12" contains the name but has length 5 against 4, so it is rejected;
            // only "AUX1" itself passes.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( Functions.Find( (CrestronString)AUXNAME , OBJMODIFN ) )) || Functions.TestForTrue ( Functions.BoolToInt ( Functions.Length( (CrestronString)AUXNAME ) != Functions.Length( OBJMODIFN ) )) ))  ) ) 
                {
                __context__.SourceCodeLine = 218;
                return ; 
                }
            
            __context__.SourceCodeLine = 220;
            OBJMODIFN = (CrestronString) ( RESP.value .ToString ()) ; 
            __context__.SourceCodeLine = 221;
            // On AT_UP, UP becomes the program item and DOWN the preview item; AT_DOWN sets the
            // reverse. Any other value leaves both positions and CLEARVAR unchanged, so no refresh
            // follows.
            if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , OBJMODIFN ))  ) ) 
                {
                __context__.SourceCodeLine = 223;
                PREVIEWPOSITION  .UpdateValue ( "DOWN"  ) ; 
                __context__.SourceCodeLine = 224;
                PROGRAMPOSITION  .UpdateValue ( "UP"  ) ; 
                __context__.SourceCodeLine = 225;
                CLEARVAR = (ushort) ( 1 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 227;
                if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , OBJMODIFN ))  ) ) 
                    {
                    __context__.SourceCodeLine = 229;
                    PREVIEWPOSITION  .UpdateValue ( "UP"  ) ; 
                    __context__.SourceCodeLine = 230;
                    PROGRAMPOSITION  .UpdateValue ( "DOWN"  ) ; 
                    __context__.SourceCodeLine = 231;
                    CLEARVAR = (ushort) ( 1 ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 233;
            if ( Functions.TestForTrue  ( ( CLEARVAR)  ) ) 
                {
                __context__.SourceCodeLine = 235;
                // Instead of refreshing directly, this creates a named wait of one tick. Its
                // callback then refreshes without requesting the transition state again.
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_5__" , 1 , __SPLS_TMPVAR__WAITLABEL_5___Callback ) ;
                }
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    /// <summary>
    /// Runs when the wait from TBARSTATECALLBACK expires. It removes the wait from the module's
    /// list and then refreshes with GETTBARPOSITION 0. Requesting the transition state here would
    /// bring a new reply into TBARSTATECALLBACK and schedule yet another refresh.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_5___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 237;
            REFRESHINFOSFN (  __context__ , (ushort) ( 0 )) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
    
        }
        /// <summary>
        /// Handles the background source content of either preset item; dataElts[0] is the item
        /// name, UP or DOWN. The value becomes the same code that SETSOURCE accepts. A value
        /// containing PROGRAM gets 300 added to its first number, and any other value is just its
        /// first number. For example "PROGRAM_2" gives 302, "INPUT_5" gives 5, and "NONE", which
        /// has no digits, gives 0.
        /// </summary>
        public void SOURCECALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRSOURCE = 0;
        CrestronString OBJMODIFN;
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 245;
            OBJMODIFN = (CrestronString) ( RESP.dataElts[ 0 ] .ToString ()) ; 
            __context__.SourceCodeLine = 246;
            if ( Functions.TestForTrue  ( ( Functions.Find( "PROGRAM" , (CrestronString) RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 247;
                PRSOURCE = (ushort) ( (300 + Functions.Atoi( (CrestronString) RESP.value ))) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 249;
                PRSOURCE = (ushort) ( Functions.Atoi( (CrestronString) RESP.value )) ; 
                }
            
            __context__.SourceCodeLine = 251;
            // The item that equals PREVIEWPOSITION feeds PRVSOURCE_FB. Every other item feeds
            // PRGSOURCE_FB, and so does every reply received while PREVIEWPOSITION is still empty.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OBJMODIFN == PREVIEWPOSITION ))  ) ) 
                {
                __context__.SourceCodeLine = 252;
                PRVSOURCE_FB  .Value = (ushort) ( PRSOURCE ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 254;
                PRGSOURCE_FB  .Value = (ushort) ( PRSOURCE ) ; 
                }
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    /// <summary>
    /// Registered for this aux screen's exact transition path, which also fits the wildcard
    /// template registered for TBARSTATECALLBACK. TAKE_FB goes high when the value contains neither
    /// AT_UP nor AT_DOWN, ignoring case, and goes low when it contains either one.
    /// </summary>
    public void TAKEFEEDBACKONCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 259;
            TAKE_FB  .Value = (ushort) ( Functions.Not( Functions.BoolToInt( Functions.TestForTrue ( Functions.FindNoCase( "AT_UP" , (CrestronString) RESP.value )) || Functions.TestForTrue ( Functions.FindNoCase( "AT_DOWN" , (CrestronString) RESP.value )) )) ) ; 
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    /// <summary>
    /// Maps the audio mode reply onto the AUDIO_FB codes that SETAUDIO also uses: FOLLOW_CONTENT
    /// becomes 1000 and FOLLOW_AUDIO_LAYER becomes 2000. For DIRECT_ROUTING it writes nothing
    /// itself. It requests the direct routing source instead, and that reply reaches
    /// AUDIODIRECTROUTINGCALLBACK. Any other value leaves AUDIO_FB as it was.
    /// </summary>
    public void AUDIOMODECALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort AUD_SRC = 0;
        CrestronString OBJMODIFN;
        OBJMODIFN  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 265;
            if ( Functions.TestForTrue  ( ( Functions.Find( "DIRECT_ROUTING" , (CrestronString) RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 267;
                AUD_SRC = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 269;
                OBJMODIFN  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/audio/control/directRouting/@props/source"  ) ; 
                __context__.SourceCodeLine = 270;
                SENDTODEVICE (  __context__ , (CrestronString) EvnenixInterface.buildGetFunction( OBJMODIFN.ToString ()) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 272;
                if ( Functions.TestForTrue  ( ( Functions.Find( "FOLLOW_CONTENT" , (CrestronString) RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 274;
                    AUD_SRC = (ushort) ( 1000 ) ; 
                    __context__.SourceCodeLine = 275;
                    AUDIO_FB  .Value = (ushort) ( AUD_SRC ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 277;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "FOLLOW_AUDIO_LAYER" , (CrestronString) RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 279;
                        AUD_SRC = (ushort) ( 2000 ) ; 
                        __context__.SourceCodeLine = 280;
                        AUDIO_FB  .Value = (ushort) ( AUD_SRC ) ; 
                        }
                    
                    }
                
                }
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    /// <summary>
    /// Turns the direct routing source into an AUDIO_FB code. AUD_SRC is the first number in the
    /// value, so "IN_ANALOG_2" becomes 202. The IN_ANALOG and IN_DANTE tests must come before the
    /// plain "IN" test, because both strings contain "IN" and would otherwise fall into the branch
    /// that publishes the bare number.
    /// </summary>
    public void AUDIODIRECTROUTINGCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort AUD_SRC = 0;
        
        
        try
        {

            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 286;
            AUD_SRC = (ushort) ( Functions.Atoi( (CrestronString) RESP.value )) ; 
            __context__.SourceCodeLine = 287;
            if ( Functions.TestForTrue  ( ( Functions.Find( "IN_ANALOG" , (CrestronString) RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 288;
                AUDIO_FB  .Value = (ushort) ( (200 + AUD_SRC) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 289;
                if ( Functions.TestForTrue  ( ( Functions.Find( "IN_DANTE" , (CrestronString) RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 291;
                    // Dante blocks map by their first channel: "IN_DANTE_CH9_16" has 9 as its
                    // first number and becomes 102. Only 1, 9, 17 and 25 are mapped, to 101
                    // through 104. Any other Dante number leaves AUDIO_FB unchanged.
                    switch ((int)AUD_SRC)
                    {
                        case ( 1 ) : 
                            { 
                            __context__.SourceCodeLine = (293);
                            AUDIO_FB  .Value = (ushort) ( 101 ) ; 
                            break;
                            }
                        
                        case ( 9 ) : 
                            { 
                            __context__.SourceCodeLine = (294);
                            AUDIO_FB  .Value = (ushort) ( 102 ) ; 
                            break;
                            }
                        
                        case ( 17 ) : 
                            { 
                            __context__.SourceCodeLine = (295);
                            AUDIO_FB  .Value = (ushort) ( 103 ) ; 
                            break;
                            }
                        
                        case ( 25 ) : 
                            { 
                            __context__.SourceCodeLine = (296);
                            AUDIO_FB  .Value = (ushort) ( 104 ) ; 
                            break;
                            }
                        
                        }
                        
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 299;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "NONE" , (CrestronString) RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 300;
                        AUDIO_FB  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 301;
                        // Plain inputs are published as their number, so "IN3" gives 3.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "IN" , (CrestronString) RESP.value ))  ) ) 
                            {
                            __context__.SourceCodeLine = 302;
                            AUDIO_FB  .Value = (ushort) ( AUD_SRC ) ; 
                            }
                        
                        
                        else 
                            {
                            // A value with none of the known markers only raises a message, and
                            // AUDIO_FB keeps its last value.
                            __context__.SourceCodeLine = 304;
                            EvnenixInterface.displayMessage( "Unknown audio source value" ) ; 
                            }
                        
                        }
                    
                    }
                
                }
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    /// <summary>
    /// Copies the device's enablePresetToggle flag to TAKE_TOGGLEMODEENABLED_FB.
    /// TAKE_ENABLETOGGLEMODE_CMD reads this output to choose the next value it sends, so each
    /// toggle depends on this reply having arrived.
    /// </summary>
    public void TAKEMODECALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 308;
            TAKE_TOGGLEMODEENABLED_FB  .Value = (ushort) ( EvnenixInterface.isValueTrue( RESP.value .ToString()) ) ; 
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    
    private void DISPLAYMESSAGE ( SplusExecutionContext __context__, CrestronString MSG , libEvnenix.ResponseStruct RESP ) 
        { 
        ushort ITER = 0;
        
        
        
        __context__.SourceCodeLine = 315;
        LOG ( __context__ , (CrestronString) "aux-displayMessage()" , MSG ) ; 
        __context__.SourceCodeLine = 316;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( RESP.count - 1 ) ;
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( ITER  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ITER  >= __FN_FORSTART_VAL__1) && (ITER  <= __FN_FOREND_VAL__1) ) : ( (ITER  <= __FN_FORSTART_VAL__1) && (ITER  >= __FN_FOREND_VAL__1) ) ; ITER  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 318;
            LOG ( __context__ , (CrestronString) "Valeur" , (CrestronString) RESP.dataElts[ ITER ] ) ; 
            __context__.SourceCodeLine = 316;
            } 
        
        __context__.SourceCodeLine = 320;
        LOG ( __context__ , (CrestronString) "resp.value = " , (CrestronString) RESP.value ) ; 
        __context__.SourceCodeLine = 321;
        LOG ( __context__ , (CrestronString) "*******************" , (CrestronString) ""  ) ; 
        
        
    }
    
/// <summary>
/// Sends a JSON replace that sets xUpdate to true on DeviceObject/preset/control. Unlike the other
/// paths in this class, this one does not include AUXNAME. SETSOURCE and SETAUDIOLAYERSOURCE send
/// it after every layer write attempt.
/// </summary>
private void UPDATELAYER ( SplusExecutionContext __context__ ) 
    { 
    CrestronString stl;
    
    try
    {
        stl = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 326;
        stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/control/@props/xUpdate\",\"value\":true}"  ) ; 
        __context__.SourceCodeLine = 327;
        SENDTODEVICE (  __context__ , stl) ; 
        
        
    }
    
    finally
    {

    }
    
}
    
/// <summary>
/// Writes a background source to the preset item named by POSITION, using the reverse of
/// SOURCECALLBACK's coding. Above 300 becomes PROGRAM_n with n = VALUE - 300, 1 to 300 becomes
/// INPUT_n, and 0 becomes NONE. For example, 302 gives "PROGRAM_2", 7 gives "INPUT_7", and exactly
/// 300 gives "INPUT_300".
/// </summary>
private void SETSOURCE ( SplusExecutionContext __context__, CrestronString POSITION , ushort VALUE ) 
    { 
    CrestronString stl;
    CrestronString PRVAL;
    
    try
    {
        stl = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        PRVAL  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 333;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(VALUE > 300))  ) ) 
            {
            __context__.SourceCodeLine = 334;
            PRVAL  .UpdateValue ( "PROGRAM_" + Functions.ItoA (  (int) ( (VALUE - 300) ) )  ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 335;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(VALUE > 0))  ) ) 
                {
                __context__.SourceCodeLine = 336;
                PRVAL  .UpdateValue ( "INPUT_" + Functions.ItoA (  (int) ( VALUE ) )  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 337;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(VALUE == 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 338;
                    PRVAL  .UpdateValue ( "NONE"  ) ; 
                    }
                
                }
            
            }
        
        __context__.SourceCodeLine = 340;
        if ( Functions.TestForTrue  ( ( Functions.Length( PRVAL ))  ) ) 
            { 
            __context__.SourceCodeLine = 342;
            // The source name is quoted because the device expects a string here. TAKE_CMD,
            // CUT_CMD and the toggle handler send unquoted booleans instead.
            stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  + "/$preset/@items/" + POSITION + "/background/source/@props/content" + "\", \"value\":\"" + PRVAL + "\"}"  ) ; 
            __context__.SourceCodeLine = 343;
            SENDTODEVICE (  __context__ , stl) ; 
            } 
        
        __context__.SourceCodeLine = 345;
        UPDATELAYER (  __context__  ) ; 
    
    }
    
    finally
    {

    }
    
}
    
    /// <summary>
    /// Handles the audio source reply for one preset item. It decodes the value like
    /// AUDIODIRECTROUTINGCALLBACK (analog 201-202, Dante blocks 101-104, NONE 0, plain inputs by
    /// number), then routes the code to the preview or program feedback by item name. It differs in
    /// two ways: an unmapped Dante number leaves AUDSRC at 0, which is still published, and an
    /// unrecognised value returns before any output changes.
    /// </summary>
    public void AUDIOLAYERCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort AUDVAL = 0;
        ushort AUDSRC = 0;
        CrestronString OBJMODIFN;
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 352;
            AUDVAL = (ushort) ( Functions.Atoi( (CrestronString) RESP.value )) ; 
            __context__.SourceCodeLine = 353;
            if ( Functions.TestForTrue  ( ( Functions.Find( "IN_ANALOG" , (CrestronString) RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 354;
                AUDSRC = (ushort) ( (200 + AUDVAL) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 355;
                if ( Functions.TestForTrue  ( ( Functions.Find( "IN_DANTE" , (CrestronString) RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 357;
                    switch ((int)AUDVAL)
                    {
                        case ( 1 ) : 
                            { 
                            __context__.SourceCodeLine = (359);
                            AUDSRC = (ushort) ( 101 ) ; 
                            break;
                            }
                        
                        case ( 9 ) : 
                            { 
                            __context__.SourceCodeLine = (360);
                            AUDSRC = (ushort) ( 102 ) ; 
                            break;
                            }
                        
                        case ( 17 ) : 
                            { 
                            __context__.SourceCodeLine = (361);
                            AUDSRC = (ushort) ( 103 ) ; 
                            break;
                            }
                        
                        case ( 25 ) : 
                            { 
                            __context__.SourceCodeLine = (362);
                            AUDSRC = (ushort) ( 104 ) ; 
                            break;
                            }
                        
                        }
                        
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 365;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "NONE" , (CrestronString) RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 366;
                        AUDSRC = (ushort) ( 0 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 367;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "IN" , (CrestronString) RESP.value ))  ) ) 
                            {
                            __context__.SourceCodeLine = 368;
                            AUDSRC = (ushort) ( AUDVAL ) ; 
                            }
                        
                        
                        else 
                            {
                            __context__.SourceCodeLine = 371;
                            EvnenixInterface.displayMessage( "Unknown audio source value" ) ; 
                            __context__.SourceCodeLine = 372;
                            return ; 
                            }
                        
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 374;
            OBJMODIFN = (CrestronString) ( RESP.dataElts[ 0 ] .ToString ()) ; 
            __context__.SourceCodeLine = 375;
            // Find searches for the item name inside PREVIEWPOSITION, so "UP" against "UP"
            // matches. While PREVIEWPOSITION is empty nothing matches, and the code goes to
            // AUDIO_PROGRAM_FB.
            if ( Functions.TestForTrue  ( ( Functions.Find( OBJMODIFN , PREVIEWPOSITION ))  ) ) 
                {
                __context__.SourceCodeLine = 376;
                AUDIO_PREVIEW_FB  .Value = (ushort) ( AUDSRC ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 378;
                AUDIO_PROGRAM_FB  .Value = (ushort) ( AUDSRC ) ; 
                }
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    
/// <summary>
/// Sets the audio source of preset item POSITION from a code in the scheme AUDIOLAYERCALLBACK
/// produces, then sends UPDATELAYER. Codes above 1000, the follow-mode range of SETAUDIO, are
/// rejected with a WARN and nothing is sent. The valid codes are 201-202 for analog, 101-104 for
/// Dante blocks, 0 for NONE and 1-10 for plain inputs. Any other code up to 1000 leaves AUDVAL
/// empty.
/// </summary>
private void SETAUDIOLAYERSOURCE ( SplusExecutionContext __context__, CrestronString POSITION , ushort AUDIOSOURCE ) 
    { 
    ushort TMPIDX = 0;
    CrestronString AUDVAL;
    CrestronString stl;
    
    try
    {
        AUDVAL  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        stl  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 385;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE > 1000))  ) ) 
            { 
            __context__.SourceCodeLine = 387;
            WARN (  __context__ , (CrestronString) "Unhandled audio source." , (CrestronString) "") ; 
            __context__.SourceCodeLine = 388;
            return ; 
            } 
        
        __context__.SourceCodeLine = 390;
        // For example, 202 gives TMPIDX 2 and "IN_ANALOG_2". 203 gives TMPIDX 3, which is not
        // mapped, so AUDVAL stays empty.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE > 200))  ) ) 
            { 
            __context__.SourceCodeLine = 392;
            TMPIDX = (ushort) ( (AUDIOSOURCE - 200) ) ; 
            __context__.SourceCodeLine = 393;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(TMPIDX <= 2))  ) ) 
                {
                __context__.SourceCodeLine = 394;
                AUDVAL  .UpdateValue ( "IN_ANALOG_" + Functions.ItoA (  (int) ( TMPIDX ) )  ) ; 
                }
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 396;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE > 100))  ) ) 
                { 
                __context__.SourceCodeLine = 398;
                // Subtracting 100 turns 101-104 into 1-4, one case per eight-channel Dante block.
                switch ((int)( (int) AUDIOSOURCE - 100 ))
                {
                    case ( 1 ) : 
                        { 
                        __context__.SourceCodeLine = (399);
                        AUDVAL  .UpdateValue ( "IN_DANTE_CH1_8"  ) ; 
                        break;
                        }
                    
                    case ( 2 ) : 
                        { 
                        __context__.SourceCodeLine = (400);
                        AUDVAL  .UpdateValue ( "IN_DANTE_CH9_16"  ) ; 
                        break;
                        }
                    
                    case ( 3 ) : 
                        { 
                        __context__.SourceCodeLine = (401);
                        AUDVAL  .UpdateValue ( "IN_DANTE_CH17_24"  ) ; 
                        break;
                        }
                    
                    case ( 4 ) : 
                        { 
                        __context__.SourceCodeLine = (402);
                        AUDVAL  .UpdateValue ( "IN_DANTE_CH25_32"  ) ; 
                        break;
                        }
                    
                    }
                    
                } 
            
            else 
                {
                __context__.SourceCodeLine = 405;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 406;
                    AUDVAL  .UpdateValue ( "NONE"  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 409;
                    // 1 to 10 become "IN1" to "IN10", without the underscore used in the analog
                    // and program names.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE <= 10))  ) ) 
                        {
                        __context__.SourceCodeLine = 410;
                        AUDVAL  .UpdateValue ( "IN" + Functions.ItoA (  (int) ( AUDIOSOURCE ) )  ) ; 
                        }
                    
                    }
                
                }
            }
        
        __context__.SourceCodeLine = 412;
        // An empty AUDVAL means the code fell in no range above. In that case no source is
        // written, but UPDATELAYER is still sent.
        if ( Functions.TestForTrue  ( ( Functions.Length( AUDVAL ))  ) ) 
            { 
            stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  + "/$preset/@items/" + POSITION + "/audio/control/@props/source" + "\", \"value\":\"" + AUDVAL + "\"}"  ) ; 
            __context__.SourceCodeLine = 413;
            SENDTODEVICE (  __context__ , stl) ; 
            } 
        
        __context__.SourceCodeLine = 414;
        UPDATELAYER (  __context__  ) ; 
        
        
    }
    
    finally
    {

    }
    
}
    
    /// <summary>
    /// Sets the aux screen's overall audio. The thousands part of AUDIOSOURCE picks the mode: 0 is
    /// direct routing of a source code in the SETAUDIOLAYERSOURCE scheme, 1 (1000-1999) is
    /// FOLLOW_CONTENT and 2 (2000-2999) is FOLLOW_AUDIO_LAYER. Codes of 3000 and above match no
    /// case and send nothing. The 1000 and 2000 codes are the ones AUDIOMODECALLBACK writes to
    /// AUDIO_FB.
    /// </summary>
    private void SETAUDIO ( SplusExecutionContext __context__, ushort AUDIOSOURCE ) 
        { 
        ushort TMPIDX = 0;
        ushort TMPMODE = 0;
        CrestronString AUDVAL;
        CrestronString stl;
        
        
        try
        {
            AUDVAL  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            stl  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 424;
            // Integer division: 1500 / 1000 = 1 selects FOLLOW_CONTENT, and 202 / 1000 = 0 selects
            // direct routing.
            TMPMODE = (ushort) ( (AUDIOSOURCE / 1000) ) ; 
            __context__.SourceCodeLine = 425;
            switch ((int)TMPMODE)
            {
                case ( 0 ) : 
                    { 
                    __context__.SourceCodeLine = (429);
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE > 200))  ) ) 
                        { 
                        __context__.SourceCodeLine = 431;
                        TMPIDX = (ushort) ( (AUDIOSOURCE - 200) ) ; 
                        __context__.SourceCodeLine = 432;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(TMPIDX <= 2))  ) ) 
                            {
                            __context__.SourceCodeLine = 433;
                            AUDVAL  .UpdateValue ( "IN_ANALOG_" + Functions.ItoA (  (int) ( TMPIDX ) )  ) ; 
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 435;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE > 100))  ) ) 
                            { 
                            __context__.SourceCodeLine = 437;
                            switch ((int)( (int) AUDIOSOURCE - 100 ))
                            {
                                case ( 1 ) : 
                                    { 
                                    __context__.SourceCodeLine = (438);
                                    AUDVAL  .UpdateValue ( "IN_DANTE_CH1_8"  ) ; 
                                    break;
                                    }
                                
                                case ( 2 ) : 
                                    { 
                                    __context__.SourceCodeLine = (439);
                                    AUDVAL  .UpdateValue ( "IN_DANTE_CH9_16"  ) ; 
                                    break;
                                    }
                                
                                case ( 3 ) : 
                                    { 
                                    __context__.SourceCodeLine = (440);
                                    AUDVAL  .UpdateValue ( "IN_DANTE_CH17_24"  ) ; 
                                    break;
                                    }
                                
                                case ( 4 ) : 
                                    { 
                                    __context__.SourceCodeLine = (441);
                                    AUDVAL  .UpdateValue ( "IN_DANTE_CH25_32"  ) ; 
                                    break;
                                    }
                                
                                }
                                
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 444;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE == 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 445;
                                AUDVAL  .UpdateValue ( "NONE"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 448;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(AUDIOSOURCE <= 10))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 449;
                                    AUDVAL  .UpdateValue ( "IN" + Functions.ItoA (  (int) ( AUDIOSOURCE ) )  ) ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 452;
                    // Direct routing takes two sends: first the mode is set to DIRECT_ROUTING,
                    // then the source is written. A code that maps to nothing, such as 203, sends
                    // neither and shows a message instead. No UPDATELAYER follows in any branch.
                    if ( Functions.TestForTrue  ( ( Functions.Length( AUDVAL ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 455;
                        stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  + "/audio/control/@props/mode" + "\", \"value\":\"DIRECT_ROUTING\"}"  ) ; 
                        __context__.SourceCodeLine = 456;
                        SENDTODEVICE (  __context__ , stl) ; 
                        __context__.SourceCodeLine = 458;
                        stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  + "/audio/control/directRouting/@props/source" + "\", \"value\":\"" + AUDVAL + "\"}"  ) ; 
                        __context__.SourceCodeLine = 459;
                        SENDTODEVICE (  __context__ , stl) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 462;
                        EvnenixInterface.displayMessage( "Audio source not handled. please select a valid audio source." ) ; 
                        return ; 
                        }
                    
                    break;
                    } 
                    
                case ( 1 ) : 
                    { 
                    __context__.SourceCodeLine = 467;
                    stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  + "/audio/control/@props/mode" + "\", \"value\":\"FOLLOW_CONTENT\"}"  ) ; 
                    __context__.SourceCodeLine = 468;
                    SENDTODEVICE (  __context__ , stl) ; 
                    break;
                    }
                
                case ( 2 ) : 
                    { 
                    __context__.SourceCodeLine = 473;
                    stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  + "/audio/control/@props/mode" + "\", \"value\":\"FOLLOW_AUDIO_LAYER\"}"  ) ; 
                    __context__.SourceCodeLine = 474;
                    SENDTODEVICE (  __context__ , stl) ; 
                    break;
                    }
                
                }
        
            
        }
        
        finally
        {

        }
        
    }
    
    /// <summary>
    /// Given to the library as retrieveInfoFn in FunctionMain. When the library calls it, it runs a
    /// full refresh that includes the transition state, the same as the REFRESHINFOS input.
    /// </summary>
    public void REFRESHINFOSCALLBACK (  ) 
        { 
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

            __context__.SourceCodeLine = 480;
            REFRESHINFOSFN (  __context__ , (ushort) ( 1 )) ; 
            
            
        }
        
            finally
        {

            ObjectFinallyHandler();
        }
            
    }
    
    
    /// <summary>
    /// A push on REFRESHINFOS requests all state, including the transition state. Signal handlers
    /// get their context from SplusThreadStartCode with the event args, pass exceptions to
    /// ObjectCatchHandler and return this.
    /// </summary>
    private object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

            __context__.SourceCodeLine = 487;
            REFRESHINFOSFN (  __context__ , (ushort) ( 1 )) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Sets xTake to true on this aux screen's transition control. TAKE_FB and the preview/program
    /// roles change only later, when the transition status reply comes back.
    /// </summary>
    private object TAKE_CMD_OnPush_1 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString TMP;
            TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 493;
            TMP  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/control/@props/xTake\", \"value\":true}"  ) ; 
            __context__.SourceCodeLine = 494;
            SENDTODEVICE (  __context__ , TMP) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Same as TAKE_CMD but sets xCut.
    /// </summary>
    private object CUT_CMD_OnPush_2 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString TMP;
            TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 499;
            TMP  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  +"/control/@props/xCut\", \"value\":true}"  ) ; 
            __context__.SourceCodeLine = 500;
            SENDTODEVICE (  __context__ , TMP) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    private object PRVSOURCE_CMD_OnChange_3 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

            __context__.SourceCodeLine = 502;
            // The raw analog value, 0 to 65535, is used as a source code for whichever item
            // PREVIEWPOSITION names at this moment. A value such as 1000 goes to the program range
            // and becomes PROGRAM_700.
            SETSOURCE (  __context__ , PREVIEWPOSITION, (ushort)( PRVSOURCE_CMD  .UshortValue )) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    private object PRGSOURCE_CMD_OnChange_4 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

            __context__.SourceCodeLine = 503;
            // Program counterpart: the code is applied to the item named in PROGRAMPOSITION.
            SETSOURCE (  __context__ , PROGRAMPOSITION, (ushort)( PRGSOURCE_CMD  .UshortValue )) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    private object AUDIO_CMD_OnChange_5 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

            __context__.SourceCodeLine = 505;
            // The overall audio code is handed to SETAUDIO, where the thousands part selects the
            // mode.
            SETAUDIO (  __context__ , (ushort)( AUDIO_CMD  .UshortValue )) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    private object AUDIO_PREVIEW_CMD_OnChange_6 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

            __context__.SourceCodeLine = 506;
            // Per-item audio code for the current preview item. Codes above 1000 are rejected
            // there.
            SETAUDIOLAYERSOURCE (  __context__ , PREVIEWPOSITION, (ushort)( AUDIO_PREVIEW_CMD  .UshortValue )) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    private object AUDIO_PROGRAM_CMD_OnChange_7 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

            __context__.SourceCodeLine = 507;
            // Per-item audio code for the current program item.
            SETAUDIOLAYERSOURCE (  __context__ , PROGRAMPOSITION, (ushort)( AUDIO_PROGRAM_CMD  .UshortValue )) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Toggles enablePresetToggle by sending the inverse of TAKE_TOGGLEMODEENABLED_FB: feedback 0
    /// sends true and feedback 1 sends false. The feedback changes only through TAKEMODECALLBACK,
    /// so two pushes before a reply both send the same value.
    /// </summary>
    private object TAKE_ENABLETOGGLEMODE_CMD_OnPush_8 ( Object __EventInfo__ )
    {
    
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            CrestronString STRBOOL;
            CrestronString stl;
            STRBOOL  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            stl  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );

            __context__.SourceCodeLine = 514;
            if ( Functions.TestForTrue  ( ( Functions.Not(TAKE_TOGGLEMODEENABLED_FB  .Value))  ) ) 
                {
                __context__.SourceCodeLine = 515;
                STRBOOL  .UpdateValue ( "true"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 517;
                STRBOOL  .UpdateValue ( "false"  ) ; 
                }
            
            __context__.SourceCodeLine = 518;
            // STRBOOL is spliced in unquoted, so the JSON value is a boolean.
            stl  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$auxiliaryScreen/@items/"  + (CrestronString)AUXNAME  + "/control/@props/enablePresetToggle" + "\", \"value\":" + STRBOOL + "}"  ) ; 
            __context__.SourceCodeLine = 519;
            SENDTODEVICE (  __context__ , stl) ; 
            
            
        }
        
        catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Builds a CallbackRegister named "EvnenixAux " plus AUXNAME and waits for initialisation. It then
/// adds each reply path template with its parser callback, sets the refresh hook, and hands the
/// register to addFunctionRegister. Templates are wrapped in double quotes, unlike the paths sent
/// in GET requests. Each _?_VAL_!_ marks a varying segment, and callbacks read those segments from
/// dataElts in marker order.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    CrestronString TEMPLATESTR;
    libEvnenix.parser.CallbackRegister CALLBACKS = new libEvnenix.parser.CallbackRegister();
    
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        TEMPLATESTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 531;
        CALLBACKS . name = ( "EvnenixAux " + (CrestronString)AUXNAME ) . ToString ( ) ; 
        __context__.SourceCodeLine = 532;
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 536;
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$auxiliaryScreen/@items/" + (CrestronString)AUXNAME + "/control/@props/label" + "\""  ) ; 
        __context__.SourceCodeLine = 537;
        // Every entry follows one sequence: set TEMPLATESTR, call addParserTemplate, then assign
        // parserFn. Keep that sequence when adding an entry.
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 538;
        CALLBACKS. parserFn = LABELCALLBACK;
        __context__.SourceCodeLine = 540;
        // This template has no AUXNAME, so TBARSTATECALLBACK filters by collection and item name
        // itself. Its two markers become dataElts[0] and dataElts[1].
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/transition/_?_VAL_!_/@items/_?_VAL_!_/status/@props/transition\""  ) ; 
        __context__.SourceCodeLine = 541;
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 542;
        CALLBACKS. parserFn = TBARSTATECALLBACK;
        __context__.SourceCodeLine = 544;
        // The marker stands for the preset item, UP or DOWN, which SOURCECALLBACK reads from
        // dataElts[0].
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$auxiliaryScreen/@items/" + (CrestronString)AUXNAME + "/$preset/@items/_?_VAL_!_/background/source/@props/content" + "\""  ) ; 
        __context__.SourceCodeLine = 545;
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 546;
        CALLBACKS. parserFn = SOURCECALLBACK;
        __context__.SourceCodeLine = 548;
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$auxiliaryScreen/@items/" + (CrestronString)AUXNAME + "/audio/control/@props/mode" + "\""  ) ; 
        __context__.SourceCodeLine = 549;
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 550;
        CALLBACKS. parserFn = AUDIOMODECALLBACK;
        __context__.SourceCodeLine = 552;
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$auxiliaryScreen/@items/" + (CrestronString)AUXNAME + "/audio/control/directRouting/@props/source" + "\""  ) ; 
        __context__.SourceCodeLine = 553;
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 554;
        CALLBACKS. parserFn = AUDIODIRECTROUTINGCALLBACK;
        __context__.SourceCodeLine = 556;
        // As with source content, the marker gives AUDIOLAYERCALLBACK the preset item in
        // dataElts[0].
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$auxiliaryScreen/@items/" + (CrestronString)AUXNAME + "/$preset/@items/_?_VAL_!_/audio/status/@props/source" + "\""  ) ; 
        __context__.SourceCodeLine = 557;
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 558;
        CALLBACKS. parserFn = AUDIOLAYERCALLBACK;
        __context__.SourceCodeLine = 561;
        // The same path the wildcard template above covers, spelled out for this aux screen and
        // paired with TAKEFEEDBACKONCALLBACK.
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/transition/$auxiliaryScreen/@items/" + (CrestronString)AUXNAME + "/status/@props/transition" + "\""  ) ; 
        __context__.SourceCodeLine = 562;
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 563;
        CALLBACKS. parserFn = TAKEFEEDBACKONCALLBACK;
        __context__.SourceCodeLine = 565;
        TEMPLATESTR  .UpdateValue ( "\"DeviceObject/transition/$auxiliaryScreen/@items/" + (CrestronString)AUXNAME + "/control/@props/enablePresetToggle" + "\""  ) ; 
        __context__.SourceCodeLine = 566;
        CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
        __context__.SourceCodeLine = 567;
        CALLBACKS. parserFn = TAKEMODECALLBACK;
        __context__.SourceCodeLine = 572;
        // Refresh hook the library can call; REFRESHINFOSCALLBACK runs the full refresh.
        CALLBACKS. retrieveInfoFn = REFRESHINFOSCALLBACK;
        __context__.SourceCodeLine = 573;
        // The register is passed to the library only after all templates and the refresh hook are
        // set.
        libEvnenix.EvnenixInterface.addFunctionRegister( CALLBACKS) ; 
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    return __obj__;
    
    }
    
/// <summary>
/// Creates every member before any event can fire: the position strings, the structure instances,
/// and each input, output and parameter under the index constants. It then binds the wait callback
/// and the event handlers, and assigns NVRAM last.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    // Capacity 12 is enough for "UP" or "DOWN".
    PREVIEWPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
    PROGRAMPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
    FOREGROUND  = new STPOSDIM( this, true );
    FOREGROUND .PopulateCustomAttributeList( false );
    POSDIMLIST  = new STPOSDIM[ 9 ];
    for( uint i = 0; i < 9; i++ )
    {
        POSDIMLIST [i] = new STPOSDIM( this, true );
        POSDIMLIST [i].PopulateCustomAttributeList( false );
    }
    
    REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
    
    TAKE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKE_CMD__DigitalInput__, this );
    m_DigitalInputList.Add( TAKE_CMD__DigitalInput__, TAKE_CMD );
    
    CUT_CMD = new Crestron.Logos.SplusObjects.DigitalInput( CUT_CMD__DigitalInput__, this );
    m_DigitalInputList.Add( CUT_CMD__DigitalInput__, CUT_CMD );
    
    TAKE_ENABLETOGGLEMODE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKE_ENABLETOGGLEMODE_CMD__DigitalInput__, this );
    m_DigitalInputList.Add( TAKE_ENABLETOGGLEMODE_CMD__DigitalInput__, TAKE_ENABLETOGGLEMODE_CMD );
    
    BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
    m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
    
    TAKE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TAKE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( TAKE_FB__DigitalOutput__, TAKE_FB );
    
    IS_AVAILABLE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( IS_AVAILABLE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_AVAILABLE_FB__DigitalOutput__, IS_AVAILABLE_FB );
    
    TAKE_TOGGLEMODEENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TAKE_TOGGLEMODEENABLED_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( TAKE_TOGGLEMODEENABLED_FB__DigitalOutput__, TAKE_TOGGLEMODEENABLED_FB );
    
    PRVSOURCE_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRVSOURCE_CMD__AnalogSerialInput__, this );
    m_AnalogInputList.Add( PRVSOURCE_CMD__AnalogSerialInput__, PRVSOURCE_CMD );
    
    AUDIO_CMD = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_CMD__AnalogSerialInput__, this );
    m_AnalogInputList.Add( AUDIO_CMD__AnalogSerialInput__, AUDIO_CMD );
    
    AUDIO_PREVIEW_CMD = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_PREVIEW_CMD__AnalogSerialInput__, this );
    m_AnalogInputList.Add( AUDIO_PREVIEW_CMD__AnalogSerialInput__, AUDIO_PREVIEW_CMD );
    
    AUDIO_PROGRAM_CMD = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_PROGRAM_CMD__AnalogSerialInput__, this );
    m_AnalogInputList.Add( AUDIO_PROGRAM_CMD__AnalogSerialInput__, AUDIO_PROGRAM_CMD );
    
    PRGSOURCE_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRGSOURCE_CMD__AnalogSerialInput__, this );
    m_AnalogInputList.Add( PRGSOURCE_CMD__AnalogSerialInput__, PRGSOURCE_CMD );
    
    PRVSOURCE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRVSOURCE_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( PRVSOURCE_FB__AnalogSerialOutput__, PRVSOURCE_FB );
    
    AUDIO_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( AUDIO_FB__AnalogSerialOutput__, AUDIO_FB );
    
    AUDIO_PREVIEW_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_PREVIEW_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( AUDIO_PREVIEW_FB__AnalogSerialOutput__, AUDIO_PREVIEW_FB );
    
    AUDIO_PROGRAM_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_PROGRAM_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( AUDIO_PROGRAM_FB__AnalogSerialOutput__, AUDIO_PROGRAM_FB );
    
    PRGSOURCE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRGSOURCE_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( PRGSOURCE_FB__AnalogSerialOutput__, PRGSOURCE_FB );
    
    AUXLABEL_TXT = new InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        // The output number is 5 + i while the array element is i + 1, so the single label output
        // is element 1.
        AUXLABEL_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( AUXLABEL_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( AUXLABEL_TXT__AnalogSerialOutput__ + i, AUXLABEL_TXT[i+1] );
    }
    
    ERROR_TXT = new InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
    }
    
    AUXNAME = new StringParameter( AUXNAME__Parameter__, this );
    m_ParameterList.Add( AUXNAME__Parameter__, AUXNAME );
    
    __SPLS_TMPVAR__WAITLABEL_5___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_5___CallbackFn );
    
    // Each input gets one handler. Digital inputs react on push only and analog inputs on every
    // change. TAKE_ENABLETOGGLEMODE_CMD's handler is added last even though its index is 3.
    REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( REFRESHINFOS_OnPush_0 ), false ) );
    TAKE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( TAKE_CMD_OnPush_1 ), false ) );
    CUT_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( CUT_CMD_OnPush_2 ), false ) );
    PRVSOURCE_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( PRVSOURCE_CMD_OnChange_3 ), false ) );
    PRGSOURCE_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( PRGSOURCE_CMD_OnChange_4 ), false ) );
    AUDIO_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( AUDIO_CMD_OnChange_5 ), false ) );
    AUDIO_PREVIEW_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( AUDIO_PREVIEW_CMD_OnChange_6 ), false ) );
    AUDIO_PROGRAM_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( AUDIO_PROGRAM_CMD_OnChange_7 ), false ) );
    TAKE_ENABLETOGGLEMODE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( TAKE_ENABLETOGGLEMODE_CMD_OnPush_8 ), false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
}

    /// <summary>
    /// Passes the instance name, reference ID and string encoding to SplusObject. All signal setup
    /// happens in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_MIDRA_AUX_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName , ReferenceID , nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, as an int for S+ style tests.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
        /// <summary>
        /// Thin wrapper over CEvent that turns each bool result into 1 or 0. Close just calls the
        /// base.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Same pattern for CMutex: WaitForMutex returns 1 or 0, and the other members call the
        /// base.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }

/// <summary>
/// Non-volatile structure with no fields. LogosSplusInitialize populates its attribute list and
/// assigns it to NVRAM.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {  }
    
    
}

}
}
