/*
 * Translates control-system signal events and direct calls into JSON "replace" operations on
 * DeviceObject paths under the screen named by SCREENNAME, and hands each one to SENDTODEVICE. The
 * preset-level helpers take a TBARPOS string that picks the preset item in the path, and callers
 * pass PREVIEWPOSITION or PROGRAMPOSITION for it. The per-layer array-input handlers use the
 * changed element's index as the layer number and reject indexes above LAYERCOUNT_FB. They turn
 * size changes and left/top commands into positions offset by half the layer size before calling
 * the SETLAYER* helpers. Most setters call UPDATELAYER after sending, but take, cut and
 * toggle-mode only send their command.
 */
namespace UserModule_MIDRA_SCREEN_V1_0
{
    using System;
    using Crestron.Logos.SplusObjects;
    using Crestron.Logos.SplusLibrary;
    public partial class UserModuleClass_MIDRA_SCREEN_V1_0 : SplusObject
    {
        #region Functions
        /// <summary>
        /// Builds a border edge style replace for one live layer of the chosen preset and sends it.
        /// VALUE is spliced unquoted between the square brackets, so it must already be valid JSON
        /// array element text, such as comma-separated values. With VALUE empty, the device
        /// receives an empty array.
        /// </summary>
        void SETBORDER (SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX, CrestronString VALUE ) 
            { 
            CrestronString VEDGESTR;
            	VEDGESTR  = new CrestronString( "", 256, this );
            	
            	__context__.SourceCodeLine = 1181;
            	// INDEX goes into the path as plain decimal text through ItoA, so layer 3 becomes
            	// ".../$liveLayer/@items/3/border/...".
            	VEDGESTR .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$liveLayer/@items/" + Functions.ItoA ( (int)( INDEX ) ) + "/border/edge/@props/style\",\"value\":[" + VALUE + "]}"  ) ; 
            	__context__.SourceCodeLine = 1182;
            	SENDTODEVICE (  __context__ , VEDGESTR) ; 
            	__context__.SourceCodeLine = 1183;
            	// UPDATELAYER runs only after the command has been handed to SENDTODEVICE, the
            	// same order every setter here follows.
            	UPDATELAYER (  __context__  ) ; 
            	
            	
            }
            
        /// <summary>
        /// Sets the background source of the chosen preset from a numeric code. A code of 0 clears
        /// it with "NONE", and codes 151 to 199 map to a source number by subtracting 150. Any
        /// other code is not sent: a message is shown and the matching background-source feedback
        /// is pulsed back to its previous value. UPDATELAYER runs on every path, including the
        /// rejected one.
        /// </summary>
        void SETBACKGROUNDSOURCE (SplusExecutionContext __context__, CrestronString TBARPOS , ushort VALUE ) 
            { 
            ushort VTMP;
            CrestronString SENDSTR;
            CrestronString SETVALUE;
            VTMP  = (ushort) ( 0 ) ; 
            SENDSTR  = new CrestronString( "", 256, this );
            SETVALUE  = new CrestronString( "", 32, this );
            
            
            	
            	 
            		  
            			  
            	__context__.SourceCodeLine = 1190;
            	// Zero is tested first, so it never reaches the range test and always sends the
            	// string "NONE" rather than a number.
            	if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE == 0 ))  ) ) 
            	    { 
            	    __context__.SourceCodeLine = 1192;
            	    SETVALUE  .UpdateValue ( "NONE"  ) ; 
            	    __context__.SourceCodeLine = 1193;
            	    SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/background/source/@props/set\",\"value\":\"" + SETVALUE + "\"}"  ) ; 
            	    __context__.SourceCodeLine = 1194;
            	    SENDTODEVICE (  __context__ , SENDSTR) ; 
            	    } 
            	    
            	    
            	else 
            	    { 
            	    __context__.SourceCodeLine = 1196;
            	    // Both comparisons are strict, so 150 and 200 themselves fall through to the
            	    // rejection branch. Only 151 to 199 are accepted.
            	    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (  (Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 150 ))  ) ) && (Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE < 200 ))  ) ) ) )  ) ) 
            	        { 
            	        __context__.SourceCodeLine = 1198;
            	        // The offset code becomes a quoted decimal string in the JSON. For
            	        // example, 153 gives 153 − 150 = 3, sent as "value":"3".
            	        SETVALUE  .UpdateValue ( Functions.ItoA (  (int) ( VALUE - 150 ) )  ) ; 
            	        __context__.SourceCodeLine = 1199;
            	        SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/background/source/@props/set\",\"value\":\"" + SETVALUE + "\"}"  ) ; 
            	        __context__.SourceCodeLine = 1200;
            	        SENDTODEVICE (  __context__ , SENDSTR) ; 
            	        } 
            	        
            	        
            	    else 
            	        { 
            	        __context__.SourceCodeLine = 1204;
            	        // Rejection path: nothing is sent to the device for this code, and the
            	        // text goes out through the library's displayMessage call.
            	        libEvnenix.EvnenixInterface  .displayMessage ( "Incompatible source assignment. Please select the right kind of source" ) ; 
            	        __context__.SourceCodeLine = 1205;
            	        // The preset string picks which feedback to pulse. Anything other than
            	        // PREVIEWPOSITION, including PROGRAMPOSITION, takes the program branch.
            	        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TBARPOS == PREVIEWPOSITION ))  ) ) 
            	            { 
            	            __context__.SourceCodeLine = 1207;
            	            // The current feedback is saved before it is touched, so it can be
            	            // restored after the pulse. The rejected code is never written to the
            	            // feedback.
            	            VTMP = (ushort) ( PRVBGSOURCE_FB.Value ) ; 
            	            __context__.SourceCodeLine = 1208;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1209;
            	            // Driving the output to 0 between two short delays and then back to
            	            // the saved value makes the output change twice. Listeners then see
            	            // the last accepted source again even though the restored value equals
            	            // the one held before.
            	            PRVBGSOURCE_FB  .Value = (ushort) ( 0 ) ; 
            	            __context__.SourceCodeLine = 1210;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1211;
            	            // After this line the feedback holds exactly what it held on entry.
            	            // For example, saved 152 goes to 0 and then back to 152.
            	            PRVBGSOURCE_FB  .Value = (ushort) ( VTMP ) ; 
            	            } 
            	            
            	            
            	        else 
            	            { 
            	            __context__.SourceCodeLine = 1215;
            	            VTMP = (ushort) ( PRGBGSOURCE_FB.Value ) ; 
            	            __context__.SourceCodeLine = 1216;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1217;
            	            PRGBGSOURCE_FB  .Value = (ushort) ( 0 ) ; 
            	            __context__.SourceCodeLine = 1218;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1219;
            	            PRGBGSOURCE_FB  .Value = (ushort) ( VTMP ) ; 
            	            } 
            	            
            	        } 
            	        
            	    } 
            	    
            	 
            __context__.SourceCodeLine = 1222;
            // Runs after any of the three branches, so a rejected code still triggers a layer
            // update.
            UPDATELAYER (  __context__  ) ; 
            
            
            }
            
        /// <summary>
        /// Sets the foreground (top) source frame of the chosen preset, in the same way as
        /// SETBACKGROUNDSOURCE but with its own code range. 0 sends "NONE" and codes 101 to 149
        /// send the code minus 100. Other codes show the same message and pulse the
        /// foreground-source feedback.
        /// </summary>
        void SETFOREGROUNDSOURCE (SplusExecutionContext __context__, CrestronString TBARPOS , ushort VALUE ) 
            { 
            ushort VTMP;
            CrestronString SENDSTR;
            CrestronString SETVALUE;
            VTMP  = (ushort) ( 0 ) ; 
            SENDSTR  = new CrestronString( "", 256, this );
            SETVALUE  = new CrestronString( "", 32, this );
            
            
            	
            	 
            		  
            			  
            	__context__.SourceCodeLine = 1229;
            	// Zero is handled before the range test and clears the frame with the literal
            	// "NONE".
            	if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE == 0 ))  ) ) 
            	    { 
            	    __context__.SourceCodeLine = 1231;
            	    SETVALUE  .UpdateValue ( "NONE"  ) ; 
            	    __context__.SourceCodeLine = 1232;
            	    SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/top/source/@props/frame\",\"value\":\"" + SETVALUE + "\"}"  ) ; 
            	    __context__.SourceCodeLine = 1233;
            	    SENDTODEVICE (  __context__ , SENDSTR) ; 
            	    } 
            	    
            	    
            	else 
            	    { 
            	    __context__.SourceCodeLine = 1235;
            	    // Strict bounds: 100 and 150 are rejected. Background codes such as 151 to 199
            	    // are also rejected here, because this range never overlaps them.
            	    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (  (Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 100 ))  ) ) && (Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE < 150 ))  ) ) ) )  ) ) 
            	        { 
            	        __context__.SourceCodeLine = 1237;
            	        // Example: 107 − 100 = 7, sent as the quoted string "7" under
            	        // top/source/@props/frame.
            	        SETVALUE  .UpdateValue ( Functions.ItoA (  (int) ( VALUE - 100 ) )  ) ; 
            	        __context__.SourceCodeLine = 1238;
            	        SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/top/source/@props/frame\",\"value\":\"" + SETVALUE + "\"}"  ) ; 
            	        __context__.SourceCodeLine = 1239;
            	        SENDTODEVICE (  __context__ , SENDSTR) ; 
            	        } 
            	        
            	        
            	    else 
            	        { 
            	        __context__.SourceCodeLine = 1243;
            	        // Rejection path: no command is sent, only the message, followed by the
            	        // feedback pulse below.
            	        libEvnenix.EvnenixInterface  .displayMessage ( "Incompatible source assignment. Please select the right kind of source" ) ; 
            	        __context__.SourceCodeLine = 1244;
            	        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TBARPOS == PREVIEWPOSITION ))  ) ) 
            	            { 
            	            __context__.SourceCodeLine = 1246;
            	            // Same save, zero, restore sequence as the background setter, but
            	            // applied to the foreground feedback outputs.
            	            VTMP = (ushort) ( PRVFGSOURCE_FB.Value ) ; 
            	            __context__.SourceCodeLine = 1247;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1248;
            	            // The output is forced to 0 for the length of one delay, then restored
            	            // to the value saved on entry.
            	            PRVFGSOURCE_FB  .Value = (ushort) ( 0 ) ; 
            	            __context__.SourceCodeLine = 1249;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1250;
            	            PRVFGSOURCE_FB  .Value = (ushort) ( VTMP ) ; 
            	            } 
            	            
            	            
            	        else 
            	            { 
            	            __context__.SourceCodeLine = 1254;
            	            VTMP = (ushort) ( PRGFGSOURCE_FB.Value ) ; 
            	            __context__.SourceCodeLine = 1255;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1256;
            	            PRGFGSOURCE_FB  .Value = (ushort) ( 0 ) ; 
            	            __context__.SourceCodeLine = 1257;
            	            Functions.Delay (  (int) ( 5 ) ) ; 
            	            __context__.SourceCodeLine = 1258;
            	            PRGFGSOURCE_FB  .Value = (ushort) ( VTMP ) ; 
            	            } 
            	            
            	        } 
            	        
            	    } 
            	    
            	 
            __context__.SourceCodeLine = 1261;
            // The layer update runs whether the code was accepted or rejected.
            UPDATELAYER (  __context__  ) ; 
            
            
            }
            
        /// <summary>
        /// Sends the foreground vertical position (posV) of the chosen preset as an unquoted JSON
        /// number, then updates the layer. VALUE is passed through as given, with no range check or
        /// offset.
        /// </summary>
        void SETFOREGROUNDTOP (SplusExecutionContext __context__, CrestronString TBARPOS , ushort VALUE ) 
            { 
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( "", 256, this );
            
            
            __context__.SourceCodeLine = 1266;
            // ItoA receives VALUE widened to int, so the full 0 to 65535 range is written as a
            // non-negative decimal.
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/top/position/@props/posV\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 1267;
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            __context__.SourceCodeLine = 1268;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Horizontal counterpart of SETFOREGROUNDTOP: writes VALUE unchanged to posH of the
        /// preset's top item and then calls UPDATELAYER.
        /// </summary>
        void SETFOREGROUNDLEFT (SplusExecutionContext __context__, CrestronString TBARPOS , ushort VALUE ) 
            { 
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( "", 256, this );
            
            
            __context__.SourceCodeLine = 1273;
            // Number written without quotes, unlike the source setters, which send quoted strings.
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/top/position/@props/posH\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 1274;
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            __context__.SourceCodeLine = 1275;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Public entry point for code outside the S+ event system. It gets its own execution
        /// context and runs the same refresh as the REFRESHINFOS push handler.
        /// </summary>
        public void REFRESHINFOSCALLBACK ( ) 
            { 
            try
            {
                // A context must be obtained before REFRESHINFOSFN can be called, because every
                // helper here takes one as its first argument.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 1279;
                // Passes the same argument, 1, as the push handler does, so both entry points
                // request the same refresh.
                REFRESHINFOSFN (  __context__ , 1) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Push handler for the REFRESHINFOS input. Exceptions go to ObjectCatchHandler, and the
        /// finally block releases the signal event whatever the outcome.
        /// </summary>
        object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 1286;
                // Identical call to the one in REFRESHINFOSCALLBACK. Only the way the context is
                // created differs.
                REFRESHINFOSFN (  __context__ , 1) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// On a push, writes true to the screen's transition xTake property. It does not call
    /// UPDATELAYER, so no layer refresh follows the take.
    /// </summary>
    object TAKE_CMD_OnPush_1 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( "", 256, this );
            
            
            __context__.SourceCodeLine = 1292;
            // This path is under DeviceObject/transition rather than the preset items the other
            // setters write to.
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$screen/@items/" + SCREENNAME + "/control/@props/xTake\", \"value\":true}"  ) ; 
            __context__.SourceCodeLine = 1293;
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// On a push, writes true to the screen's transition xCut property. Like TAKE, it sends only this
/// one command.
/// </summary>
object CUT_CMD_OnPush_2 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString SENDSTR;
        SENDSTR  = new CrestronString( "", 256, this );
        
        
        __context__.SourceCodeLine = 1298;
        // Same transition path as TAKE, with xCut as the only difference in the property name.
        SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$screen/@items/" + SCREENNAME + "/control/@props/xCut\", \"value\":true}"  ) ; 
        __context__.SourceCodeLine = 1299;
        SENDTODEVICE (  __context__ , SENDSTR) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Requests the opposite of the current preset-toggle state, as reported by
/// TAKE_TOGGLEMODEENABLED_FB. The feedback is not changed here, so a second press before it updates
/// sends the same value again.
/// </summary>
object TAKE_ENABLETOGGLEMODE_CMD_OnPush_3 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString SETVALUE;
        CrestronString SENDSTR;
        SETVALUE  = new CrestronString( "", 32, this );
        SENDSTR  = new CrestronString( "", 256, this );
        
        
        __context__.SourceCodeLine = 1305;
        // A feedback of 0 gives "true" and any nonzero value gives "false". The word is then
        // spliced in unquoted as a JSON boolean.
        if ( Functions.TestForTrue  ( ( Functions.Not( TAKE_TOGGLEMODEENABLED_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1306;
            SETVALUE  .UpdateValue ( "true"  ) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1308;
            SETVALUE  .UpdateValue ( "false"  ) ; 
            } 
            
        __context__.SourceCodeLine = 1309;
        // Example: with feedback 1, this sends "value":false to enablePresetToggle.
        SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/transition/$screen/@items/" + SCREENNAME + "/control/@props/enablePresetToggle\", \"value\":" + SETVALUE + "}"  ) ; 
        __context__.SourceCodeLine = 1310;
        SENDTODEVICE (  __context__ , SENDSTR) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Handles a change on any element of the PRVSOURCE_CMD array. The element index is the layer
/// number, and the element's value is the source passed on.
/// </summary>
object PRVSOURCE_CMD_OnChange_4 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1315;
        // GetLastModifiedArrayIndex returns the index of the element that raised this event, which
        // is used as the layer number.
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1316;
        // Indexes up to and including LAYERCOUNT_FB are accepted. For example, with 4 layers,
        // elements 1 to 4 pass and 5 goes to the warning.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1317;
            // The raw element value is passed to SETLAYERSOURCE for the preview preset with no
            // range mapping here.
            SETLAYERSOURCE (  __context__ , PREVIEWPOSITION, (ushort)( VIDX ), (ushort)( PRVSOURCE_CMD[ VIDX ] .UshortValue )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1319;
            // Indexes above the layer count send nothing and only call DISPLAYLAYERCOUNTWARNING
            // with that index.
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Program-preset version of the PRVSOURCE_CMD handler. It uses the same index gate and passes
/// PROGRAMPOSITION to SETLAYERSOURCE.
/// </summary>
object PRGSOURCE_CMD_OnChange_5 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1324;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1325;
        // Same gate: element index against LAYERCOUNT_FB, inclusive.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1326;
            SETLAYERSOURCE (  __context__ , PROGRAMPOSITION, (ushort)( VIDX ), (ushort)( PRGSOURCE_CMD[ VIDX ] .UshortValue )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1328;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Changes a preview layer's width and shifts its horizontal position by half the width change,
/// taking the stored left and width from POSDIMLIST.
/// </summary>
object PRVWIDTH_CMD_OnChange_6 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort XNEWPOSLEFT = 0;
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1334;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1335;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1337;
            // New position = stored left − stored width/2 + new width/2, using integer division.
            // For example, left 960 and width 400 → 600 gives 960 − 200 + 300 = 1060. With odd
            // widths, each half is truncated.
            XNEWPOSLEFT = (ushort) ( POSDIMLIST[ VIDX ] .PRVLEFT - POSDIMLIST[ VIDX ] .PRVWIDTH / 2 + PRVWIDTH_CMD[ VIDX ] .UshortValue / 2 ) ; 
            __context__.SourceCodeLine = 1338;
            // The width is sent before the position, so the device gets the new size first and
            // then the adjusted position.
            SETLAYERWIDTH (  __context__ , PREVIEWPOSITION, (ushort)( VIDX ), (ushort)( PRVWIDTH_CMD[ VIDX ] .UshortValue )) ; 
            __context__.SourceCodeLine = 1339;
            // The ushort result is passed as short, the signed type SETLAYERLEFT takes.
            SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( VIDX ), (short)( XNEWPOSLEFT )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1342;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Program-preset version of the width handler. It reads PRGLEFT and PRGWIDTH from POSDIMLIST and
/// sends to PROGRAMPOSITION.
/// </summary>
object PRGWIDTH_CMD_OnChange_7 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort XNEWPOSLEFT = 0;
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1348;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1349;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1351;
            // Same arithmetic as the preview case. For example, left 500 and width 200 → 300 gives
            // 500 − 100 + 150 = 550.
            XNEWPOSLEFT = (ushort) ( POSDIMLIST[ VIDX ] .PRGLEFT - POSDIMLIST[ VIDX ] .PRGWIDTH / 2 + PRGWIDTH_CMD[ VIDX ] .UshortValue / 2 ) ; 
            __context__.SourceCodeLine = 1352;
            SETLAYERWIDTH (  __context__ , PROGRAMPOSITION, (ushort)( VIDX ), (ushort)( PRGWIDTH_CMD[ VIDX ] .UshortValue )) ; 
            __context__.SourceCodeLine = 1353;
            SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( VIDX ), (short)( XNEWPOSLEFT )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1356;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Changes a preview layer's height and moves its vertical position by half the height change,
/// using the stored top and height from POSDIMLIST.
/// </summary>
object PRVHEIGHT_CMD_OnChange_8 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort XNEWPOSTOP = 0;
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1362;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1363;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1365;
            // New top = stored top − stored height/2 + new height/2. For example, top 540 and
            // height 300 → 200 gives 540 − 150 + 100 = 490.
            XNEWPOSTOP = (ushort) ( POSDIMLIST[ VIDX ] .PRVTOP - POSDIMLIST[ VIDX ] .PRVHEIGHT / 2 + PRVHEIGHT_CMD[ VIDX ] .UshortValue / 2 ) ; 
            __context__.SourceCodeLine = 1366;
            SETLAYERHEIGHT (  __context__ , PREVIEWPOSITION, (ushort)( VIDX ), (ushort)( PRVHEIGHT_CMD[ VIDX ] .UshortValue )) ; 
            __context__.SourceCodeLine = 1367;
            SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( VIDX ), (short)( XNEWPOSTOP )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1370;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Program-preset version of the height handler. It waits a short delay before reading which
/// element changed.
/// </summary>
object PRGHEIGHT_CMD_OnChange_9 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort XNEWPOSTOP = 0;
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1376;
        // The delay comes before the index is read and before POSDIMLIST is consulted.
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 1377;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1378;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1380;
            // Same formula with the PRGTOP and PRGHEIGHT entries. The height is sent first, then
            // the adjusted top.
            XNEWPOSTOP = (ushort) ( POSDIMLIST[ VIDX ] .PRGTOP - POSDIMLIST[ VIDX ] .PRGHEIGHT / 2 + PRGHEIGHT_CMD[ VIDX ] .UshortValue / 2 ) ; 
            __context__.SourceCodeLine = 1381;
            SETLAYERHEIGHT (  __context__ , PROGRAMPOSITION, (ushort)( VIDX ), (ushort)( PRGHEIGHT_CMD[ VIDX ] .UshortValue )) ; 
            SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( VIDX ), (short)( XNEWPOSTOP )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1384;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Converts a preview top command into the vertical value sent to SETLAYERTOP by adding half the
/// layer's current height feedback.
/// </summary>
object PRVTOP_CMD_OnChange_10 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1389;
        // A short delay runs before the changed index is read.
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 1390;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1391;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1392;
            // Sent value = signed command + height feedback/2. For example, top 100 with height
            // feedback 300 sends 100 + 150 = 250. This reads PRVHEIGHT_FB, not POSDIMLIST.
            SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( VIDX ), (short)( PRVTOP_CMD[ VIDX ] .ShortValue + PRVHEIGHT_FB [ VIDX ] .Value / 2 )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1394;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Program version of the top handler. It adds half of PRGHEIGHT_FB for the same element and sends
/// to PROGRAMPOSITION.
/// </summary>
object PRGTOP_CMD_OnChange_11 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1399;
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 1400;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1401;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1402;
            // Example: command −50 with height 200 gives −50 + 100 = 50. ShortValue keeps the
            // command's sign through the sum.
            SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( VIDX ), (short)( PRGTOP_CMD[ VIDX ] .ShortValue + PRGHEIGHT_FB [ VIDX ] .Value / 2 )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1404;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Converts a preview left command into the horizontal value for SETLAYERLEFT by adding half the
/// layer's current width feedback.
/// </summary>
object PRVLEFT_CMD_OnChange_12 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1409;
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 1410;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1411;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1412;
            // Sent value = signed command + PRVWIDTH_FB/2. For example, left 0 with width 1920
            // sends 960. It uses the same half-width offset that the width handler adds and
            // subtracts.
            SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( VIDX ), (short)( PRVLEFT_CMD[ VIDX ] .ShortValue + PRVWIDTH_FB [ VIDX ] .Value / 2 )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1414;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Program version of the left handler. It adds half of PRGWIDTH_FB and targets PROGRAMPOSITION.
/// </summary>
object PRGLEFT_CMD_OnChange_13 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VIDX = 0;
        
        
        __context__.SourceCodeLine = 1419;
        VIDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1420;
        // Here the index is read first and the delay follows, the reverse of the other delayed
        // handlers.
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 1421;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VIDX <= LAYERCOUNT_FB .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 1422;
            // Example: command 100 with width 400 gives 100 + 200 = 300, passed to SETLAYERLEFT
            // for the program preset.
            SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( VIDX ), (short)( PRGLEFT_CMD[ VIDX ] .ShortValue + PRGWIDTH_FB [ VIDX ] .Value / 2 )) ; 
            } 
            
            
        else 
            { 
            __context__.SourceCodeLine = 1424;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( VIDX )) ; 
            } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}


#endregion
}
}
