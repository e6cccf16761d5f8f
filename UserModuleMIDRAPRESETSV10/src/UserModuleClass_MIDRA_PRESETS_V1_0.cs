/*
 * Connects a control program's preset signals to a device reached through libEvnenix. Analog
 * commands recall or save screen, auxiliary-screen and master presets, and device replies come
 * back through parser callbacks that set availability, label, size, modified-state and
 * current-preset feedback outputs. FunctionMain pairs path templates with callbacks, and
 * REFRESHINFOSFN polls every slot and screen so those callbacks can fill the outputs.
 * SAVINGMODE_FB is shared state: SAVEPRESET_CMD toggles it, and the next preset command clears it
 * and saves instead of recalling. A master take runs as a chain of replies: an isShadow query,
 * then a filter query, then one xTake per listed screen.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_MIDRA_PRESETS_V1_0
{
    public class UserModuleClass_MIDRA_PRESETS_V1_0 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Static, so one instance of this lock is shared by every instance of the module class
        /// rather than one per instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Signal indexes used as keys in the module's input and output lists. For an array, the
        /// constant is the index of its first element and the rest follow one by one, so each start
        /// must leave room for the length of the array before it.
        /// </summary>
        private const uint REFRESHINFOS__DigitalInput__ = 0;
        private const uint TAKEMASTERPRESET_CMD__DigitalInput__ = 1;
        private const uint SAVEPRESET_CMD__DigitalInput__ = 2;
        /// <summary>
        /// Analog input layout: screen preview commands use 0-3 and screen program commands 4-7
        /// (four screens each). Auxiliary preview uses 8-12 and auxiliary program 13-17 (five
        /// each). Master preview is 18 and master program 19. Lengthening any array means moving
        /// every later start.
        /// </summary>
        private const uint SCREENPREVPRESET_CMD__AnalogSerialInput__ = 0;
        private const uint SCREENPRGPRESET_CMD__AnalogSerialInput__ = 4;
        private const uint AUXPREVPRESET_CMD__AnalogSerialInput__ = 8;
        private const uint AUXPRGPRESET_CMD__AnalogSerialInput__ = 13;
        private const uint MASTERPREVPRESET_CMD__AnalogSerialInput__ = 18;
        private const uint MASTERPRGPRESET_CMD__AnalogSerialInput__ = 19;
        /// <summary>
        /// Digital output layout: availability flags cover 3-102 (screen bank), 103-202 (auxiliary
        /// bank) and 203-252 (master bank, 50 slots). Modified flags take 253-256 and 257-260 for
        /// the four screens, and 261-265 and 266-270 for the five auxiliary screens.
        /// </summary>
        private const uint BUSY__DigitalOutput__ = 0;
        private const uint RECALLING_FB__DigitalOutput__ = 1;
        private const uint SAVINGMODE_FB__DigitalOutput__ = 2;
        private const uint SCREENPRESETAVAILABLE_FB__DigitalOutput__ = 3;
        private const uint AUXPRESETAVAILABLE_FB__DigitalOutput__ = 103;
        private const uint MASTERPRESETAVAILABLE_FB__DigitalOutput__ = 203;
        private const uint SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ = 253;
        private const uint SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ = 257;
        private const uint AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ = 261;
        private const uint AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ = 266;
        /// <summary>
        /// Analog outputs repeat the analog input layout for current-preset feedback at 0-19. Then
        /// four blocks of 100 follow: screen width 20-119, screen height 120-219, auxiliary width
        /// 220-319 and auxiliary height 320-419.
        /// </summary>
        private const uint SCREENPREVPRESET_FB__AnalogSerialOutput__ = 0;
        private const uint SCREENPRGPRESET_FB__AnalogSerialOutput__ = 4;
        private const uint AUXPREVPRESET_FB__AnalogSerialOutput__ = 8;
        private const uint AUXPROGRAMPRESET_FB__AnalogSerialOutput__ = 13;
        private const uint MASTERPREVIEWPRESET_FB__AnalogSerialOutput__ = 18;
        private const uint MASTERPROGRAMPRESET_FB__AnalogSerialOutput__ = 19;
        private const uint SCREENPRESETSCREENWIDTH_FB__AnalogSerialOutput__ = 20;
        private const uint SCREENPRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ = 120;
        private const uint AUXPRESETSCREENWIDTH_FB__AnalogSerialOutput__ = 220;
        private const uint AUXPRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ = 320;
        /// <summary>
        /// String output indexes for labels: screen bank 420-519, auxiliary bank 520-619, master
        /// bank 620-669 (50 entries).
        /// </summary>
        private const uint SCREENPRESETLABEL_FB__AnalogSerialOutput__ = 420;
        private const uint AUXPRESETLABEL_FB__AnalogSerialOutput__ = 520;
        private const uint MASTERPRESETLABEL_FB__AnalogSerialOutput__ = 620;
        
        private Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        private Crestron.Logos.SplusObjects.DigitalInput TAKEMASTERPRESET_CMD;
        private Crestron.Logos.SplusObjects.DigitalInput SAVEPRESET_CMD;
        /// <summary>
        /// The command arrays are 1-based through InOutArray. One handler serves all elements of an
        /// array and finds the element that changed with GetLastModifiedArrayIndex. The value
        /// written to an element is taken as the preset slot number.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SCREENPREVPRESET_CMD;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SCREENPRGPRESET_CMD;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> AUXPREVPRESET_CMD;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> AUXPRGPRESET_CMD;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> MASTERPREVPRESET_CMD;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> MASTERPRGPRESET_CMD;
        private Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        private Crestron.Logos.SplusObjects.DigitalOutput RECALLING_FB;
        /// <summary>
        /// Toggled by SAVEPRESET_CMD and read by every preset command handler. When it is set, the
        /// next command saves and clears it, so saving mode lasts for one command only.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalOutput SAVINGMODE_FB;
        /// <summary>
        /// Availability feedback indexed by slot number, 1 to 100 (or 1 to 50 for master), written
        /// by ISVALIDCALLBACK from isValid replies.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> SCREENPRESETAVAILABLE_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> AUXPRESETAVAILABLE_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> MASTERPRESETAVAILABLE_FB;
        /// <summary>
        /// Modified-state feedback indexed by screen, 1 to 4 for screens and 1 to 5 for auxiliary
        /// screens, written by PRESETMODIFICATIONCALLBACK. Whether a reply lands in the preview or
        /// the program array depends on the matching T-bar list entry.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> SCREENPREVIEWPRESETMODIFIED_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> SCREENPROGRAMPRESETMODIFIED_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> AUXPREVIEWPRESETMODIFIED_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> AUXPROGRAMPRESETMODIFIED_FB;
        /// <summary>
        /// Current-preset feedback per screen. It is written both by PRESETCALLEDCALLBACK (load
        /// requests) and by LASTPRESETCALLEDCALLBACK (memoryId replies), so the most recent of the
        /// two wins.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> SCREENPREVPRESET_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> SCREENPRGPRESET_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> AUXPREVPRESET_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> AUXPROGRAMPRESET_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> MASTERPREVIEWPRESET_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> MASTERPROGRAMPRESET_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> SCREENPRESETSCREENWIDTH_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> SCREENPRESET_SCREENHEIGHT_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> AUXPRESETSCREENWIDTH_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> AUXPRESET_SCREENHEIGHT_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> SCREENPRESETLABEL_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> AUXPRESETLABEL_FB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> MASTERPRESETLABEL_FB;
        /// <summary>
        /// Per-screen T-bar state for screens 1 to 4. Each entry's PREVIEW and PROGRAM strings hold
        /// "UP" or "DOWN", set by TBARSTATECALLBACK. Other callbacks compare a reply's layer name
        /// against PREVIEW to decide whether the reply concerns preview or program.
        /// </summary>
        STTBAR[] SCREENTBARPOSITIONLIST;
        /// <summary>
        /// Same as SCREENTBARPOSITIONLIST but for auxiliary screens 1 to 5.
        /// </summary>
        STTBAR[] AUXTBARPOSITIONLIST;
        /// <summary>
        /// Instance of the persistent-storage structure below; it holds no fields, and
        /// LogosSplusInitialize assigns it to NVRAM.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Persistent-storage structure for the module; it declares no members.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base(__caller__) {}
            
            
            
            
        }
        
        /// <summary>
        /// Writes one line to the trace output only. The text is built as tag, colon, MSG1 and MSG2
        /// into a 256-character ANSI buffer, so longer text does not fit.
        /// </summary>
        private void LOG( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString MSG1 , Crestron.Logos.SplusObjects.CrestronString MSG2 )
        {
            Crestron.Logos.SplusObjects.CrestronString LOGSTR;
            LOGSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
            
            
            __context__.SourceCodeLine = 146;
            MakeString ( LOGSTR , "{0}: {1} {2}", "EvnenixScreenPreset", MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 147;
            Trace( "{0}\r\n", LOGSTR ) ; 
            
            
        }
        
    /// <summary>
    /// Like LOG, but also passes the formatted text to libEvnenix displayMessage before tracing it.
    /// TBARSTATECALLBACK uses it for a zero screen index.
    /// </summary>
    private void WARN( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString MSG1 , Crestron.Logos.SplusObjects.CrestronString MSG2 )
        {
            Crestron.Logos.SplusObjects.CrestronString LOGSTR;
            LOGSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
            
            
            __context__.SourceCodeLine = 152;
            // The "-WARN" marker after the tag distinguishes these lines from LOG and ERR output
            // in the trace.
            MakeString ( LOGSTR , "{0}-WARN: {1} {2}", "EvnenixScreenPreset", MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 153;
            libEvnenix . EvnenixInterface . displayMessage ( LOGSTR.ToString() ) ; 
            __context__.SourceCodeLine = 154;
            Trace( "{0}\r\n", LOGSTR ) ; 
            
            
        }
        
    /// <summary>
    /// Error report, formatted with an "-ERROR" marker and sent both to displayMessage and to the
    /// trace. APPLYRECALLPRESET and APPLYSAVEPRESET use it when a preset number is above 100.
    /// </summary>
    private void ERR( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString MSG1 , Crestron.Logos.SplusObjects.CrestronString MSG2 )
        {
            Crestron.Logos.SplusObjects.CrestronString LOGSTR;
            LOGSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
            
            
            __context__.SourceCodeLine = 159;
            MakeString ( LOGSTR , "{0}-ERROR: {1} {2}", "EvnenixScreenPreset", MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 160;
            libEvnenix . EvnenixInterface . displayMessage ( LOGSTR.ToString() ) ; 
            __context__.SourceCodeLine = 161;
            Trace( "{0}\r\n", LOGSTR ) ; 
            
            
        }
        
    /// <summary>
    /// Single path for every outgoing message. It hands the text to libEvnenix send and then waits
    /// one Delay step. Bulk senders such as REFRESHINFOSFN therefore pace themselves one step per
    /// message, and callers block for that time.
    /// </summary>
    private void SENDTODEVICE (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString TOSEND ) 
        { 
        
        libEvnenix . EvnenixInterface . send ( TOSEND.ToString() ) ; 
        __context__.SourceCodeLine = 168;
        // One S+ Delay unit is a hundredth of a second. The 295 messages of a full refresh
        // therefore spend about 2.95 seconds in these waits alone.
        Functions.Delay ( (int)( 1 ) ) ; 
        
        }
        
    /// <summary>
    /// Handles replies to the bank/auxBank load-request template. Element 3 selects which feedback
    /// output to write, and the number in element 1 becomes its value. Element 4 chooses preview or
    /// program, and element 0 chooses the bank. Example: elements "auxBank", "7", -, "2", "PREVIEW"
    /// set AUXPREVPRESET_FB[2] to 7. A bank name that contains neither auxBank nor bank changes
    /// nothing.
    /// </summary>
    public void PRESETCALLEDCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        ushort SCREENIDX = 0;
        
        
        
        { 
           // Callbacks arrive from the library rather than from a signal event, so each one opens
           // its own execution context. ObjectFinallyHandler in the finally block closes it even
           // when an index or parse throws.
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 178;
               // With fewer than two parsed elements the reply is ignored. Beyond that guard, the
               // reads of elements 3 and 4 below depend on the template having filled them.
               if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RESP.count >= 2))  ) ) 
                   { 
                   __context__.SourceCodeLine = 180;
                   // Atoi of a missing or non-numeric element gives 0. Index 0 falls outside the
                   // 1-based feedback arrays.
                   PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 3 ] ) ) ; 
                   __context__.SourceCodeLine = 181;
                   SCREENIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 1 ] ) ) ; 
                   __context__.SourceCodeLine = 182;
                   // Functions.Find returns the 1-based position or 0, so any element 4 containing
                   // "PREVIEW" counts as preview, and everything else is program.
                   if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW" , RESP .dataElts[ 4 ] ))  ) ) 
                       {
                       __context__.SourceCodeLine = 184;
                       if ( Functions.TestForTrue  ( ( Functions.Find( "auxBank" , RESP .dataElts[ 0 ] ))  ) ) 
                           {
                           __context__.SourceCodeLine = 185;
                           AUXPREVPRESET_FB [ PRESETIDX]  .Value = (ushort) ( SCREENIDX ) ; 
                           }
                       
                       else 
                           { 
                           __context__.SourceCodeLine = 186;
                           if ( Functions.TestForTrue  ( ( Functions.Find( "bank" , RESP .dataElts[ 0 ] ))  ) ) 
                               {
                               __context__.SourceCodeLine = 187;
                               SCREENPREVPRESET_FB [ PRESETIDX]  .Value = (ushort) ( SCREENIDX ) ; 
                               }
                           
                           } 
                        
                       
                       }
                   
                   else 
                       { 
                       __context__.SourceCodeLine = 191;
                       if ( Functions.TestForTrue  ( ( Functions.Find( "auxBank" , RESP .dataElts[ 0 ] ))  ) ) 
                           {
                           __context__.SourceCodeLine = 192;
                           AUXPROGRAMPRESET_FB [ PRESETIDX]  .Value = (ushort) ( SCREENIDX ) ; 
                           }
                       
                       else 
                           { 
                           __context__.SourceCodeLine = 193;
                           if ( Functions.TestForTrue  ( ( Functions.Find( "bank" , RESP .dataElts[ 0 ] ))  ) ) 
                               {
                               __context__.SourceCodeLine = 194;
                               SCREENPRGPRESET_FB [ PRESETIDX]  .Value = (ushort) ( SCREENIDX ) ; 
                               }
                           
                           } 
                        
                       
                       } 
                    
                   }
               
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Handles master-bank load-request replies. Element 0 is parsed as the slot number and element
    /// 1 as the location. The master feedback arrays have a single entry, so the slot goes to
    /// element 1 of the preview or program output. Example: "12", "PROGRAM" sets
    /// MASTERPROGRAMPRESET_FB[1] to 12.
    /// </summary>
    public void MASTERPRESETCALLEDCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 203;
               if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RESP.count >= 2))  ) ) 
                   { 
                   __context__.SourceCodeLine = 205;
                   PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 0 ] ) ) ; 
                   __context__.SourceCodeLine = 206;
                   // Any location text without "PREVIEW" is treated as program, including an empty
                   // element.
                   if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW" , RESP .dataElts[ 1 ] ))  ) ) 
                       {
                       __context__.SourceCodeLine = 207;
                       MASTERPREVIEWPRESET_FB [ 1]  .Value = (ushort) ( PRESETIDX ) ; 
                       }
                   
                   else 
                       {
                       __context__.SourceCodeLine = 209;
                       MASTERPROGRAMPRESET_FB [ 1]  .Value = (ushort) ( PRESETIDX ) ; 
                       }
                   
                   }
               
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Handles isModified replies, where element 0 names the screen kind, element 1 the screen
    /// index and element 2 the layer ("UP" or "DOWN"). The layer is compared with that screen's
    /// T-bar PREVIEW entry to pick the preview or program flag. Example: with
    /// SCREENTBARPOSITIONLIST[2].PREVIEW at "UP", a "DOWN" reply for $screen 2 gives Find 0, so
    /// SCREENPROGRAMPRESETMODIFIED_FB[2] takes the value.
    /// </summary>
    public void PRESETMODIFICATIONCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort ADDR = 0;
        
        ushort PRESETIDX = 0;
        
        ushort SCREENIDX = 0;
        
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 217;
               // SCREENIDX is used as a flag here, not an index: 1 when element 0 lacks
               // "$auxiliaryScreen" (the screen lists), and 0 for auxiliary screens.
               SCREENIDX = (ushort) ( Functions.Not( Functions.Find( "$auxiliaryScreen" , RESP .dataElts[ 0 ] )) ) ; 
               __context__.SourceCodeLine = 218;
               // The reply's truth value is computed once and written to whichever flag is chosen
               // below, so 1 marks the preset as modified and 0 clears it.
               ADDR = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value .ToString())) ; 
               __context__.SourceCodeLine = 220;
               if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RESP.count >= 2))  ) ) 
                   { 
                   __context__.SourceCodeLine = 222;
                   PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 1 ] ) ) ; 
                   __context__.SourceCodeLine = 223;
                   if ( Functions.TestForTrue  ( ( SCREENIDX)  ) ) 
                       { 
                       __context__.SourceCodeLine = 225;
                       // Find(layer, PREVIEW) is nonzero only when the T-bar entry currently calls
                       // this layer preview. Before any position reply has been handled, the
                       // comparison uses whatever the entry already holds.
                       if ( Functions.TestForTrue  ( ( Functions.Find( RESP.dataElts [ 2 ], SCREENTBARPOSITIONLIST[ PRESETIDX ] .PREVIEW ))  ) ) 
                           {
                           __context__.SourceCodeLine = 226;
                           SCREENPREVIEWPRESETMODIFIED_FB [ PRESETIDX]  .Value = (int) ( ADDR ) ; 
                           }
                       
                       else 
                           {
                           __context__.SourceCodeLine = 228;
                           SCREENPROGRAMPRESETMODIFIED_FB [ PRESETIDX]  .Value = (int) ( ADDR ) ; 
                           }
                       
                       }
                   
                   else 
                       { 
                       __context__.SourceCodeLine = 232;
                       // Auxiliary branch: the same comparison, against AUXTBARPOSITIONLIST, which
                       // has room for screens 1 to 5.
                       if ( Functions.TestForTrue  ( ( Functions.Find( RESP.dataElts [ 2 ], AUXTBARPOSITIONLIST[ PRESETIDX ] .PREVIEW ))  ) ) 
                           {
                           __context__.SourceCodeLine = 233;
                           AUXPREVIEWPRESETMODIFIED_FB [ PRESETIDX]  .Value = (int) ( ADDR ) ; 
                           }
                       
                       else 
                           {
                           __context__.SourceCodeLine = 235;
                           AUXPROGRAMPRESETMODIFIED_FB [ PRESETIDX]  .Value = (int) ( ADDR ) ; 
                           }
                       
                       } 
                    
                   }
               
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Handles isValid replies for all three banks. It writes the availability flag for the slot in
    /// element 1. For a valid screen or auxiliary slot it then requests label, screenWidth and
    /// screenHeight, whose replies reach LABELCALLBACK, WIDTHCALLBACK and HEIGHTCALLBACK. Example:
    /// bank slot 12 valid sets SCREENPRESETAVAILABLE_FB[12] to 1 and sends three get requests.
    /// </summary>
    public void ISVALIDCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        CrestronString RESQUERY;
        RESQUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 262;
               // The slot number comes from element 1 and indexes 1-based arrays of 100 (screen,
               // auxiliary) or 50 (master) entries.
               PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 1 ] ) ) ; 
               __context__.SourceCodeLine = 263;
               if ( Functions.TestForTrue  ( ( Functions.Find( "auxBank" , RESP .dataElts[ 0 ] ))  ) ) 
                   {
                   __context__.SourceCodeLine = 265;
                   AUXPRESETAVAILABLE_FB [ PRESETIDX]  .Value = (int) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value .ToString())) ; 
                   __context__.SourceCodeLine = 267;
                   // The flag just written is read back, so the follow-up queries are sent only
                   // when the device reported the slot valid.
                   if ( Functions.TestForTrue  ( ( AUXPRESETAVAILABLE_FB[PRESETIDX] .Value)  ) ) 
                       { 
                       __context__.SourceCodeLine = 269;
                       // The {0:d} slot is filled from the slot number cast to short. For slots up
                       // to 100 this prints the plain decimal value, for example "/@items/12/".
                       MakeString ( RESQUERY , "DeviceObject/preset/auxBank/$slot/@items/{0:d}/control/@props/label" , (short)PRESETIDX ) ; 
                       __context__.SourceCodeLine = 270;
                       SENDTODEVICE ( __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                       MakeString ( RESQUERY , "DeviceObject/preset/auxBank/$slot/@items/{0:d}/status/@props/screenWidth" , (short)PRESETIDX ) ; 
                       SENDTODEVICE ( __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                       MakeString ( RESQUERY , "DeviceObject/preset/auxBank/$slot/@items/{0:d}/status/@props/screenHeight" , (short)PRESETIDX ) ; 
                       SENDTODEVICE ( __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                       } 
                    
                   
                   }
               
               else 
                   { 
                   __context__.SourceCodeLine = 273;
                   // The bank branch is reached only after the auxBank test fails, so a name
                   // containing "auxBank" never lands here.
                   if ( Functions.TestForTrue  ( ( Functions.Find( "bank" , RESP .dataElts[ 0 ] ))  ) ) 
                       {
                       __context__.SourceCodeLine = 275;
                       SCREENPRESETAVAILABLE_FB [ PRESETIDX]  .Value = (int) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value .ToString())) ; 
                       __context__.SourceCodeLine = 276;
                       if ( Functions.TestForTrue  ( ( SCREENPRESETAVAILABLE_FB[PRESETIDX] .Value)  ) ) 
                           { 
                           __context__.SourceCodeLine = 279;
                           MakeString ( RESQUERY , "DeviceObject/preset/bank/$slot/@items/{0:d}/control/@props/label" , (short)PRESETIDX ) ; 
                           __context__.SourceCodeLine = 280;
                           SENDTODEVICE ( __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                           __context__.SourceCodeLine = 282;
                           MakeString ( RESQUERY , "DeviceObject/preset/bank/$slot/@items/{0:d}/status/@props/screenWidth" , (short)PRESETIDX ) ; 
                           __context__.SourceCodeLine = 283;
                           SENDTODEVICE ( __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                           __context__.SourceCodeLine = 285;
                           MakeString ( RESQUERY , "DeviceObject/preset/bank/$slot/@items/{0:d}/status/@props/screenHeight" , (short)PRESETIDX ) ; 
                           __context__.SourceCodeLine = 286;
                           SENDTODEVICE ( __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                           } 
                        
                       
                       }
                   
                   else 
                       { 
                       __context__.SourceCodeLine = 289;
                       // For the master bank, only the label is requested, and it is requested
                       // whether the slot is valid or not. There is no width or height for master
                       // presets.
                       if ( Functions.TestForTrue  ( ( Functions.Find( "masterBank" , RESP .dataElts[ 0 ] ))  ) ) 
                           {
                           __context__.SourceCodeLine = 291;
                           MASTERPRESETAVAILABLE_FB [ PRESETIDX]  .Value = (int) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value .ToString())) ; 
                           __context__.SourceCodeLine = 293;
                           MakeString ( RESQUERY , "DeviceObject/preset/masterBank/$slot/@items/{0:d}/control/@props/label" , (short)PRESETIDX ) ; 
                           __context__.SourceCodeLine = 294;
                           SENDTODEVICE ( __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                           }
                       
                       } 
                    
                   } 
                
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Stores a slot label from a label reply into the string output of the matching bank, indexed
    /// by the slot number in element 1. extractValueString pulls the text out of the raw reply
    /// value. A bank name matching none of the three tests is dropped.
    /// </summary>
    public void LABELCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 301;
               PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 1 ] ) ) ; 
               __context__.SourceCodeLine = 302;
               if ( Functions.TestForTrue  ( ( Functions.Find( "auxBank" , RESP .dataElts[ 0 ] ))  ) ) 
                   {
                   __context__.SourceCodeLine = 303;
                   // Appending "" turns the extracted text into a string expression for
                   // UpdateValue; the label text itself is unchanged.
                   AUXPRESETLABEL_FB [ PRESETIDX]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP.value .ToString()) + "" ) ; 
                   }
               
               else 
                   { 
                   __context__.SourceCodeLine = 304;
                   if ( Functions.TestForTrue  ( ( Functions.Find( "bank" , RESP .dataElts[ 0 ] ))  ) ) 
                       {
                       __context__.SourceCodeLine = 305;
                       SCREENPRESETLABEL_FB [ PRESETIDX]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP.value .ToString()) + "" ) ; 
                       }
                   
                   else 
                       { 
                       __context__.SourceCodeLine = 306;
                       if ( Functions.TestForTrue  ( ( Functions.Find( "masterBank" , RESP .dataElts[ 0 ] ))  ) ) 
                           {
                           __context__.SourceCodeLine = 307;
                           MASTERPRESETLABEL_FB [ PRESETIDX]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP.value .ToString()) + "" ) ; 
                           }
                       
                       } 
                    
                   } 
                
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Stores screenWidth replies for screen and auxiliary bank slots. The value is parsed with
    /// Atoi and cast to ushort, so a reply of "1920" sets the slot's width output to 1920.
    /// Master-bank replies match neither branch and are dropped.
    /// </summary>
    public void WIDTHCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 312;
               PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 1 ] ) ) ; 
               __context__.SourceCodeLine = 313;
               if ( Functions.TestForTrue  ( ( Functions.Find( "auxBank" , RESP .dataElts[ 0 ] ))  ) ) 
                   {
                   __context__.SourceCodeLine = 314;
                   // Cast to ushort: values above 65535 wrap, and text with no number yields 0.
                   AUXPRESETSCREENWIDTH_FB [ PRESETIDX]  .Value = (ushort) ( Functions.Atoi( RESP.value .ToString()) ) ; 
                   }
               
               else 
                   { 
                   __context__.SourceCodeLine = 315;
                   if ( Functions.TestForTrue  ( ( Functions.Find( "bank" , RESP .dataElts[ 0 ] ))  ) ) 
                       {
                       __context__.SourceCodeLine = 316;
                       SCREENPRESETSCREENWIDTH_FB [ PRESETIDX]  .Value = (ushort) ( Functions.Atoi( RESP.value .ToString()) ) ; 
                       }
                   
                   } 
                
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Mirror of WIDTHCALLBACK for screenHeight replies, writing the auxiliary or screen height
    /// arrays (1 to 100 each); other banks are ignored.
    /// </summary>
    public void HEIGHTCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 321;
               PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 1 ] ) ) ; 
               __context__.SourceCodeLine = 322;
               if ( Functions.TestForTrue  ( ( Functions.Find( "auxBank" , RESP .dataElts[ 0 ] ))  ) ) 
                   {
                   __context__.SourceCodeLine = 323;
                   AUXPRESET_SCREENHEIGHT_FB [ PRESETIDX]  .Value = (ushort) ( Functions.Atoi( RESP.value .ToString()) ) ; 
                   }
               
               else 
                   { 
                   __context__.SourceCodeLine = 324;
                   if ( Functions.TestForTrue  ( ( Functions.Find( "bank" , RESP .dataElts[ 0 ] ))  ) ) 
                       {
                       __context__.SourceCodeLine = 325;
                       SCREENPRESET_SCREENHEIGHT_FB [ PRESETIDX]  .Value = (ushort) ( Functions.Atoi( RESP.value .ToString()) ) ; 
                       }
                   
                   } 
                
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Any isLoading reply, for any bank, slot, screen or layer, drives the single RECALLING_FB
    /// output. The most recent reply decides its state.
    /// </summary>
    public void RECALLINGCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 329;
               RECALLING_FB.Value = (int) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value .ToString())) ; 
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Records each screen's T-bar position as which layer, UP or DOWN, is preview and which is
    /// program. Element 0 names the transition kind, element 1 the screen index, and the value is
    /// the position. Example: $screen 3 with value 0 sets PREVIEW "UP" and PROGRAM "DOWN" for entry
    /// 3. Any nonzero value swaps them.
    /// </summary>
    public void TBARSTATECALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        ushort ISAUX = 0;
        
        ushort TBARVALUE = 0;
        
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 336;
               PRESETIDX = (ushort) ( Functions.Atoi( RESP .dataElts[ 1 ] ) ) ; 
               __context__.SourceCodeLine = 337;
               // ISAUX is 1 when element 0 does not contain "aux". That selects
               // SCREENTBARPOSITIONLIST for "$screen" and AUXTBARPOSITIONLIST for
               // "$auxiliaryScreen", matching how the lists are read elsewhere.
               ISAUX = (ushort) ( Functions.Not( Functions.Find( "aux" , RESP .dataElts[ 0 ] )) ) ; 
               __context__.SourceCodeLine = 338;
               // Screens are numbered from 1, so index 0 is reported through WARN with the raw
               // frame and the reply is dropped before any list is touched.
               if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PRESETIDX == 0))  ) ) 
                   { 
                   __context__.SourceCodeLine = 340;
                   WARN (  __context__ , "Tbar state index is 0", RESP.frame ) ; 
                   __context__.SourceCodeLine = 341;
                   return ; 
                   } 
                
               
               __context__.SourceCodeLine = 343;
               // Only zero versus nonzero matters. A position of 0 and one of 1 lead to opposite
               // layer assignments, and every nonzero position counts the same.
               TBARVALUE = (ushort) ( Functions.Atoi( RESP.value .ToString()) ) ; 
               __context__.SourceCodeLine = 344;
               if ( Functions.TestForTrue  ( ( ISAUX)  ) ) 
                   { 
                   __context__.SourceCodeLine = 346;
                   if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TBARVALUE == 0))  ) ) 
                       { 
                       __context__.SourceCodeLine = 348;
                       SCREENTBARPOSITIONLIST [ PRESETIDX] . PREVIEW  .UpdateValue ( "UP"  ) ; 
                       __context__.SourceCodeLine = 349;
                       SCREENTBARPOSITIONLIST [ PRESETIDX] . PROGRAM  .UpdateValue ( "DOWN"  ) ; 
                       } 
                    
                   
                   else 
                       { 
                       __context__.SourceCodeLine = 353;
                       SCREENTBARPOSITIONLIST [ PRESETIDX] . PREVIEW  .UpdateValue ( "DOWN"  ) ; 
                       __context__.SourceCodeLine = 354;
                       SCREENTBARPOSITIONLIST [ PRESETIDX] . PROGRAM  .UpdateValue ( "UP"  ) ; 
                       } 
                    
                   } 
               
               else 
                   { 
                   __context__.SourceCodeLine = 359;
                   if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TBARVALUE == 0))  ) ) 
                       { 
                       __context__.SourceCodeLine = 361;
                       AUXTBARPOSITIONLIST [ PRESETIDX] . PREVIEW  .UpdateValue ( "UP"  ) ; 
                       __context__.SourceCodeLine = 362;
                       AUXTBARPOSITIONLIST [ PRESETIDX] . PROGRAM  .UpdateValue ( "DOWN"  ) ; 
                       } 
                    
                   
                   else 
                       { 
                       __context__.SourceCodeLine = 366;
                       AUXTBARPOSITIONLIST [ PRESETIDX] . PREVIEW  .UpdateValue ( "DOWN"  ) ; 
                       __context__.SourceCodeLine = 367;
                       AUXTBARPOSITIONLIST [ PRESETIDX] . PROGRAM  .UpdateValue ( "UP"  ) ; 
                       } 
                    
                   } 
                
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// Handles memoryId replies, which report which preset is in a screen's UP or DOWN layer.
    /// Element 0 names the screen kind, element 1 the screen index and element 2 the layer. The
    /// T-bar list maps the layer to preview or program. Example: $screen 2, layer "UP", list entry
    /// PREVIEW "UP" and value "15" give SCREENPREVPRESET_FB[2] = 15.
    /// </summary>
    public void LASTPRESETCALLEDCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort SCREENIDX = 0;
        
        ushort ISAUX = 0;
        
        ushort ISPREVIEW = 0;
        
        ushort PRESET = 0;
        
        CrestronString ID;
        ID  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 32, this );
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 378;
               // ID holds up to 32 characters, enough for "$auxiliaryScreen".
               ID  .UpdateValue ( RESP . dataElts [ 0 ]  ) ; 
               __context__.SourceCodeLine = 379;
               ISAUX = (ushort) ( Functions.Not( Functions.Find( "$auxiliaryScreen" , ID )) ) ; 
               __context__.SourceCodeLine = 380;
               // The T-bar list is chosen and indexed here, before the length check below, so the
               // lookup runs even for replies that are then ignored. ISPREVIEW is nonzero when the
               // reply's layer equals the entry's PREVIEW text.
               ISPREVIEW = (ushort) ( Functions.Find( RESP.dataElts[2] , (ISAUX != 0 ? SCREENTBARPOSITIONLIST : AUXTBARPOSITIONLIST)[ Functions.Atoi( RESP.dataElts[1] ) ] .PREVIEW ) ) ; 
               
               __context__.SourceCodeLine = 382;
               SCREENIDX = (ushort) ( Functions.Atoi( RESP.dataElts[1] ) ) ; 
               __context__.SourceCodeLine = 383;
               // Values longer than six characters are dropped without touching any output.
               if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Length( RESP.value ) > 6) ))  ) ) 
                   { 
                   __context__.SourceCodeLine = 384;
                   return ; 
                   } 
                
               
               __context__.SourceCodeLine = 385;
               // Parsed as a signed number, then cast to ushort, so a reply of -1 would be stored
               // as 65535.
               PRESET = (ushort) ( libEvnenix.EvnenixInterface.getSignedValueFromString( RESP.value .ToString())) ; 
               __context__.SourceCodeLine = 386;
               // ISAUX is 1 for non-auxiliary screens, so the screen feedback arrays (1 to 4) take
               // the first branch and auxiliary ones (1 to 5) the second.
               if ( Functions.TestForTrue  ( ( ISAUX)  ) ) 
                   { 
                   __context__.SourceCodeLine = 388;
                   if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
                       {
                       __context__.SourceCodeLine = 389;
                       SCREENPREVPRESET_FB [ SCREENIDX]  .Value = (ushort) ( PRESET ) ; 
                       }
                   
                   else 
                       {
                       __context__.SourceCodeLine = 391;
                       SCREENPRGPRESET_FB [ SCREENIDX]  .Value = (ushort) ( PRESET ) ; 
                       }
                   
                   } 
               
               else 
                   { 
                   __context__.SourceCodeLine = 395;
                   if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
                       {
                       __context__.SourceCodeLine = 396;
                       AUXPREVPRESET_FB [ SCREENIDX]  .Value = (ushort) ( PRESET ) ; 
                       }
                   
                   else 
                       {
                       __context__.SourceCodeLine = 398;
                       AUXPROGRAMPRESET_FB [ SCREENIDX]  .Value = (ushort) ( PRESET ) ; 
                       }
                   
                   } 
                
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
        
        }
        
    /// <summary>
    /// Middle step of the master take chain started by TAKEMASTERPRESET_CMD. From the isShadow
    /// reply for the slot in element 0, it requests either the shadow filter properties or the
    /// plain ones. Both sets of replies are routed by FunctionMain to PRESETSCREENFILTERCALLBACK
    /// and PRESETAUXFILTERCALLBACK, which send the takes.
    /// </summary>
    public void PRESETISSHADOWCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        ushort PRESETIDX = 0;
        
        CrestronString ADDR;
        ADDR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 405;
               // The master slot number is element 0 here, not element 1 as in the bank callbacks,
               // because the isShadow template has a single placeholder.
               PRESETIDX = (ushort) ( Functions.Atoi( RESP.dataElts[0] ) ) ; 
               
               __context__.SourceCodeLine = 406;
               // A true isShadow selects the status/shadow/@props paths. Anything else, including
               // unparsable values, uses status/@props.
               if ( Functions.TestForTrue  ( ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value .ToString()))  ) ) 
                   { 
                   __context__.SourceCodeLine = 408;
                   ADDR  .UpdateValue ( "DeviceObject/preset/masterBank/$slot/@items/" + Functions.ItoA( (int)( PRESETIDX ) ) + "/status/shadow/@props/screenFilter"  ) ; 
                   __context__.SourceCodeLine = 409;
                   SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( ADDR.ToString())) ; 
                   __context__.SourceCodeLine = 410;
                   ADDR  .UpdateValue ( "DeviceObject/preset/masterBank/$slot/@items/" + Functions.ItoA( (int)( PRESETIDX ) ) + "/status/shadow/@props/auxFilter"  ) ; 
                   __context__.SourceCodeLine = 411;
                   SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( ADDR.ToString())) ; 
                   } 
               
               else 
                   { 
                   __context__.SourceCodeLine = 415;
                   // ItoA renders the slot in decimal, so slot 7 produces
                   // ".../$slot/@items/7/status/@props/screenFilter".
                   ADDR  .UpdateValue ( "DeviceObject/preset/masterBank/$slot/@items/" + Functions.ItoA( (int)( PRESETIDX ) ) + "/status/@props/screenFilter"  ) ; 
                   __context__.SourceCodeLine = 416;
                   SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( ADDR.ToString())) ; 
                   __context__.SourceCodeLine = 417;
                   ADDR  .UpdateValue ( "DeviceObject/preset/masterBank/$slot/@items/" + Functions.ItoA( (int)( PRESETIDX ) ) + "/status/@props/auxFilter"  ) ; 
                   __context__.SourceCodeLine = 418;
                   SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( ADDR.ToString())) ; 
                   } 
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
        
        }
        
    public void PRESETSCREENFILTERCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        libEvnenix.ResponseStruct FILTER;
        FILTER  = new  libEvnenix.ResponseStruct();
        
        ushort I = 0;
        
        ushort SIZE = 0;
        
        CrestronString QUERY;
        QUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        // The value is parsed into FILTER before the execution context opens; from here on only
        // FILTER is read.
        libEvnenix.StringHelper.extractStringArrayFromValue( RESP.value .ToString(), ref FILTER) ; 
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 429;
               // An empty list sends nothing. The guard also keeps count - 1 from being computed
               // for zero.
               if ( Functions.TestForTrue  ( ( FILTER.count)  ) ) 
                   { 
                   __context__.SourceCodeLine = 431;
                   // SIZE is the last zero-based element, so the loop covers 0 to count - 1. A
                   // count of 3 visits 0, 1 and 2.
                   SIZE = (ushort) ( (FILTER.count - 1) ) ; 
                   __context__.SourceCodeLine = 432;
                   ushort __FN_FORSTART_VAL__1 = (ushort) (0) ;
                   ushort __FN_FOREND_VAL__1 = (ushort)SIZE; 
                   int __FN_FORSTEP_VAL__1 = (int)1; 
                   for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                       { 
                       __context__.SourceCodeLine = 434;
                       // Each element text is placed into the path as it stands. The message is a
                       // JSON replace operation sent raw, not wrapped with buildGetFunction.
                       QUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$screen/@items/" + FILTER . getElt ( I ) + "/control/@props/xTake\", \"value\":true}"  ) ; 
                       __context__.SourceCodeLine = 435;
                       SENDTODEVICE (  __context__ , QUERY) ; 
                       __context__.SourceCodeLine = 432;
                       } 
                   
                   } 
                
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
        
        }
        
    /// <summary>
    /// Auxiliary-screen counterpart of PRESETSCREENFILTERCALLBACK: each element of the parsed
    /// auxFilter list gets one xTake on $auxiliaryScreen, and an empty list sends nothing.
    /// </summary>
    public void PRESETAUXFILTERCALLBACK (  libEvnenix.ResponseStruct RESP ) 
        { 
        libEvnenix.ResponseStruct FILTER;
        FILTER  = new  libEvnenix.ResponseStruct();
        
        ushort I = 0;
        
        ushort SIZE = 0;
        
        CrestronString QUERY;
        QUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        libEvnenix.StringHelper.extractStringArrayFromValue( RESP.value .ToString(), ref FILTER) ; 
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 447;
               if ( Functions.TestForTrue  ( ( FILTER.count)  ) ) 
                   { 
                   __context__.SourceCodeLine = 449;
                   SIZE = (ushort) ( (FILTER.count - 1) ) ; 
                   __context__.SourceCodeLine = 450;
                   ushort __FN_FORSTART_VAL__1 = (ushort) (0) ;
                   ushort __FN_FOREND_VAL__1 = (ushort)SIZE; 
                   int __FN_FORSTEP_VAL__1 = (int)1; 
                   for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                       { 
                       __context__.SourceCodeLine = 452;
                       // Same message shape as the screen filter, with $auxiliaryScreen in the
                       // path.
                       QUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$auxiliaryScreen/@items/" + FILTER . getElt ( I ) + "/control/@props/xTake\", \"value\":true}"  ) ; 
                       __context__.SourceCodeLine = 453;
                       SENDTODEVICE (  __context__ , QUERY) ; 
                       __context__.SourceCodeLine = 450;
                       } 
                   
                   } 
                
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
        
        }
        
    /// <summary>
    /// Sends one load request asking the device to put a bank slot into a screen's PREVIEW or
    /// PROGRAM. ISSCREEN chooses the bank/$screen path or the auxBank/$auxiliaryScreen path. The
    /// replies come back through PRESETCALLEDCALLBACK and RECALLINGCALLBACK.
    /// </summary>
    private void APPLYRECALLPRESET (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ISSCREEN , ushort SCREENINDEX , ushort PRESETINDEX , CrestronString LOCATION ) 
        { 
        CrestronString QUERY;
        QUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        
        __context__.SourceCodeLine = 463;
        // Slots above 100 are rejected with ERR and nothing is sent. Slot 0 passes this check and
        // is sent as is.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (PRESETINDEX > 100) ))  ) ) 
            { 
            __context__.SourceCodeLine = 465;
            ERR (  __context__ , "Preset is not available", "") ; 
            __context__.SourceCodeLine = 466;
            return ; 
            } 
         
        
        __context__.SourceCodeLine = 468;
        if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
            {
            __context__.SourceCodeLine = 469;
            // Load paths put the slot before the screen. For example, slot 5, screen 2, PREVIEW
            // gives
            // ".../bank/control/load/$slot/@items/5/$screen/@items/2/$preset/@items/PREVIEW/@props/xRequest".
            QUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/bank/control/load/$slot/@items/" + Functions.ItoA( (int)( PRESETINDEX ) ) + "/$screen/@items/" + Functions.ItoA( (int)( SCREENINDEX ) ) + "/$preset/@items/" + LOCATION + "/@props/xRequest\", \"value\":true}"  ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 471;
            QUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/auxBank/control/load/$slot/@items/" + Functions.ItoA( (int)( PRESETINDEX ) ) + "/$auxiliaryScreen/@items/" + Functions.ItoA( (int)( SCREENINDEX ) ) + "/$preset/@items/" + LOCATION + "/@props/xRequest\", \"value\":true}"  ) ; 
            }
        
        __context__.SourceCodeLine = 472;
        SENDTODEVICE (  __context__ , QUERY) ; 
        
        }
        
    /// <summary>
    /// Sends one save request that stores a screen's PREVIEW or PROGRAM content into a bank slot.
    /// It has the same 100-slot limit and the same screen/auxiliary choice as APPLYRECALLPRESET.
    /// </summary>
    private void APPLYSAVEPRESET (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ISSCREEN , ushort SCREENINDEX , ushort PRESETINDEX , CrestronString LOCATION ) 
        { 
        CrestronString QUERY;
        QUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        
        __context__.SourceCodeLine = 478;
        // The same range rule as recall: above 100 is an error with nothing sent, and 0 is allowed
        // through.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (PRESETINDEX > 100) ))  ) ) 
            { 
            __context__.SourceCodeLine = 480;
            ERR (  __context__ , "Preset is not available", "") ; 
            __context__.SourceCodeLine = 481;
            return ; 
            } 
         
        
        __context__.SourceCodeLine = 483;
        if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
            {
            __context__.SourceCodeLine = 484;
            // Save paths order the parts screen, then layer, then slot, the reverse of load. For
            // example, screen 2, PROGRAM, slot 5 gives
            // ".../save/$screen/@items/2/$preset/@items/PROGRAM/$slot/@items/5/@props/xRequest".
            QUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/bank/control/save/$screen/@items/" + Functions.ItoA( (int)( SCREENINDEX ) ) + "/$preset/@items/" + LOCATION + "/$slot/@items/" + Functions.ItoA( (int)( PRESETINDEX ) ) + "/@props/xRequest\", \"value\":true}"  ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 486;
            QUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/auxBank/control/save/$auxiliaryScreen/@items/" + Functions.ItoA( (int)( SCREENINDEX ) ) + "/$preset/@items/" + LOCATION + "/$slot/@items/" + Functions.ItoA( (int)( PRESETINDEX ) ) + "/@props/xRequest\", \"value\":true}"  ) ; 
            }
        
        __context__.SourceCodeLine = 487;
        SENDTODEVICE (  __context__ , QUERY) ; 
        
        }
        
    /// <summary>
    /// Polls everything the feedback outputs show: isValid for 100 screen and 100 auxiliary slots,
    /// 50 master slots, then T-bar position, both layers' memoryId and both layers' isModified for
    /// 4 screens and 5 auxiliary screens. That makes 200 + 50 + 20 + 25 = 295 messages. The replies
    /// fill the outputs through the registered callbacks, and valid slots trigger further label and
    /// size queries.
    /// </summary>
    private void REFRESHINFOSFN (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__ ) 
        { 
        ushort INDEX = 0;
        
        CrestronString QUERY;
        QUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        
        __context__.SourceCodeLine = 494;
        ushort __FN_FORSTART_VAL__1 = (ushort) (1) ;
        ushort __FN_FOREND_VAL__1 = (ushort)100; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // Screen and auxiliary isValid requests are interleaved for each slot number, 1 to 100.
        for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 496;
            MakeString ( QUERY , "DeviceObject/preset/bank/$slot/@items/{0:d}/status/@props/isValid" , (short)INDEX ) ; 
            __context__.SourceCodeLine = 497;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 498;
            MakeString ( QUERY , "DeviceObject/preset/auxBank/$slot/@items/{0:d}/status/@props/isValid" , (short)INDEX ) ; 
            __context__.SourceCodeLine = 499;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 494;
            } 
        
        __context__.SourceCodeLine = 501;
        ushort __FN_FORSTART_VAL__2 = (ushort) (1) ;
        ushort __FN_FOREND_VAL__2 = (ushort)50; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        // Master slots run 1 to 50, matching the 50-entry master availability and label arrays.
        for ( INDEX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__2) && (INDEX  <= __FN_FOREND_VAL__2) ) : ( (INDEX  <= __FN_FORSTART_VAL__2) && (INDEX  >= __FN_FOREND_VAL__2) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 503;
            MakeString ( QUERY , "DeviceObject/preset/masterBank/$slot/@items/{0:d}/status/@props/isValid" , (short)INDEX ) ; 
            __context__.SourceCodeLine = 504;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 501;
            } 
        
        __context__.SourceCodeLine = 507;
        ushort __FN_FORSTART_VAL__3 = (ushort) (1) ;
        ushort __FN_FOREND_VAL__3 = (ushort)4; 
        int __FN_FORSTEP_VAL__3 = (int)1; 
        // tbarPosition is requested ahead of memoryId and isModified for each screen.
        // LASTPRESETCALLEDCALLBACK and PRESETMODIFICATIONCALLBACK read the T-bar list to place
        // their replies, so an earlier position reply lets them use the current layer mapping.
        for ( INDEX  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__3) && (INDEX  <= __FN_FOREND_VAL__3) ) : ( (INDEX  <= __FN_FORSTART_VAL__3) && (INDEX  >= __FN_FOREND_VAL__3) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__3) 
            { 
            __context__.SourceCodeLine = 508;
            QUERY  .UpdateValue ( "DeviceObject/transition/$screen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/status/@props/tbarPosition"  ) ; 
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 509;
            QUERY  .UpdateValue ( "DeviceObject/$screen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/DOWN/status/@props/memoryId"  ) ; 
            __context__.SourceCodeLine = 510;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 511;
            QUERY  .UpdateValue ( "DeviceObject/$screen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/UP/status/@props/memoryId"  ) ; 
            __context__.SourceCodeLine = 512;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 513;
            QUERY  .UpdateValue ( "DeviceObject/$screen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/DOWN/status/@props/isModified"  ) ; 
            __context__.SourceCodeLine = 514;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 515;
            QUERY  .UpdateValue ( "DeviceObject/$screen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/UP/status/@props/isModified"  ) ; 
            __context__.SourceCodeLine = 516;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 507;
            } 
        
        __context__.SourceCodeLine = 518;
        ushort __FN_FORSTART_VAL__4 = (ushort) (1) ;
        ushort __FN_FOREND_VAL__4 = (ushort)5; 
        int __FN_FORSTEP_VAL__4 = (int)1; 
        // Auxiliary screens run 1 to 5, the same five entries as the auxiliary command and
        // feedback arrays.
        for ( INDEX  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__4) && (INDEX  <= __FN_FOREND_VAL__4) ) : ( (INDEX  <= __FN_FORSTART_VAL__4) && (INDEX  >= __FN_FOREND_VAL__4) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__4) 
            { 
            __context__.SourceCodeLine = 519;
            QUERY  .UpdateValue ( "DeviceObject/transition/$auxiliaryScreen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/status/@props/tbarPosition"  ) ; 
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 520;
            QUERY  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/DOWN/status/@props/memoryId"  ) ; 
            __context__.SourceCodeLine = 521;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 522;
            QUERY  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/UP/status/@props/memoryId"  ) ; 
            __context__.SourceCodeLine = 523;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 524;
            QUERY  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/DOWN/status/@props/isModified"  ) ; 
            __context__.SourceCodeLine = 525;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 526;
            QUERY  .UpdateValue ( "DeviceObject/$auxiliaryScreen/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/$preset/@items/UP/status/@props/isModified"  ) ; 
            __context__.SourceCodeLine = 527;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( QUERY.ToString())) ; 
            __context__.SourceCodeLine = 518;
            } 
        
        }
        
    /// <summary>
    /// Entry point handed to the library as retrieveInfoFn. It opens an execution context, because
    /// the call does not come from a signal, and then runs the full refresh.
    /// </summary>
    public void REFRESHINFOSCALLBACK (  ) 
        { 
        
        
        { 
           SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode(); 
           try 
               { 
               __context__.SourceCodeLine = 530;
               REFRESHINFOSFN (  __context__  ) ; 
               
               }
               
           finally 
               { 
               ObjectFinallyHandler(); }
           
           }
           
       
        }
        
    /// <summary>
    /// A push on REFRESHINFOS runs the same full poll as the library hook, inside the signal's own
    /// context. Expect about three seconds of paced sending.
    /// </summary>
    object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 536;
            REFRESHINFOSFN (  __context__  ) ; 
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Each push flips saving mode, so pressing twice cancels it. The next preset command, of any
    /// kind, consumes the mode.
    /// </summary>
    object SAVEPRESET_CMD_OnPush_1 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 540;
            SAVINGMODE_FB.Value = (ushort) ( Functions.Not( SAVINGMODE_FB.Value ) ) ; 
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Starts the master take chain for the slot currently on MASTERPREVPRESET_CMD[1] by asking for
    /// its isShadow status. PRESETISSHADOWCALLBACK and the filter callbacks then carry out the
    /// take. The program-side master value is not used here.
    /// </summary>
    object TAKEMASTERPRESET_CMD_OnPush_2 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            CrestronString RESQUERY;
            RESQUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
            
            
            __context__.SourceCodeLine = 545;
            // A zero slot sends nothing; any nonzero value is sent without a range check.
            if ( Functions.TestForTrue  ( ( MASTERPREVPRESET_CMD[ 1 ] .UshortValue)  ) ) 
                { 
                __context__.SourceCodeLine = 547;
                RESQUERY  .UpdateValue ( "DeviceObject/preset/masterBank/$slot/@items/" + Functions.ItoA( (int)( MASTERPREVPRESET_CMD[ 1 ] .UshortValue ) ) + "/status/@props/isShadow"  ) ; 
                __context__.SourceCodeLine = 548;
                SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( RESQUERY.ToString())) ; 
                } 
            
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// A change on any screen preview command element saves or recalls the screen preset given by
    /// the new value. Example: element 3 set to 8 with saving mode off recalls bank slot 8 into
    /// screen 3's PREVIEW.
    /// </summary>
    object SCREENPREVPRESET_CMD_OnChange_3 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort INDEX = 0;
            
            
            __context__.SourceCodeLine = 554;
            // Returns the 1-based element that changed, which becomes the screen index in the
            // device path.
            INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
            __context__.SourceCodeLine = 555;
            // Saving mode is cleared before the save is sent, so only this one command saves and
            // the following ones recall.
            if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                { 
                __context__.SourceCodeLine = 557;
                SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 558;
                APPLYSAVEPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), (ushort)( SCREENPREVPRESET_CMD[ INDEX ] .UshortValue ), "PREVIEW" ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 561;
                APPLYRECALLPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), (ushort)( SCREENPREVPRESET_CMD[ INDEX ] .UshortValue ), "PREVIEW" ) ; 
                } 
            
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Program-side twin of SCREENPREVPRESET_CMD_OnChange_3: it saves or recalls with location
    /// "PROGRAM" for the screen whose element changed.
    /// </summary>
    object SCREENPRGPRESET_CMD_OnChange_4 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort INDEX = 0;
            
            
            __context__.SourceCodeLine = 566;
            INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
            __context__.SourceCodeLine = 567;
            if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                { 
                __context__.SourceCodeLine = 569;
                SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 570;
                APPLYSAVEPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), (ushort)( SCREENPRGPRESET_CMD[ INDEX ] .UshortValue ), "PROGRAM" ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 573;
                APPLYRECALLPRESET (  __context__ , (ushort)( 1 ), (ushort)( INDEX ), (ushort)( SCREENPRGPRESET_CMD[ INDEX ] .UshortValue ), "PROGRAM" ) ; 
                } 
            
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Auxiliary preview commands, elements 1 to 5. ISSCREEN 0 sends the auxBank/$auxiliaryScreen
    /// form of the save or load path.
    /// </summary>
    object AUXPREVPRESET_CMD_OnChange_5 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort INDEX = 0;
            
            
            __context__.SourceCodeLine = 578;
            INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
            __context__.SourceCodeLine = 579;
            if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                { 
                __context__.SourceCodeLine = 581;
                SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 582;
                APPLYSAVEPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), (ushort)( AUXPREVPRESET_CMD[ INDEX ] .UshortValue ), "PREVIEW" ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 585;
                APPLYRECALLPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), (ushort)( AUXPREVPRESET_CMD[ INDEX ] .UshortValue ), "PREVIEW" ) ; 
                } 
            
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Auxiliary program commands: auxBank paths with location "PROGRAM", otherwise the same
    /// save-or-recall choice as the other handlers.
    /// </summary>
    object AUXPRGPRESET_CMD_OnChange_6 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort INDEX = 0;
            
            
            __context__.SourceCodeLine = 590;
            INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
            __context__.SourceCodeLine = 591;
            if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                { 
                __context__.SourceCodeLine = 593;
                SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 594;
                APPLYSAVEPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), (ushort)( AUXPRGPRESET_CMD[ INDEX ] .UshortValue ), "PROGRAM" ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 597;
                APPLYRECALLPRESET (  __context__ , (ushort)( 0 ), (ushort)( INDEX ), (ushort)( AUXPRGPRESET_CMD[ INDEX ] .UshortValue ), "PROGRAM" ) ; 
                } 
            
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Master preview command. In saving mode it sends two messages, the save mode SAVE_FROM_PRW
    /// and then an xRequest on the slot. Otherwise it sends one load request into PREVIEW. The
    /// master bank has no 100-slot check here, and the value goes into the path as is.
    /// </summary>
    object MASTERPREVPRESET_CMD_OnChange_7 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            CrestronString RESQUERY;
            RESQUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
            
            
            __context__.SourceCodeLine = 603;
            // Saving mode is cleared first, so a second change right after it recalls instead of
            // saving again.
            if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                { 
                __context__.SourceCodeLine = 604;
                SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 605;
                // The mode write is sent, with its Delay step, before the slot request, so the
                // device receives the mode first.
                RESQUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/masterBank/control/save/@props/mode\", \"value\":\"SAVE_FROM_PRW\"}"  ) ; 
                __context__.SourceCodeLine = 606;
                SENDTODEVICE (  __context__ , RESQUERY) ; 
                __context__.SourceCodeLine = 607;
                // The array has one element, so element 1 is read directly rather than through
                // GetLastModifiedArrayIndex.
                RESQUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/masterBank/control/save/$slot/@items/" + Functions.ItoA( (int)( MASTERPREVPRESET_CMD[ 1 ] .UshortValue ) ) + "/@props/xRequest\", \"value\":true}"  ) ; 
                __context__.SourceCodeLine = 608;
                SENDTODEVICE (  __context__ , RESQUERY) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 612;
                RESQUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/masterBank/control/load/$slot/@items/" + Functions.ItoA( (int)( MASTERPREVPRESET_CMD[ 1 ] .UshortValue ) ) + "/$preset/@items/PREVIEW/@props/xRequest\", \"value\":true}"  ) ; 
                __context__.SourceCodeLine = 613;
                SENDTODEVICE (  __context__ , RESQUERY) ; 
                } 
            
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Master program command: the same two-step save with mode SAVE_FROM_PRG, or a load into
    /// PROGRAM. INDEX can only be 1, because the array has a single element.
    /// </summary>
    object MASTERPRGPRESET_CMD_OnChange_8 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort INDEX = 0;
            
            CrestronString RESQUERY;
            RESQUERY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
            
            
            __context__.SourceCodeLine = 621;
            INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
            __context__.SourceCodeLine = 622;
            if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
                { 
                __context__.SourceCodeLine = 623;
                SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 624;
                RESQUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/masterBank/control/save/@props/mode\", \"value\":\"SAVE_FROM_PRG\"}"  ) ; 
                __context__.SourceCodeLine = 625;
                SENDTODEVICE (  __context__ , RESQUERY) ; 
                __context__.SourceCodeLine = 626;
                RESQUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/masterBank/control/save/$slot/@items/" + Functions.ItoA( (int)( MASTERPRGPRESET_CMD[ INDEX ] .UshortValue ) ) + "/@props/xRequest\", \"value\":true}"  ) ; 
                __context__.SourceCodeLine = 627;
                SENDTODEVICE (  __context__ , RESQUERY) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 631;
                RESQUERY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/masterBank/control/load/$slot/@items/" + Functions.ItoA( (int)( MASTERPRGPRESET_CMD[ INDEX ] .UshortValue ) ) + "/$preset/@items/PROGRAM/@props/xRequest\", \"value\":true}"  ) ; 
                __context__.SourceCodeLine = 632;
                SENDTODEVICE (  __context__ , RESQUERY) ; 
                } 
            
            
        
    
    
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Builds one CallbackRegister named after the log tag. It adds each device path template
    /// followed directly by the callback that handles it, sets the refresh hook, and registers the
    /// whole set with libEvnenix. Every pair here keeps that order (template added, then parserFn
    /// assigned), so new pairs should follow it.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        CrestronString TEMPLATESTR;
        TEMPLATESTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 256, this );
        
        libEvnenix.parser.CallbackRegister CALLBACKS;
        CALLBACKS  = new libEvnenix.parser.CallbackRegister();
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 644;
            CALLBACKS . name = "EvnenixScreenPreset" ; 
            __context__.SourceCodeLine = 645;
            // Registration waits until signal initialization is done, so callbacks cannot write
            // outputs before they exist.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 649;
            // Each _?_VAL_!_ marks a part of the path captured into the reply's dataElts, in
            // order. The surrounding quotes are part of the template text.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/masterBank/control/load/$slot/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/xRequest\""  ) ; 
            __context__.SourceCodeLine = 650;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 651;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( MASTERPRESETCALLEDCALLBACK ) ;
            __context__.SourceCodeLine = 654;
            // Five captures: bank, slot, screen kind, screen index and layer. PRESETCALLEDCALLBACK
            // reads all five positions.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/_?_VAL_!_/control/load/$slot/@items/_?_VAL_!_/_?_VAL_!_/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/xRequest\""  ) ; 
            __context__.SourceCodeLine = 655;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 656;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETCALLEDCALLBACK ) ;
            __context__.SourceCodeLine = 659;
            // Matches both $screen and $auxiliaryScreen isModified paths;
            // PRESETMODIFICATIONCALLBACK tells them apart by element 0.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/_?_VAL_!_/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/status/@props/isModified\""  ) ; 
            __context__.SourceCodeLine = 660;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 661;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETMODIFICATIONCALLBACK ) ;
            __context__.SourceCodeLine = 663;
            // One template serves bank, auxBank and masterBank isValid replies, because the bank
            // name is a capture.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/_?_VAL_!_/$slot/@items/_?_VAL_!_/status/@props/isValid\""  ) ; 
            __context__.SourceCodeLine = 664;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 665;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( ISVALIDCALLBACK ) ;
            __context__.SourceCodeLine = 667;
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/_?_VAL_!_/$slot/@items/_?_VAL_!_/control/@props/label\""  ) ; 
            __context__.SourceCodeLine = 668;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 669;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( LABELCALLBACK ) ;
            __context__.SourceCodeLine = 671;
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/_?_VAL_!_/$slot/@items/_?_VAL_!_/status/@props/screenWidth\""  ) ; 
            __context__.SourceCodeLine = 672;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 673;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( WIDTHCALLBACK ) ;
            __context__.SourceCodeLine = 675;
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/_?_VAL_!_/$slot/@items/_?_VAL_!_/status/@props/screenHeight\""  ) ; 
            __context__.SourceCodeLine = 676;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 677;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( HEIGHTCALLBACK ) ;
            __context__.SourceCodeLine = 679;
            // This isLoading template lists $screen literally in the path, unlike the load-request
            // template above it.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/_?_VAL_!_/control/load/$slot/@items/_?_VAL_!_/$screen/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/isLoading\""  ) ; 
            __context__.SourceCodeLine = 680;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 681;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( RECALLINGCALLBACK ) ;
            __context__.SourceCodeLine = 684;
            // The master slot is the only capture, which is why PRESETISSHADOWCALLBACK reads
            // element 0.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/masterBank/$slot/@items/_?_VAL_!_/status/@props/isShadow\""  ) ; 
            __context__.SourceCodeLine = 685;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 686;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETISSHADOWCALLBACK ) ;
            __context__.SourceCodeLine = 688;
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/masterBank/$slot/@items/_?_VAL_!_/status/@props/screenFilter\""  ) ; 
            __context__.SourceCodeLine = 689;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 690;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETSCREENFILTERCALLBACK ) ;
            __context__.SourceCodeLine = 692;
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/masterBank/$slot/@items/_?_VAL_!_/status/@props/auxFilter\""  ) ; 
            __context__.SourceCodeLine = 693;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 694;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETAUXFILTERCALLBACK ) ;
            __context__.SourceCodeLine = 696;
            // The shadow filter paths go to the same two filter callbacks as the plain ones, so a
            // take behaves the same whichever branch PRESETISSHADOWCALLBACK chose.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/masterBank/$slot/@items/_?_VAL_!_/status/shadow/@props/screenFilter\""  ) ; 
            __context__.SourceCodeLine = 697;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 698;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETSCREENFILTERCALLBACK ) ;
            __context__.SourceCodeLine = 700;
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preset/masterBank/$slot/@items/_?_VAL_!_/status/shadow/@props/auxFilter\""  ) ; 
            __context__.SourceCodeLine = 701;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 702;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETAUXFILTERCALLBACK ) ;
            __context__.SourceCodeLine = 705;
            // T-bar replies for both transition kinds, whose captures are the kind and the screen
            // index.
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/transition/_?_VAL_!_/@items/_?_VAL_!_/status/@props/tbarPosition\""  ) ; 
            __context__.SourceCodeLine = 706;
            CALLBACKS . addParserTemplate ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 707;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( TBARSTATECALLBACK ) ;
            __context__.SourceCodeLine = 711;
            TEMPLATESTR  .UpdateValue ( "\"DeviceObject/_?_VAL_!_/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/status/@props/memoryId\""  ) ; 
            __context__.SourceCodeLine = 712;
            // Unlike every other template here, memoryId is added with addParserTemplateNoRegister
            // before its callback is assigned.
            CALLBACKS . addParserTemplateNoRegister ( TEMPLATESTR.ToString() ) ; 
            __context__.SourceCodeLine = 713;
            CALLBACKS . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction( LASTPRESETCALLEDCALLBACK ) ;
            __context__.SourceCodeLine = 716;
            // The refresh hook, which the library can call to run REFRESHINFOSFN.
            CALLBACKS . retrieveInfoFn = new libEvnenix.parser.CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK ) ;
            __context__.SourceCodeLine = 717;
            // Hands the completed register to libEvnenix; templates and callbacks added after this
            // line are not part of what was passed.
            libEvnenix.EvnenixInterface.addFunctionRegister ( CALLBACKS ) ; 
            
            
        }
        
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
            
        }
        finally
        { ObjectFinallyHandler(); }
        return __obj__;
    
        }
        
    /// <summary>
    /// Creates every signal object, registers each one under its index constant, and attaches the
    /// input handlers. Arrays are 1-based: element i+1 gets index start + i, so
    /// SCREENPRESETAVAILABLE_FB[1] is output 3 and [100] is output 102.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Five entries so screen indexes 1 to 4 can be used directly. Entry 0 is never written by
        // TBARSTATECALLBACK, which returns on index 0.
        SCREENTBARPOSITIONLIST  = new STTBAR[ 5 ];
        for( uint i = 0; i < 5; i++ )
        {
            SCREENTBARPOSITIONLIST [i] = new STTBAR( this, true );
            SCREENTBARPOSITIONLIST [i] .PopulateCustomAttributeList( false );
            
        }
        
        // Six entries for auxiliary screen indexes 1 to 5, with entry 0 unused by
        // TBARSTATECALLBACK in the same way.
        AUXTBARPOSITIONLIST  = new STTBAR[ 6 ];
        for( uint i = 0; i < 6; i++ )
        {
            AUXTBARPOSITIONLIST [i] = new STTBAR( this, true );
            AUXTBARPOSITIONLIST [i] .PopulateCustomAttributeList( false );
            
        }
        
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        TAKEMASTERPRESET_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKEMASTERPRESET_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( TAKEMASTERPRESET_CMD__DigitalInput__, TAKEMASTERPRESET_CMD );
        
        SAVEPRESET_CMD = new Crestron.Logos.SplusObjects.DigitalInput( SAVEPRESET_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( SAVEPRESET_CMD__DigitalInput__, SAVEPRESET_CMD );
        
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        RECALLING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( RECALLING_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( RECALLING_FB__DigitalOutput__, RECALLING_FB );
        
        SAVINGMODE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SAVINGMODE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SAVINGMODE_FB__DigitalOutput__, SAVINGMODE_FB );
        
        // The availability arrays use the same 100, 100 and 50 sizes as the REFRESHINFOSFN slot
        // loops and the limit checked in APPLYRECALLPRESET and APPLYSAVEPRESET.
        SCREENPRESETAVAILABLE_FB = new InOutArray<DigitalOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            SCREENPRESETAVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SCREENPRESETAVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SCREENPRESETAVAILABLE_FB__DigitalOutput__ + i, SCREENPRESETAVAILABLE_FB[i+1] );
        }
        
        AUXPRESETAVAILABLE_FB = new InOutArray<DigitalOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            AUXPRESETAVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AUXPRESETAVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AUXPRESETAVAILABLE_FB__DigitalOutput__ + i, AUXPRESETAVAILABLE_FB[i+1] );
        }
        
        MASTERPRESETAVAILABLE_FB = new InOutArray<DigitalOutput>( 50, this );
        for( uint i = 0; i < 50; i++ )
        {
            MASTERPRESETAVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( MASTERPRESETAVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( MASTERPRESETAVAILABLE_FB__DigitalOutput__ + i, MASTERPRESETAVAILABLE_FB[i+1] );
        }
        
        SCREENPREVIEWPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            SCREENPREVIEWPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, SCREENPREVIEWPRESETMODIFIED_FB[i+1] );
        }
        
        SCREENPROGRAMPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            SCREENPROGRAMPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, SCREENPROGRAMPRESETMODIFIED_FB[i+1] );
        }
        
        AUXPREVIEWPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            AUXPREVIEWPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, AUXPREVIEWPRESETMODIFIED_FB[i+1] );
        }
        
        AUXPROGRAMPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            AUXPROGRAMPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, AUXPROGRAMPRESETMODIFIED_FB[i+1] );
        }
        
        // Command inputs: 4 screen and 5 auxiliary elements per side and one each for master.
        // These are the same counts as the feedback arrays they correspond to.
        SCREENPREVPRESET_CMD = new InOutArray<AnalogInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            // Each input also receives its array's start constant alongside its own index.
            SCREENPREVPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREENPREVPRESET_CMD__AnalogSerialInput__ + i, SCREENPREVPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SCREENPREVPRESET_CMD__AnalogSerialInput__ + i, SCREENPREVPRESET_CMD[i+1] );
        }
        
        SCREENPRGPRESET_CMD = new InOutArray<AnalogInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            SCREENPRGPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREENPRGPRESET_CMD__AnalogSerialInput__ + i, SCREENPRGPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SCREENPRGPRESET_CMD__AnalogSerialInput__ + i, SCREENPRGPRESET_CMD[i+1] );
        }
        
        AUXPREVPRESET_CMD = new InOutArray<AnalogInput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            AUXPREVPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( AUXPREVPRESET_CMD__AnalogSerialInput__ + i, AUXPREVPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AUXPREVPRESET_CMD__AnalogSerialInput__ + i, AUXPREVPRESET_CMD[i+1] );
        }
        
        AUXPRGPRESET_CMD = new InOutArray<AnalogInput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            AUXPRGPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( AUXPRGPRESET_CMD__AnalogSerialInput__ + i, AUXPRGPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AUXPRGPRESET_CMD__AnalogSerialInput__ + i, AUXPRGPRESET_CMD[i+1] );
        }
        
        MASTERPREVPRESET_CMD = new InOutArray<AnalogInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            MASTERPREVPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( MASTERPREVPRESET_CMD__AnalogSerialInput__ + i, MASTERPREVPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MASTERPREVPRESET_CMD__AnalogSerialInput__ + i, MASTERPREVPRESET_CMD[i+1] );
        }
        
        MASTERPRGPRESET_CMD = new InOutArray<AnalogInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            MASTERPRGPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( MASTERPRGPRESET_CMD__AnalogSerialInput__ + i, MASTERPRGPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MASTERPRGPRESET_CMD__AnalogSerialInput__ + i, MASTERPRGPRESET_CMD[i+1] );
        }
        
        SCREENPREVPRESET_FB = new InOutArray<AnalogOutput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            SCREENPREVPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENPREVPRESET_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCREENPREVPRESET_FB__AnalogSerialOutput__ + i, SCREENPREVPRESET_FB[i+1] );
        }
        
        SCREENPRGPRESET_FB = new InOutArray<AnalogOutput>( 4, this );
        for( uint i = 0; i < 4; i++ )
        {
            SCREENPRGPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENPRGPRESET_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCREENPRGPRESET_FB__AnalogSerialOutput__ + i, SCREENPRGPRESET_FB[i+1] );
        }
        
        AUXPREVPRESET_FB = new InOutArray<AnalogOutput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            AUXPREVPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUXPREVPRESET_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( AUXPREVPRESET_FB__AnalogSerialOutput__ + i, AUXPREVPRESET_FB[i+1] );
        }
        
        AUXPROGRAMPRESET_FB = new InOutArray<AnalogOutput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            AUXPROGRAMPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUXPROGRAMPRESET_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( AUXPROGRAMPRESET_FB__AnalogSerialOutput__ + i, AUXPROGRAMPRESET_FB[i+1] );
        }
        
        MASTERPREVIEWPRESET_FB = new InOutArray<AnalogOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            MASTERPREVIEWPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( MASTERPREVIEWPRESET_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( MASTERPREVIEWPRESET_FB__AnalogSerialOutput__ + i, MASTERPREVIEWPRESET_FB[i+1] );
        }
        
        MASTERPROGRAMPRESET_FB = new InOutArray<AnalogOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            MASTERPROGRAMPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( MASTERPROGRAMPRESET_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( MASTERPROGRAMPRESET_FB__AnalogSerialOutput__ + i, MASTERPROGRAMPRESET_FB[i+1] );
        }
        
        SCREENPRESETSCREENWIDTH_FB = new InOutArray<AnalogOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            SCREENPRESETSCREENWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENPRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCREENPRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, SCREENPRESETSCREENWIDTH_FB[i+1] );
        }
        
        SCREENPRESET_SCREENHEIGHT_FB = new InOutArray<AnalogOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            SCREENPRESET_SCREENHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENPRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCREENPRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, SCREENPRESET_SCREENHEIGHT_FB[i+1] );
        }
        
        AUXPRESETSCREENWIDTH_FB = new InOutArray<AnalogOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            AUXPRESETSCREENWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUXPRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( AUXPRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, AUXPRESETSCREENWIDTH_FB[i+1] );
        }
        
        AUXPRESET_SCREENHEIGHT_FB = new InOutArray<AnalogOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            AUXPRESET_SCREENHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUXPRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( AUXPRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, AUXPRESET_SCREENHEIGHT_FB[i+1] );
        }
        
        SCREENPRESETLABEL_FB = new InOutArray<StringOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            SCREENPRESETLABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SCREENPRESETLABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( SCREENPRESETLABEL_FB__AnalogSerialOutput__ + i, SCREENPRESETLABEL_FB[i+1] );
        }
        
        AUXPRESETLABEL_FB = new InOutArray<StringOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            AUXPRESETLABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( AUXPRESETLABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( AUXPRESETLABEL_FB__AnalogSerialOutput__ + i, AUXPRESETLABEL_FB[i+1] );
        }
        
        MASTERPRESETLABEL_FB = new InOutArray<StringOutput>( 50, this );
        for( uint i = 0; i < 50; i++ )
        {
            MASTERPRESETLABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( MASTERPRESETLABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( MASTERPRESETLABEL_FB__AnalogSerialOutput__ + i, MASTERPRESETLABEL_FB[i+1] );
        }
        
        // Digital inputs react on push only; releases run no code.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        SAVEPRESET_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEPRESET_CMD_OnPush_1, false ) );
        TAKEMASTERPRESET_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKEMASTERPRESET_CMD_OnPush_2, false ) );
        // All elements of a command array share one handler, which uses GetLastModifiedArrayIndex
        // to learn which element fired.
        for( uint i = 0; i < 4; i++ )
            SCREENPREVPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREENPREVPRESET_CMD_OnChange_3, false ) );
            
        for( uint i = 0; i < 4; i++ )
            SCREENPRGPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREENPRGPRESET_CMD_OnChange_4, false ) );
            
        for( uint i = 0; i < 5; i++ )
            AUXPREVPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUXPREVPRESET_CMD_OnChange_5, false ) );
            
        for( uint i = 0; i < 5; i++ )
            AUXPRGPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUXPRGPRESET_CMD_OnChange_6, false ) );
            
        for( uint i = 0; i < 1; i++ )
            MASTERPREVPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( MASTERPREVPRESET_CMD_OnChange_7, false ) );
            
        for( uint i = 0; i < 1; i++ )
            MASTERPRGPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( MASTERPRGPRESET_CMD_OnChange_8, false ) );
            
        // The storage structure's attribute list is filled before it is published as the module's
        // NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList ( true ) ;
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
    }
    
    public UserModuleClass_MIDRA_PRESETS_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Null test that returns an int, 1 for null and 0 otherwise.
    /// </summary>
    public int IsNull( object obj ) { return (  (obj == null) ? 1 : 0 ) ; }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool; Wait takes its
    /// timeout in milliseconds.
    /// </summary>
    public class __CEvent__ : Crestron.SimplSharp.CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait(int timeOutInMs) { return base.Wait(timeOutInMs) ? 1 : 0; }
    }
    
    /// <summary>
    /// Wraps CMutex in the same way: WaitForMutex reports success as 1 and failure as 0.
    /// </summary>
    public class __CMutex__ : Crestron.SimplSharp.CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
}

}
