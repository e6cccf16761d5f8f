/*
 * Turns the device's replies for one screen into feedback outputs, and sends the batch of read
 * requests that produce those replies. REFRESHINFOSFN builds paths from SCREENNAME and sends one
 * get request per property, while each callback takes one libEvnenix.ResponseStruct reply and
 * updates a feedback output, a text output or the shared FOREGROUND record. TBARSTATECALLBACK
 * decides which of the UP and DOWN presets counts as preview and which as program, storing that in
 * PREVIEWPOSITION and PROGRAMPOSITION, then schedules a refresh through a short wait. The source
 * and foreground callbacks compare the reply's first data element with PREVIEWPOSITION, so their
 * preview/program split depends on that value having been set. The foreground position callbacks
 * also read values stored by the other foreground callbacks.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_MIDRA_SCREEN_V1_0
{
    public partial class UserModuleClass_MIDRA_SCREEN_V1_0 : SplusObject
    {
        /// <summary>
        /// Parses the reply value as a number into NEWLAYERCOUNT, stops the LAYER_COUNT_TIMER wait
        /// and then applies the count through SETLAYERCOUNT. A value of "4" gives NEWLAYERCOUNT 4
        /// before SETLAYERCOUNT runs.
        /// </summary>
        public void LAYERCOUNTCALLBACK(libEvnenix.ResponseStruct RESP)
        { 
            try 
            { 
                // Each callback opens an execution context for the delegate thread and pairs it
                // with ObjectFinallyHandler in its finally block, so the handler runs even when
                // the body returns early or throws.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 365;
                NEWLAYERCOUNT = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
                __context__.SourceCodeLine = 366;
                // The wait is cancelled before SETLAYERCOUNT runs, so once a reply has arrived,
                // that timer's callback cannot also run.
                CancelWait ( "LAYER_COUNT_TIMER" ) ; 
                __context__.SourceCodeLine = 367;
                SETLAYERCOUNT (  __context__  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// Pulls the label text out of the raw reply value with extractValueString and writes it to
    /// element 1 of SCREENLABEL_TXT; nothing else in the reply is read.
    /// </summary>
    public void LABELCALLBACK(libEvnenix.ResponseStruct RESP)
        { 
            try 
            { 
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 371;
                SCREENLABEL_TXT [ 1]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP.value  .ToString()) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
        }
        
    
    /// <summary>
    /// Queues one get request per property of this screen; it does not wait for answers, which come
    /// back later through the callbacks in this class. A nonzero GETTBARPOSITION adds the
    /// transition-state query, and the wait callback below passes 0, so a refresh started from a
    /// T-bar reply leaves that query out. The per-layer loop uses the layer count from
    /// LAYERCOUNT_FB as it stands after the delay, not the count requested at the top of this
    /// method.
    /// </summary>
    private void REFRESHINFOSFN (  SplusExecutionContext __context__, ushort GETTBARPOSITION ) 
        { 
        ushort I = 0;
        CrestronString COMMAND;
        // COMMAND holds at most 5 characters, enough for any ushort layer index written as decimal
        // text (65535 has 5 digits).
        COMMAND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 5, this );
        
        CrestronString FUNCTIONCMD;
        // FUNCTIONCMD is rebuilt before every request, and each whole path, SCREENNAME included,
        // has to fit in its 256 characters.
        FUNCTIONCMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 379;
        // With SCREENNAME "S1" this reads
        // DeviceObject/preconfig/status/$state/@items/CURRENT/$screen/@items/S1/@props/layerCount,
        // the count that LAYERCOUNTCALLBACK consumes.
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/preconfig/status/$state/@items/CURRENT/$screen/@items/" + SCREENNAME + "/@props/layerCount"  ) ; 
        __context__.SourceCodeLine = 380;
        // The path is turned into text with ToString and wrapped by buildGetFunction before the
        // buffer is overwritten for the next request, so each request carries its own path.
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 382;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/canvas/status/size/@props"  ) ; 
        __context__.SourceCodeLine = 383;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 385;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/control/@props/label"  ) ; 
        __context__.SourceCodeLine = 386;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 387;
        // This branch runs only for a nonzero argument, so it is skipped in a refresh from the
        // wait callback, which passes 0.
        if ( Functions.TestForTrue  ( ( GETTBARPOSITION)  ) ) 
            { 
            __context__.SourceCodeLine = 390;
            FUNCTIONCMD  .UpdateValue ( "DeviceObject/transition/$screen/@items/" + SCREENNAME + "/status/@props/transition"  ) ; 
            __context__.SourceCodeLine = 391;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
            } 
        
        __context__.SourceCodeLine = 394;
        // The preset-toggle setting is always requested, whatever GETTBARPOSITION is; its reply
        // sets TAKE_TOGGLEMODEENABLED_FB through TAKEMODECALLBACK.
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/transition/$screen/@items/" + SCREENNAME + "/control/@props/enablePresetToggle"  ) ; 
        __context__.SourceCodeLine = 395;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 396;
        // Pauses before LAYERCOUNT_FB is read. The loop then uses whatever value that feedback
        // holds after the pause.
        Functions.Delay (  (int) ( 70 ) ) ; 
        __context__.SourceCodeLine = 398;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        // The bound is read once, before the first pass. With LAYERCOUNT_FB at 3 the loop requests
        // layers 1, 2 and 3. At 0 the test 1 <= 0 fails at once, so no layer is requested.
        ushort __FN_FOREND_VAL__1 = (ushort)LAYERCOUNT_FB.Value;
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 400;
            // The index is passed as text, e.g. layer 2 becomes "2", and RETRIEVELAYERINFOS builds
            // that layer's requests from it.
            COMMAND  .UpdateValue ( Functions.ItoA (  (int) ( I ) )  ) ; 
            __context__.SourceCodeLine = 401;
            RETRIEVELAYERINFOS (  __context__ , COMMAND) ; 
            __context__.SourceCodeLine = 398;
            } 
        
        __context__.SourceCodeLine = 404;
        // From here each property is requested for both the UP and the DOWN preset. The replies do
        // not say preview or program; the callbacks compare the UP/DOWN element with
        // PREVIEWPOSITION to decide.
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/UP/background/source/@props/set"  ) ; 
        __context__.SourceCodeLine = 405;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 406;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/DOWN/background/source/@props/set"  ) ; 
        __context__.SourceCodeLine = 407;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 409;
        // Frame, vertical and horizontal position, content width and height of the top layer
        // follow, each as an UP and DOWN pair of requests.
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/UP/top/source/@props/frame"  ) ; 
        __context__.SourceCodeLine = 410;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 411;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/DOWN/top/source/@props/frame"  ) ; 
        __context__.SourceCodeLine = 412;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 414;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/UP/top/position/@props/posV"  ) ; 
        __context__.SourceCodeLine = 415;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 416;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/DOWN/top/position/@props/posV"  ) ; 
        __context__.SourceCodeLine = 417;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 419;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/UP/top/position/@props/posH"  ) ; 
        __context__.SourceCodeLine = 420;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 421;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/DOWN/top/position/@props/posH"  ) ; 
        __context__.SourceCodeLine = 422;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 424;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/UP/top/status/@props/contentWidth"  ) ; 
        __context__.SourceCodeLine = 425;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 426;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/DOWN/top/status/@props/contentWidth"  ) ; 
        __context__.SourceCodeLine = 427;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 429;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/UP/top/status/@props/contentHeight"  ) ; 
        __context__.SourceCodeLine = 430;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 431;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/DOWN/top/status/@props/contentHeight"  ) ; 
        __context__.SourceCodeLine = 432;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 435;
        // Audio source is read per preset, UP then DOWN, like the layer properties above.
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/UP/audio/status/@props/source"  ) ; 
        __context__.SourceCodeLine = 436;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 437;
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/DOWN/audio/status/@props/source"  ) ; 
        __context__.SourceCodeLine = 438;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 441;
        // The audio mode belongs to the screen rather than a preset, so it is asked for once.
        FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/audio/control/@props/mode"  ) ; 
        __context__.SourceCodeLine = 442;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
        __context__.SourceCodeLine = 445;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort) ( 4 ) ;
        int __FN_FORSTEP_VAL__2 = (int)1; 
        // Always runs exactly four passes, sending a topFrame and a backFrame librarySlot request
        // for items 1 to 4, eight requests in all, whatever the layer count is.
        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 447;
            // For I = 3 and SCREENNAME "S1" the path is
            // DeviceObject/$screen/@items/S1/$topFrame/@items/3/control/@props/librarySlot.
            FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$topFrame/@items/" + Functions.ItoA (  (int) ( I ) ) + "/control/@props/librarySlot"  ) ; 
            __context__.SourceCodeLine = 448;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
            __context__.SourceCodeLine = 449;
            FUNCTIONCMD  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$backFrame/@items/" + Functions.ItoA (  (int) ( I ) ) + "/control/@props/librarySlot"  ) ; 
            __context__.SourceCodeLine = 450;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( FUNCTIONCMD  .ToString() ))  ; 
            __context__.SourceCodeLine = 445;
            } 
        
        }
        
    /// <summary>
    /// Handles a transition-state reply. It goes on only when data element 0 contains "$screen" and
    /// data element 1 is exactly SCREENNAME. It then picks preview and program from the reply value
    /// and, when the value is recognised, schedules a refresh without the transition query. Any
    /// other value leaves both positions as they were and schedules nothing.
    /// </summary>
    public void TBARSTATECALLBACK(libEvnenix.ResponseStruct RESP)
        { 
        ushort MODEFLAG = 0;
        CrestronString TEMPSTRING;
        TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        try 
        { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 460;
            // MODEFLAG records whether the value matched AT_UP or AT_DOWN; it starts at 0 on every
            // call, so an unrecognised value triggers no refresh.
            MODEFLAG = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 462;
            TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 0 ] . ToString()  ) ; 
            __context__.SourceCodeLine = 463;
            // Replies whose first element does not name a screen are ignored before the name is
            // checked.
            if ( Functions.TestForTrue  ( ( Functions.Not( Functions.Find( "$screen" ,  TEMPSTRING ) ))  ) ) 
                {
                __context__.SourceCodeLine = 464;
                return ; 
                }
            
            __context__.SourceCodeLine = 465;
            TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 1 ] . ToString()  ) ; 
            __context__.SourceCodeLine = 466;
            // Find alone would also match a longer name that contains SCREENNAME, so the lengths
            // must also be equal. With SCREENNAME "S1", an element "S10" contains "S1" but its
            // length is 3 against 2, so it is rejected; "S1" passes both tests.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue  ( ( Functions.Not( Functions.Find( SCREENNAME ,  TEMPSTRING ) ))  ) || Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( SCREENNAME ) != Functions.Length( TEMPSTRING ) ) )  ))  ) ) ) 
                {
                __context__.SourceCodeLine = 467;
                return ; 
                }
            
            __context__.SourceCodeLine = 469;
            TEMPSTRING  = (CrestronString) ( RESP.value . ToString()  ) ; 
            __context__.SourceCodeLine = 470;
            // Both tests look for a substring, and AT_UP is checked first. At AT_UP the UP preset
            // becomes program and DOWN becomes preview; AT_DOWN gives the reverse.
            if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" ,  TEMPSTRING ))  ) ) 
                { 
                __context__.SourceCodeLine = 472;
                PREVIEWPOSITION  = (CrestronString) ( "DOWN" ) ; 
                __context__.SourceCodeLine = 473;
                PROGRAMPOSITION  = (CrestronString) ( "UP" ) ; 
                __context__.SourceCodeLine = 474;
                MODEFLAG = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 476;
                if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" ,  TEMPSTRING ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 478;
                    PREVIEWPOSITION  = (CrestronString) ( "UP" ) ; 
                    __context__.SourceCodeLine = 479;
                    PROGRAMPOSITION  = (CrestronString) ( "DOWN" ) ; 
                    __context__.SourceCodeLine = 480;
                    MODEFLAG = (ushort) ( 1 ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 482;
            if ( Functions.TestForTrue  ( ( MODEFLAG)  ) ) 
                { 
                __context__.SourceCodeLine = 484;
                // The refresh does not run inside this callback but from the named wait, whose
                // callback calls REFRESHINFOSFN with 0 once the wait expires.
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_5__" , 1 , __SPLS_TMPVAR__WAITLABEL_5___Callback ) ;
                }
            
            } 
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// The wait fires here. The wait is taken off the list before the refresh runs, and any
    /// exception from the refresh goes to ObjectCatchHandler rather than out of the callback.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_5___CallbackFn( object stateInfo)
    {
        try 
        { 
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 486;
            REFRESHINFOSFN (  __context__ , (ushort)( 0 )) ; 
            
        }
        catch(Exception ExceptionObject){ ObjectCatchHandler(ExceptionObject); }
        finally{ ObjectFinallyHandler(); }
    }
    
/// <summary>
/// The result of isValueTrue on the reply text, cast to ushort, becomes the
/// TAKE_TOGGLEMODEENABLED_FB value; no other part of the reply is used.
/// </summary>
public void TAKEMODECALLBACK(libEvnenix.ResponseStruct RESP)
    { 
    try 
    { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 492;
        TAKE_TOGGLEMODEENABLED_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value  .ToString()) ) ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Handles a layer source reply. Element 0 is the preset name, compared with PREVIEWPOSITION;
/// element 1 is the layer number, used as the feedback array index. The value is parsed as the
/// source number, with 400 added when the value contains "COLOR". For example, element 0 equal to
/// PREVIEWPOSITION, layer "2" and value "5" set PRVSOURCE_FB[2] to 5.
/// </summary>
public void SOURCECALLBACK(libEvnenix.ResponseStruct RESP)
    { 
    ushort SRCVALUE = 0;
    ushort LAYERINDEX = 0;
    ushort ISPREVIEW = 0;
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    try 
    { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 504;
        // Replies with fewer than two data elements lack the preset or the layer index, and are
        // dropped without changing any output.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( RESP.count >= 2 ))  ) ) 
            { 
            __context__.SourceCodeLine = 506;
            TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 0 ] . ToString()  ) ; 
            __context__.SourceCodeLine = 507;
            // Only an exact match with PREVIEWPOSITION counts as preview; every other preset name,
            // including any reply before TBARSTATECALLBACK has set the positions, is written to
            // the program feedback.
            ISPREVIEW = (ushort) ( Functions.BoolToInt( TEMPSTRING == PREVIEWPOSITION ) ) ; 
            __context__.SourceCodeLine = 508;
            TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 1 ] . ToString()  ) ; 
            __context__.SourceCodeLine = 510;
            LAYERINDEX = (ushort) ( Functions.Atoi( TEMPSTRING ) ) ; 
            __context__.SourceCodeLine = 511;
            SRCVALUE = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            __context__.SourceCodeLine = 513;
            // A value containing COLOR is moved up by 400: if its number parses as 2, the feedback
            // gets 402, which keeps it apart from plain source numbers in the same output.
            if ( Functions.TestForTrue  ( ( Functions.Find( "COLOR" ,  RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 514;
                SRCVALUE = (ushort) ( (SRCVALUE + 400) ) ; 
                }
            
            __context__.SourceCodeLine = 516;
            if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
                {
                __context__.SourceCodeLine = 517;
                PRVSOURCE_FB [ LAYERINDEX]  .Value = (ushort) ( SRCVALUE ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 519;
                PRGSOURCE_FB [ LAYERINDEX]  .Value = (ushort) ( SRCVALUE ) ; 
                }
            
            } 
        
        
    }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Handles a background source reply for the preset named in element 0. A nonzero source number is
/// raised by 150 and 0 stays 0, so 3 becomes 153, and the result goes to the preview or program
/// background feedback by comparison with PREVIEWPOSITION.
/// </summary>
public void BACKGROUNDSOURCECALLBACK(libEvnenix.ResponseStruct RESP)
    { 
    ushort BGSRCVALUE = 0;
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
    
    ushort ISPREVIEW = 0;
    
    
    try 
    { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 527;
        TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 0 ] . ToString()  ) ; 
        __context__.SourceCodeLine = 528;
        ISPREVIEW = (ushort) ( Functions.BoolToInt( TEMPSTRING == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 529;
        BGSRCVALUE = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        __context__.SourceCodeLine = 530;
        // The offset is added only to nonzero values, so a background reported as 0 still reads as
        // 0 in the feedback.
        if ( Functions.TestForTrue  ( ( BGSRCVALUE)  ) ) 
            {
            __context__.SourceCodeLine = 531;
            BGSRCVALUE = (ushort) ( (BGSRCVALUE + 150) ) ; 
            }
        
        __context__.SourceCodeLine = 533;
        if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
            {
            __context__.SourceCodeLine = 534;
            PRVBGSOURCE_FB.Value = (ushort) ( BGSRCVALUE ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 536;
            PRGBGSOURCE_FB.Value = (ushort) ( BGSRCVALUE ) ; 
            }
        
        
    }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Handles a foreground source reply the same way, with an offset of 100 instead of 150: 2 becomes
/// 102 and 0 stays 0. The nonzero test on these feedbacks is also what the foreground position
/// callbacks below check.
/// </summary>
public void FOREGROUNDSOURCECALLBACK(libEvnenix.ResponseStruct RESP)
    { 
    ushort FGSRCVALUE = 0;
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
    
    ushort ISPREVIEW = 0;
    
    
    try 
    { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 543;
        TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 0 ] . ToString()  ) ; 
        __context__.SourceCodeLine = 544;
        ISPREVIEW = (ushort) ( Functions.BoolToInt( TEMPSTRING == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 545;
        FGSRCVALUE = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        __context__.SourceCodeLine = 546;
        if ( Functions.TestForTrue  ( ( FGSRCVALUE)  ) ) 
            {
            __context__.SourceCodeLine = 547;
            FGSRCVALUE = (ushort) ( (FGSRCVALUE + 100) ) ; 
            }
        
        __context__.SourceCodeLine = 548;
        if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
            {
            __context__.SourceCodeLine = 549;
            PRVFGSOURCE_FB.Value = (ushort) ( FGSRCVALUE ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 551;
            PRGFGSOURCE_FB.Value = (ushort) ( FGSRCVALUE ) ; 
            }
        
        
    }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Stores the reported top offset in FOREGROUND, then computes the top-position feedback with
/// calculatePos. It uses the stored height when a foreground source is set (feedback nonzero) and a
/// fixed 270 when none is. Preview and program have separate fields and outputs, picked by
/// comparison with PREVIEWPOSITION.
/// </summary>
public void FOREGROUNDTOPCALLBACK(libEvnenix.ResponseStruct RESP)
    { 
    ushort FGTOPVALUE = 0;
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
    
    ushort ISPREVIEW = 0;
    
    
    try 
    { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 558;
        TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 0 ] . ToString()  ) ; 
        __context__.SourceCodeLine = 559;
        ISPREVIEW = (ushort) ( Functions.BoolToInt( TEMPSTRING == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 560;
        FGTOPVALUE = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        __context__.SourceCodeLine = 561;
        if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
            { 
            __context__.SourceCodeLine = 563;
            // The raw top is kept in FOREGROUND as a short so that later recalculations can read
            // it together with the height.
            FOREGROUND . PRVTOP = (short) ( FGTOPVALUE ) ; 
            __context__.SourceCodeLine = 564;
            // Because PRVFGSOURCE_FB carries the offset value from FOREGROUNDSOURCECALLBACK, any
            // nonzero source selects the stored height and 0 selects the fixed 270.
            if ( Functions.TestForTrue  ( ( PRVFGSOURCE_FB.Value)  ) ) 
                {
                __context__.SourceCodeLine = 565;
                PRVFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRVTOP ), (short)( FOREGROUND.PRVHEIGHT ) ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 567;
                // The fixed 270 stands in for the height whenever no foreground source is set, so
                // the result does not depend on FOREGROUND.PRVHEIGHT.
                PRVFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRVTOP ), (short)( (short)( 270 ) ) ) ) ; 
                }
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 571;
            FOREGROUND . PRGTOP = (short) ( FGTOPVALUE ) ; 
            __context__.SourceCodeLine = 572;
            if ( Functions.TestForTrue  ( ( PRGFGSOURCE_FB.Value)  ) ) 
                {
                __context__.SourceCodeLine = 573;
                PRGFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRGTOP ), (short)( FOREGROUND.PRGHEIGHT ) ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 575;
                PRGFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRGTOP ), (short)( (short)( 270 ) ) ) ) ; 
                }
            
            } 
        
        
    }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Stores the reported left offset in FOREGROUND and recomputes the left-position feedback with
/// calculatePos. The second argument is the stored width when a foreground source is set and a
/// fixed 480 when none is. Preview and program are handled separately, by comparison with
/// PREVIEWPOSITION.
/// </summary>
public void FOREGROUNDLEFTCALLBACK(libEvnenix.ResponseStruct RESP)
    { 
    ushort FGLEFTVALUE = 0;
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
    
    ushort ISPREVIEW = 0;
    
    
    try 
    { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 583;
        TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 0 ] . ToString()  ) ; 
        __context__.SourceCodeLine = 584;
        ISPREVIEW = (ushort) ( Functions.BoolToInt( TEMPSTRING == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 585;
        FGLEFTVALUE = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        __context__.SourceCodeLine = 586;
        if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
            { 
            __context__.SourceCodeLine = 588;
            FOREGROUND . PRVLEFT = (short) ( FGLEFTVALUE ) ; 
            __context__.SourceCodeLine = 589;
            // Any nonzero preview foreground source makes the calculation use FOREGROUND.PRVWIDTH;
            // with no source it uses the fixed 480 below.
            if ( Functions.TestForTrue  ( ( PRVFGSOURCE_FB.Value)  ) ) 
                {
                __context__.SourceCodeLine = 590;
                PRVFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRVLEFT ), (short)( FOREGROUND.PRVWIDTH ) ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 592;
                PRVFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRVLEFT ), (short)( (short)( 480 ) ) ) ) ; 
                }
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 596;
            FOREGROUND . PRGLEFT = (short) ( FGLEFTVALUE ) ; 
            __context__.SourceCodeLine = 597;
            // Program side of the same rule: PRGFGSOURCE_FB nonzero uses FOREGROUND.PRGWIDTH, zero
            // uses 480.
            if ( Functions.TestForTrue  ( ( PRGFGSOURCE_FB.Value)  ) ) 
                {
                __context__.SourceCodeLine = 598;
                PRGFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRGLEFT ), (short)( FOREGROUND.PRGWIDTH ) ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 600;
                PRGFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRGLEFT ), (short)( (short)( 480 ) ) ) ) ; 
                }
            
            } 
        
        
    }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Stores the reported width in FOREGROUND, passes it unchanged to the width feedback, and then
/// recomputes the left-position feedback. That result depends on the width, so a width reply
/// arriving after the left reply still brings the left feedback up to date. The top feedback is not
/// recomputed here.
/// </summary>
public void FOREGROUNDWIDTHCALLBACK(libEvnenix.ResponseStruct RESP)
    { 
    ushort FGWIDTHVALUE = 0;
    CrestronString TEMPSTRING;
    TEMPSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
    
    ushort ISPREVIEW = 0;
    
    
    try 
    { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 608;
        TEMPSTRING  = (CrestronString) ( RESP.dataElts[ 0 ] . ToString()  ) ; 
        __context__.SourceCodeLine = 609;
        ISPREVIEW = (ushort) ( Functions.BoolToInt( TEMPSTRING == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 610;
        FGWIDTHVALUE = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        __context__.SourceCodeLine = 611;
        if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
            { 
            __context__.SourceCodeLine = 613;
            // The width is stored first, so the calculatePos call below already sees the new
            // value.
            FOREGROUND . PRVWIDTH = (short) ( FGWIDTHVALUE ) ; 
            __context__.SourceCodeLine = 614;
            // The width feedback receives the parsed number as it is, with no position
            // calculation.
            PRVFGWIDTH_FB.Value = (ushort) ( FGWIDTHVALUE ) ; 
            __context__.SourceCodeLine = 616;
            // Same choice as in FOREGROUNDLEFTCALLBACK: the new width counts only when a preview
            // foreground source is set, otherwise 480 is used and the new width leaves the left
            // feedback value unchanged.
            if ( Functions.TestForTrue  ( ( PRVFGSOURCE_FB.Value)  ) ) 
                {
                __context__.SourceCodeLine = 617;
                PRVFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRVLEFT ), (short)( FOREGROUND.PRVWIDTH ) ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 619;
                PRVFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRVLEFT ), (short)( (short)( 480 ) ) ) ) ; 
                }
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 623;
            FOREGROUND . PRGWIDTH = (short) ( FGWIDTHVALUE ) ; 
            __context__.SourceCodeLine = 624;
            // Program side: the raw width goes to PRGFGWIDTH_FB, and the program left feedback is
            // rebuilt from FOREGROUND.PRGLEFT and either the new width or 480.
            PRGFGWIDTH_FB.Value = (ushort) ( FGWIDTHVALUE ) ; 
            __context__.SourceCodeLine = 626;
            if ( Functions.TestForTrue  ( ( PRGFGSOURCE_FB.Value)  ) ) 
                {
                __context__.SourceCodeLine = 627;
                PRGFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRGLEFT ), (short)( FOREGROUND.PRGWIDTH ) ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 629;
                PRGFGLEFT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (short)( FOREGROUND.PRGLEFT ), (short)( (short)( 480 ) ) ) ) ; 
                }
            
            } 
        
        
    }
    finally { ObjectFinallyHandler(); }
}

}
}
