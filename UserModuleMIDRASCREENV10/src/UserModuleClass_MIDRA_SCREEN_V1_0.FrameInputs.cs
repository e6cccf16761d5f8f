/*
 * Handles input-signal events for one screen. Each handler reads the changed input and does one of
 * two things: it hands the value to a helper along with PREVIEWPOSITION or PROGRAMPOSITION, or it
 * builds a JSON replace operation addressed by SCREENNAME and passes it to SENDTODEVICE. Array
 * inputs are resolved with GetLastModifiedArrayIndex, so one handler serves every layer or frame,
 * and that index becomes the item number in the device path. Foreground offsets are stored
 * unshifted in the shared FOREGROUND record before a shifted value is sent. Every handler uses the
 * same frame: it starts the thread context, runs inside try, reports exceptions to
 * ObjectCatchHandler and always ends in ObjectFinallyHandler.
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
        /// Preview background handler. It passes the new analog value unchanged to
        /// SETBACKGROUNDSOURCE, with PREVIEWPOSITION as the target. The program handler below
        /// differs only in its input and position string.
        /// </summary>
        object PRVBGSOURCE_CMD_OnChange_14(Object __EventInfo__)
        {
            // The signal's event arguments are handed to ObjectFinallyHandler at the end.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // SplusThreadStartCode runs before any helper call so that the calls happen inside
                // a started thread context, which every helper then receives.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1426;
                SETBACKGROUNDSOURCE (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( PRVBGSOURCE_CMD  .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Returns the module instance; no result data travels back through this value.
            return this;
            
        }
        
    /// <summary>
    /// Program background handler: the same call as the preview one, using PRGBGSOURCE_CMD and
    /// PROGRAMPOSITION.
    /// </summary>
    object PRGBGSOURCE_CMD_OnChange_15(Object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 1427;
            SETBACKGROUNDSOURCE (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( PRGBGSOURCE_CMD  .UshortValue )) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Preview foreground source handler. It forwards the value to SETFOREGROUNDSOURCE without checking
/// or storing it here.
/// </summary>
object PRVFGSOURCE_CMD_OnChange_16(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1428;
        SETFOREGROUNDSOURCE (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( PRVFGSOURCE_CMD  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Program foreground source handler, mirroring the preview one with PROGRAMPOSITION.
/// </summary>
object PRGFGSOURCE_CMD_OnChange_17(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1429;
        SETFOREGROUNDSOURCE (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( PRGFGSOURCE_CMD  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Preview foreground vertical offset. It records the signed input, then sends the same input read
/// as unsigned plus a shift that depends on whether a preview foreground source is active.
/// </summary>
object PRVFGTOP_CMD_OnChange_18(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1432;
        // FOREGROUND.PRVTOP keeps the raw signed offset with no shift applied; only the value sent
        // to the device is shifted.
        FOREGROUND . PRVTOP = (short) ( PRVFGTOP_CMD .ShortValue ) ; 
        __context__.SourceCodeLine = 1433;
        // A nonzero PRVFGSOURCE_FB selects a shift of half of FOREGROUND.PRVHEIGHT; zero selects
        // the fixed shift of 135.
        if ( Functions.TestForTrue  ( ( PRVFGSOURCE_FB  .Value)  )  ) 
            { 
            __context__.SourceCodeLine = 1434;
            // Example: offset 100 with PRVHEIGHT 300 sends 100 + 150 = 250. A negative offset of
            // -50 is read as UshortValue 65486. Adding 150 gives 65636, which the ushort cast
            // wraps to 100, so negative offsets still land correctly.
            SETFOREGROUNDTOP (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( (ushort)( PRVFGTOP_CMD  .UshortValue ) + (ushort)( FOREGROUND.PRVHEIGHT / 2  ) )) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 1436;
            // With no foreground source, PRVHEIGHT is ignored; offset 100 sends 235, and -50 sends
            // 85 after the ushort wrap.
            SETFOREGROUNDTOP (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( (ushort)( PRVFGTOP_CMD  .UshortValue ) + (ushort)( 135 ) )) ; 
            } 
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Program foreground vertical offset. It follows the same rules as the preview handler, using
/// PRGFGSOURCE_FB, FOREGROUND.PRGTOP and FOREGROUND.PRGHEIGHT.
/// </summary>
object PRGFGTOP_CMD_OnChange_19(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1440;
        FOREGROUND . PRGTOP = (short) ( PRGFGTOP_CMD .ShortValue ) ; 
        __context__.SourceCodeLine = 1441;
        if ( Functions.TestForTrue  ( ( PRGFGSOURCE_FB  .Value)  )  ) 
            { 
            __context__.SourceCodeLine = 1442;
            SETFOREGROUNDTOP (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( (ushort)( PRGFGTOP_CMD  .UshortValue ) + (ushort)( FOREGROUND.PRGHEIGHT / 2  ) )) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 1444;
            SETFOREGROUNDTOP (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( (ushort)( PRGFGTOP_CMD  .UshortValue ) + (ushort)( 135 ) )) ; 
            } 
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Preview foreground horizontal offset. It works like the vertical handler, but uses width instead
/// of height and a fixed shift of 240.
/// </summary>
object PRVFGLEFT_CMD_OnChange_20(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1448;
        // The signed offset is stored before the send, so FOREGROUND.PRVLEFT is updated even if
        // the send fails.
        FOREGROUND . PRVLEFT = (short) ( PRVFGLEFT_CMD .ShortValue ) ; 
        __context__.SourceCodeLine = 1449;
        if ( Functions.TestForTrue  ( ( PRVFGSOURCE_FB  .Value)  )  ) 
            { 
            __context__.SourceCodeLine = 1450;
            // Example: offset 40 with PRVWIDTH 640 sends 40 + 320 = 360.
            SETFOREGROUNDLEFT (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( (ushort)( PRVFGLEFT_CMD  .UshortValue ) + (ushort)( FOREGROUND.PRVWIDTH / 2  ) )) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 1452;
            // With no active foreground source, offset 40 sends 280.
            SETFOREGROUNDLEFT (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( (ushort)( PRVFGLEFT_CMD  .UshortValue ) + (ushort)( 240 ) )) ; 
            } 
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Program foreground horizontal offset, using PRGFGSOURCE_FB, FOREGROUND.PRGLEFT and
/// FOREGROUND.PRGWIDTH.
/// </summary>
object PRGFGLEFT_CMD_OnChange_21(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1456;
        FOREGROUND . PRGLEFT = (short) ( PRGFGLEFT_CMD .ShortValue ) ; 
        __context__.SourceCodeLine = 1457;
        if ( Functions.TestForTrue  ( ( PRGFGSOURCE_FB  .Value)  )  ) 
            { 
            __context__.SourceCodeLine = 1458;
            SETFOREGROUNDLEFT (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( (ushort)( PRGFGLEFT_CMD  .UshortValue ) + (ushort)( FOREGROUND.PRGWIDTH / 2  ) )) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 1460;
            SETFOREGROUNDLEFT (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( (ushort)( PRGFGLEFT_CMD  .UshortValue ) + (ushort)( 240 ) )) ; 
            } 
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Audio selection. Unlike the other handlers it passes no preview or program position, only the
/// value.
/// </summary>
object AUDIO_CMD_OnChange_22(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1463;
        SETAUDIO (  __context__ , (ushort)( AUDIO_CMD  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Audio layer source for preview; the new value goes to SETAUDIOLAYERSOURCE with PREVIEWPOSITION.
/// </summary>
object AUDIO_PREVIEW_CMD_OnChange_23(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1464;
        SETAUDIOLAYERSOURCE (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( AUDIO_PREVIEW_CMD  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Audio layer source for program; the new value goes to SETAUDIOLAYERSOURCE with PROGRAMPOSITION.
/// </summary>
object AUDIO_PROGRAM_CMD_OnChange_24(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1465;
        SETAUDIOLAYERSOURCE (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( AUDIO_PROGRAM_CMD  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Fires on the rising edge of one element of the preview border-enable array. The element that
/// fired selects the layer, and the edge border type is applied to it.
/// </summary>
object ENABLEPREVBORDER_CMD_OnPush_25(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString LOCAL_TYPE;
        // LOCAL_TYPE holds at most 32 ASCII characters, which is enough for the quoted type below.
        LOCAL_TYPE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 1471;
        // The quotes are part of the stored value, so the type arrives at SETBORDER already formed
        // as a JSON string literal.
        LOCAL_TYPE  .UpdateValue ( "\"EDGE\""  ) ; 
        __context__.SourceCodeLine = 1472;
        // GetLastModifiedArrayIndex returns the index of the array element that was pushed, and
        // that index is used as the layer number.
        SETBORDER (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) , (CrestronString)LOCAL_TYPE ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object DISABLEPREVBORDER_CMD_OnPush_26(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1476;
        // Passes an empty type where the enable handler passes the quoted EDGE; the layer index is
        // resolved the same way.
        SETBORDER (  __context__ , (CrestronString)( PREVIEWPOSITION ) , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) , (CrestronString)( ""  ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Program border enable: the same steps as the preview enable, using PROGRAMPOSITION.
/// </summary>
object ENABLEPROGBORDER_CMD_OnPush_27(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString LOCAL_TYPE;
        LOCAL_TYPE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 1481;
        LOCAL_TYPE  .UpdateValue ( "\"EDGE\""  ) ; 
        __context__.SourceCodeLine = 1482;
        SETBORDER (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) , (CrestronString)LOCAL_TYPE ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Program border disable: an empty type for the pushed layer, using PROGRAMPOSITION.
/// </summary>
object DISABLEPROGBORDER_CMD_OnPush_28(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1486;
        SETBORDER (  __context__ , (CrestronString)( PROGRAMPOSITION ) , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) , (CrestronString)( ""  ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Border colour for one layer. The changed array element's text is split on commas, and exactly
/// three parts become the red, green and blue fields of an edge-colour replace operation.
/// </summary>
object BORDERCOLOR_CMD_OnChange_29(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        // IDX serves both as the index into BORDERCOLOR_CMD and as the live-layer item number in
        // the path.
        ushort IDX = 0;
        CrestronString LOCAL_CMD;
        libEvnenix.ResponseStruct COLORS = default(libEvnenix.ResponseStruct);
        
        LOCAL_CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 1493;
        IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1494;
        // splitData fills COLORS with the comma-separated pieces and their count; for example,
        // "255,0,128" yields count 3 with the pieces "255", "0" and "128".
        libEvnenix.StringHelper.splitData( ((BORDERCOLOR_CMD[ IDX ]).ToString()), ",", ref COLORS) ; 
        __context__.SourceCodeLine = 1495;
        // Only exactly three parts are accepted. Inputs such as "255,0" or "255,0,128,7" fall to
        // the warning, and nothing is sent for them.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( COLORS . count == 3 ))  ) ) 
            { 
            __context__.SourceCodeLine = 1497;
            // The pieces are inserted as they were split, with no numeric conversion. Continuing
            // the example for layer 2, the path ends in $preset/@items/ PROGRAMPOSITION, then
            // $liveLayer/@items/2/border/edge/color/@props, with the value red 255, green 0, blue
            // 128.
            LOCAL_CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$liveLayer/@items/" + Functions.ItoA (  (int) ( IDX ) ) + "/border/edge/color/@props\",\"value\":{\"red\":" + COLORS . dataElts [ 0 ] + ", \"green\":" + COLORS . dataElts [ 1 ] + " , \"blue\":" + COLORS . dataElts [ 2 ] + "}}"  ) ; 
            __context__.SourceCodeLine = 1499;
            SENDTODEVICE (  __context__ , (CrestronString)LOCAL_CMD) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 1502;
            // The warning includes the raw input text so that the bad format can be seen.
            WARN (  __context__ , "Bad layer color format to apply: ", (CrestronString)( BORDERCOLOR_CMD[ IDX ] )) ; 
            } 
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Top-frame image for one frame item. A value of 0 clears the slot to NONE, values 1 to 50 select
/// that library slot, and anything above 50 sends nothing.
/// </summary>
object IMG_FOREGROUND_CMD_OnChange_30(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort IDX = 0;
        CrestronString LOCAL_CMD;
        // The command is built in a string limited to 256 ASCII characters, so the path length
        // depends on the length of SCREENNAME.
        LOCAL_CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 1508;
        IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1509;
        // Zero is the clear case; the frame's librarySlot is replaced with the literal NONE.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (IMG_FOREGROUND_CMD[ IDX ] .UshortValue == 0) ))  ) ) 
            {
            __context__.SourceCodeLine = 1511;
            LOCAL_CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$topFrame/@items/" + Functions.ItoA (  (int) ( IDX ) ) + "/control/@props/librarySlot\",\"value\":\"NONE\"}"  ) ; 
            __context__.SourceCodeLine = 1512;
            SENDTODEVICE (  __context__ , (CrestronString)LOCAL_CMD) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 1514;
            // For values from 1 to 50, the slot number is sent as a JSON string, not a number; for
            // example, 7 for frame 3 sends the value "7" on $topFrame/@items/3.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (IMG_FOREGROUND_CMD[ IDX ] .UshortValue <= 50) ))  ) ) 
                {
                __context__.SourceCodeLine = 1516;
                LOCAL_CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$topFrame/@items/" + Functions.ItoA (  (int) ( IDX ) ) + "/control/@props/librarySlot\",\"value\":\"" + Functions.ItoA (  (int) ( IMG_FOREGROUND_CMD[ IDX ] .UshortValue ) ) + "\"}"  ) ; 
                __context__.SourceCodeLine = 1517;
                SENDTODEVICE (  __context__ , (CrestronString)LOCAL_CMD) ; 
                }
            
            } 
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Back-frame image. It uses the same 0, 1 to 50 and above-50 mapping as the top-frame handler, but
/// writes to $backFrame items.
/// </summary>
object IMG_BACKGROUND_CMD_OnChange_31(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort IDX = 0;
        CrestronString LOCAL_CMD;
        LOCAL_CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 1524;
        IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1525;
        // Zero clears the back-frame slot to NONE, in the same way as the top-frame handler.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (IMG_BACKGROUND_CMD[ IDX ] .UshortValue == 0) ))  ) ) 
            {
            __context__.SourceCodeLine = 1526;
            LOCAL_CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$backFrame/@items/" + Functions.ItoA (  (int) ( IDX ) ) + "/control/@props/librarySlot\",\"value\":\"NONE\"}"  ) ; 
            SENDTODEVICE (  __context__ , (CrestronString)LOCAL_CMD) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 1527;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (IMG_BACKGROUND_CMD[ IDX ] .UshortValue <= 50) ))  ) ) 
                {
                __context__.SourceCodeLine = 1528;
                // For values from 1 to 50, the slot number is sent as a quoted string to the
                // back-frame item selected by IDX.
                LOCAL_CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$backFrame/@items/" + Functions.ItoA (  (int) ( IDX ) ) + "/control/@props/librarySlot\",\"value\":\"" + Functions.ItoA (  (int) ( IMG_BACKGROUND_CMD[ IDX ] .UshortValue ) ) + "\"}"  ) ; 
                __context__.SourceCodeLine = 1529;
                SENDTODEVICE (  __context__ , (CrestronString)LOCAL_CMD) ; 
                }
            
            } 
        
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

    }
}
