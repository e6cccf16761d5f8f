/*
 * Converts audio, foreground-height and frame replies from the device into feedback outputs, and
 * builds the JSON replace bodies that set audio routing. Audio sources share one numeric code: 0
 * is none, 1 to 10 are plain inputs, 101 to 104 are Dante channel blocks, 201 and 202 are analog
 * inputs, 1000 plus a layer number follows a live layer, and 2000 follows the audio layer.
 * SETAUDIO and SETAUDIOLAYERSOURCE turn a code into a device string, and the audio callbacks turn
 * device strings back into the same code. Each callback gets a ResponseStruct whose value holds
 * the reported value and whose dataElts hold path parts such as a layer position or frame index.
 * CHECKLAYERPOSTIMER starts a one-shot wait whose callback recomputes left/top feedback for every
 * layer from POSDIMLIST. All outgoing bodies and get requests go through SENDTODEVICE.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
namespace UserModule_MIDRA_SCREEN_V1_0
{
    public partial class UserModuleClass_MIDRA_SCREEN_V1_0 : SplusObject
    {
        
        /// <summary>
        /// Handles a foreground height reply: dataElts[0] names the position and value holds the
        /// height. The height is stored for preview or program, and the matching top feedback is
        /// recomputed from it.
        /// </summary>
        public void FOREGROUNDHEIGHTCALLBACK( libEvnenix.ResponseStruct RESP )
        {
            short ATEMP = 0;
            CrestronString TEMPPOS;
            TEMPPOS  = new CrestronString( 256, this );
            ushort ISPREVIEW = 0;
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 637;
            // The position string is compared with PREVIEWPOSITION by exact equality, so any other
            // position, including a program one, falls into the program branch.
            TEMPPOS = (CrestronString) RESP . dataElts [ 0 ].ToString() ; 
            __context__.SourceCodeLine = 638;
            ISPREVIEW = (ushort) ( Functions.BoolToInt( TEMPPOS == PREVIEWPOSITION ) ) ; 
            __context__.SourceCodeLine = 639;
            // Functions.Atoi reads the first run of digits in value, so a reply of "540" gives
            // 540.
            ATEMP = (short) ( Functions.Atoi( (CrestronString) RESP.value ) ) ; 
            __context__.SourceCodeLine = 640;
            if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
                { 
                __context__.SourceCodeLine = 642;
                // The height is stored in FOREGROUND before calculatePos runs, so the top feedback
                // below is computed with the new height rather than the old one.
                FOREGROUND . PRVHEIGHT = (short) ( ATEMP ) ; 
                __context__.SourceCodeLine = 643;
                PRVFGHEIGHT_FB.Value = (ushort) ( ATEMP ) ; 
                __context__.SourceCodeLine = 645;
                // When the preview foreground source feedback is zero, the fixed 270 is passed to
                // calculatePos in place of the stored height.
                if ( Functions.TestForTrue  ( ( PRVFGSOURCE_FB.Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 646;
                    PRVFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( FOREGROUND.PRVTOP , FOREGROUND.PRVHEIGHT ) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 648;
                    // With no source, the top position still follows FOREGROUND.PRVTOP but pairs
                    // it with the fixed 270 instead of the reported height.
                    PRVFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( FOREGROUND.PRVTOP , (short) 270 ) ) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 652;
                // Program branch: this mirrors the preview branch but uses the PRG fields and
                // PRGFGSOURCE_FB to choose between the stored height and 270.
                FOREGROUND . PRGHEIGHT = (short) ( ATEMP ) ; 
                __context__.SourceCodeLine = 653;
                PRGFGHEIGHT_FB.Value = (ushort) ( ATEMP ) ; 
                __context__.SourceCodeLine = 655;
                if ( Functions.TestForTrue  ( ( PRGFGSOURCE_FB.Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 656;
                    PRGFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( FOREGROUND.PRGTOP , FOREGROUND.PRGHEIGHT ) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 658;
                    PRGFGTOP_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( FOREGROUND.PRGTOP , (short) 270 ) ) ; 
                    } 
                
                }
            
            }
            finally
            {
            ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Decodes the reported audio mode and either sets AUDIO_FB to the mode's base code or asks
        /// the device for the detail that completes the code. Each check uses Find on value, so a
        /// mode name found anywhere in the reply counts. When none of the three names is found,
        /// nothing is written or sent.
        /// </summary>
        public void AUDIOMODECALLBACK( libEvnenix.ResponseStruct RESP )
        {
            short ATEMP = 0;
            CrestronString PROPTOREQ;
            PROPTOREQ  = new CrestronString( 256, this );
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 665;
            // In DIRECT_ROUTING mode, AUDIO_FB is not set here. A get request for the direct
            // routing source follows, and AUDIODIRECTROUTINGCALLBACK decodes that kind of source
            // string into the final code.
            if ( Functions.TestForTrue  ( ( Functions.Find( "DIRECT_ROUTING" , (CrestronString) RESP.value ))  ) ) 
                { 
                __context__.SourceCodeLine = 667;
                ATEMP = (short) ( 0 ) ; 
                __context__.SourceCodeLine = 669;
                // The property path embeds SCREENNAME, so the request targets this module's screen
                // only.
                PROPTOREQ  .UpdateValue ( "DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/audio/control/directRouting/@props/source"  ) ; 
                __context__.SourceCodeLine = 670;
                SENDTODEVICE (  __context__ , (CrestronString) libEvnenix.EvnenixInterface.buildGetFunction( PROPTOREQ.ToString() )) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 672;
                if ( Functions.TestForTrue  ( ( Functions.Find( "FOLLOW_LIVE_LAYER_CONTENT" , (CrestronString) RESP.value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 674;
                    // 1000 is the base code for following a live layer. AUDIO_FB shows 1000 at
                    // once, and AUDIOFOLLOWLAYERCALLBACK later adds the layer number, so layer 3
                    // ends as 1003.
                    ATEMP = (short) ( 1000 ) ; 
                    __context__.SourceCodeLine = 675;
                    AUDIO_FB.Value = (ushort) ( ATEMP ) ; 
                    __context__.SourceCodeLine = 677;
                    // This requests the followed layer number that AUDIOFOLLOWLAYERCALLBACK adds
                    // to 1000.
                    PROPTOREQ  .UpdateValue ( "DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/audio/control/followLiveLayer/@props/layer"  ) ; 
                    __context__.SourceCodeLine = 678;
                    SENDTODEVICE (  __context__ , (CrestronString) libEvnenix.EvnenixInterface.buildGetFunction( PROPTOREQ.ToString() )) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 680;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "FOLLOW_AUDIO_LAYER" , (CrestronString) RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 682;
                        // Following the audio layer needs no further detail, so the fixed code
                        // 2000 is final and no request is sent.
                        ATEMP = (short) ( 2000 ) ; 
                        __context__.SourceCodeLine = 683;
                        AUDIO_FB.Value = (ushort) ( ATEMP ) ; 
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
        /// Decodes a direct routing source string into the shared audio code on AUDIO_FB, the
        /// reverse of SETAUDIO's type-0 branch. The checks run from the most specific name to the
        /// least, because "IN" is a substring of both "IN_ANALOG" and "IN_DANTE" and would match
        /// them first.
        /// </summary>
        public void AUDIODIRECTROUTINGCALLBACK( libEvnenix.ResponseStruct RESP )
        {
            short ATEMP = 0;
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 689;
            // Atoi takes the first digit run, which is the number that tells the sources apart.
            // "IN_ANALOG_2" gives 2, "IN_DANTE_CH17_24" gives 17 and "IN3" gives 3.
            ATEMP = (short) ( Functions.Atoi( (CrestronString) RESP.value ) ) ; 
            __context__.SourceCodeLine = 690;
            if ( Functions.TestForTrue  ( ( Functions.Find( "IN_ANALOG" , (CrestronString) RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 691;
                // Analog inputs are coded as 200 plus the input number: "IN_ANALOG_1" gives 201
                // and "IN_ANALOG_2" gives 202.
                AUDIO_FB.Value = (ushort) ( ( 200 + ATEMP ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 692;
                if ( Functions.TestForTrue  ( ( Functions.Find( "IN_DANTE" , (CrestronString) RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 694;
                    // A Dante block is identified by its first channel (1, 9, 17 or 25), which
                    // maps to codes 101 to 104. For example, "IN_DANTE_CH9_16" yields 9 and sets
                    // 102. Any other first channel leaves AUDIO_FB unchanged.
                    int __SPLS_TMPVAR__SWTCH_1__ = ((ushort)(ATEMP));
                    
                        { 
                        if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_1__ == 1) ) ) 
                            {
                            __context__.SourceCodeLine = 696;
                            AUDIO_FB.Value = (ushort) ( 101 ) ; 
                            }
                        
                        else 
                            { 
                            if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_1__ == 9) ) ) 
                                {
                                __context__.SourceCodeLine = 697;
                                AUDIO_FB.Value = (ushort) ( 102 ) ; 
                                }
                            
                            else 
                                { 
                                if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_1__ == 17) ) ) 
                                    {
                                    __context__.SourceCodeLine = 698;
                                    AUDIO_FB.Value = (ushort) ( 103 ) ; 
                                    }
                                
                                else 
                                    { 
                                    if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_1__ == 25) ) ) 
                                        {
                                        __context__.SourceCodeLine = 699;
                                        AUDIO_FB.Value = (ushort) ( 104 ) ; 
                                        }
                                    
                                    } 
                                
                                } 
                            
                            } 
                        
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 702;
                    // "NONE" is checked before the general "IN" test and maps to code 0.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "NONE" , (CrestronString) RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 703;
                        AUDIO_FB.Value = (ushort) ( 0 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 704;
                        // A plain input keeps its number as the code, so "IN7" sets 7.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "IN" , (CrestronString) RESP.value ))  ) ) 
                            {
                            __context__.SourceCodeLine = 705;
                            AUDIO_FB.Value = (ushort) ( ATEMP ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 707;
                            // The reply matched no known prefix, so AUDIO_FB keeps its previous
                            // value and only a message is shown.
                            libEvnenix.EvnenixInterface.displayMessage( "Unknown audio source value") ; 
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
        /// Decodes a preset layer's audio source with the same rules as AUDIODIRECTROUTINGCALLBACK.
        /// The result goes to AUDIO_PREVIEW_FB or AUDIO_PROGRAM_FB, depending on the position in
        /// dataElts[0].
        /// </summary>
        public void AUDIOLAYERCALLBACK( libEvnenix.ResponseStruct RESP )
        {
            short ATEMP = 0;
            ushort LAYERSOURCE = 0;
            CrestronString POS;
            POS  = new CrestronString( 32, this );
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 714;
            // As with direct routing, the first digit run picks the input, the analog number or
            // the first Dante channel.
            ATEMP = (short) ( Functions.Atoi( (CrestronString) RESP.value ) ) ; 
            __context__.SourceCodeLine = 715;
            if ( Functions.TestForTrue  ( ( Functions.Find( "IN_ANALOG" , (CrestronString) RESP.value ))  ) ) 
                {
                __context__.SourceCodeLine = 716;
                LAYERSOURCE = (ushort) ( ( 200 + ATEMP ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 717;
                if ( Functions.TestForTrue  ( ( Functions.Find( "IN_DANTE" , (CrestronString) RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 719;
                    // An IN_DANTE value whose first number is not 1, 9, 17 or 25 leaves
                    // LAYERSOURCE at its initial 0, so 0 is written below.
                    int __SPLS_TMPVAR__SWTCH_2__ = ((ushort)(ATEMP));
                    
                        { 
                        if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_2__ == 1) ) ) 
                            {
                            __context__.SourceCodeLine = 721;
                            LAYERSOURCE = (ushort) ( 101 ) ; 
                            }
                        
                        else 
                            { 
                            if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_2__ == 9) ) ) 
                                {
                                __context__.SourceCodeLine = 722;
                                LAYERSOURCE = (ushort) ( 102 ) ; 
                                }
                            
                            else 
                                { 
                                if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_2__ == 17) ) ) 
                                    {
                                    __context__.SourceCodeLine = 723;
                                    LAYERSOURCE = (ushort) ( 103 ) ; 
                                    }
                                
                                else 
                                    { 
                                    if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_2__ == 25) ) ) 
                                        {
                                        __context__.SourceCodeLine = 724;
                                        LAYERSOURCE = (ushort) ( 104 ) ; 
                                        }
                                    
                                    } 
                                
                                } 
                            
                            } 
                        
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 727;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "NONE" , (CrestronString) RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 728;
                        LAYERSOURCE = (ushort) ( 0 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 729;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "IN" , (CrestronString) RESP.value ))  ) ) 
                            {
                            __context__.SourceCodeLine = 730;
                            LAYERSOURCE = (ushort) ( ATEMP ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 733;
                            // The early return means no feedback is written for an unrecognised
                            // source. The try/finally still runs ObjectFinallyHandler.
                            libEvnenix.EvnenixInterface.displayMessage( "Unknown audio source value") ; 
                            __context__.SourceCodeLine = 734;
                            return ; 
                            }
                        
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 736;
            POS = (CrestronString) RESP . dataElts [ 0 ].ToString() ; 
            __context__.SourceCodeLine = 737;
            // Find searches for POS inside PREVIEWPOSITION, so a match anywhere in the preview
            // position string routes the code to preview. Every other position goes to program.
            if ( Functions.TestForTrue  ( ( Functions.Find( POS , PREVIEWPOSITION ))  ) ) 
                { 
                __context__.SourceCodeLine = 738;
                AUDIO_PREVIEW_FB.Value = (ushort) ( LAYERSOURCE ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 740;
                AUDIO_PROGRAM_FB.Value = (ushort) ( LAYERSOURCE ) ; 
                }
            
            }
            finally
            {
            ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Completes the follow-live-layer code that AUDIOMODECALLBACK began at 1000 by adding the
        /// reported layer number. A reply of "4" sets AUDIO_FB to 1004.
        /// </summary>
        public void AUDIOFOLLOWLAYERCALLBACK( libEvnenix.ResponseStruct RESP )
        {
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 744;
            AUDIO_FB.Value = (ushort) ( ( 1000 + Functions.Atoi( (CrestronString) RESP.value ) ) ) ; 
            
            }
            finally
            {
            ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Sends a replace body that sets the preset's xUpdate property to true.
        /// SETAUDIOLAYERSOURCE calls it after every layer audio request, even when no source body
        /// was sent.
        /// </summary>
        private void UPDATELAYER (  SplusExecutionContext __context__ )
        {
            CrestronString BODY;
            BODY  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 750;
            BODY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/preset/control/@props/xUpdate\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 751;
            SENDTODEVICE (  __context__ , BODY) ; 
            
            }
            
        /// <summary>
        /// Turns an audio code into device writes. The thousands digit picks the mode: 0 is direct
        /// routing with a source, 1 follows a live layer, and 2 follows the audio layer. Codes of
        /// 3000 and above match no branch, so nothing is sent.
        /// </summary>
        private void SETAUDIO (  SplusExecutionContext __context__, ushort AUDIOSOURCE )
        {
            short TEMP = 0;
            
            CrestronString OUTPUT;
            CrestronString BODY;
            OUTPUT  = new CrestronString( 32, this );
            BODY  = new CrestronString( 256, this );
            
            ushort TYPE = 0;
            
            
            __context__.SourceCodeLine = 762;
            // Integer division gives the mode: 103 / 1000 is 0, 1004 / 1000 is 1 and 2000 / 1000
            // is 2.
            TYPE = (ushort) ( (AUDIOSOURCE / 1000) ) ; 
            __context__.SourceCodeLine = 763;
            int __SPLS_TMPVAR__SWTCH_3__ = ((ushort)(TYPE));
            
                { 
                if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_3__ == 0) ) ) 
                    {
                    __context__.SourceCodeLine = 767;
                    // The ranges are tested from the top down, so 201 and 202 are handled as
                    // analog before the Dante test for values above 100 can see them.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE > 200 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 769;
                        TEMP = (short) ( (AUDIOSOURCE - 200) ) ; 
                        __context__.SourceCodeLine = 770;
                        // Only 201 and 202 give "IN_ANALOG_1" and "IN_ANALOG_2". Codes from 203 to
                        // 999 leave OUTPUT empty.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TEMP <= 2 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 771;
                            OUTPUT  .UpdateValue ( "IN_ANALOG_" + Functions.ItoA (  TEMP )  ) ; 
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 773;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE > 100 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 775;
                            // 101 to 104 select the four eight-channel Dante blocks. For example,
                            // 103 minus 100 is 3, which gives "IN_DANTE_CH17_24". Codes from 105
                            // to 200 leave OUTPUT empty.
                            int __SPLS_TMPVAR__SWTCH_4__ = ((ushort)(AUDIOSOURCE - 100));
                            
                                { 
                                if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_4__ == 1) ) ) 
                                    {
                                    __context__.SourceCodeLine = 776;
                                    OUTPUT  .UpdateValue ( "IN_DANTE_CH1_8"  ) ; 
                                    }
                                
                                else 
                                    { 
                                    if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_4__ == 2) ) ) 
                                        {
                                        __context__.SourceCodeLine = 777;
                                        OUTPUT  .UpdateValue ( "IN_DANTE_CH9_16"  ) ; 
                                        }
                                    
                                    else 
                                        { 
                                        if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_4__ == 3) ) ) 
                                            {
                                            __context__.SourceCodeLine = 778;
                                            OUTPUT  .UpdateValue ( "IN_DANTE_CH17_24"  ) ; 
                                            }
                                        
                                        else 
                                            { 
                                            if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_4__ == 4) ) ) 
                                                {
                                                __context__.SourceCodeLine = 779;
                                                OUTPUT  .UpdateValue ( "IN_DANTE_CH25_32"  ) ; 
                                                }
                                            
                                            } 
                                        
                                        } 
                                    
                                    } 
                                
                                }
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 782;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE == 0 ))  ) ) 
                                {
                                __context__.SourceCodeLine = 783;
                                OUTPUT  .UpdateValue ( "NONE"  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 786;
                                // Codes from 1 to 10 become "IN1" to "IN10". Codes from 11 to 100
                                // leave OUTPUT empty.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE <= 10 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 787;
                                    OUTPUT  .UpdateValue ( "IN" + Functions.ItoA (  AUDIOSOURCE )  ) ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 790;
                    // An empty OUTPUT means the code had no string mapping. In that case nothing
                    // is sent to the device and only the message is shown.
                    if ( Functions.TestForTrue  ( ( Functions.Length( OUTPUT ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 793;
                        // The mode is switched to DIRECT_ROUTING before the source is written, so
                        // both writes are needed and their order is kept.
                        BODY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/audio/control/@props/mode\", \"value\":\"DIRECT_ROUTING\"}"  ) ; 
                        __context__.SourceCodeLine = 794;
                        SENDTODEVICE (  __context__ , BODY) ; 
                        __context__.SourceCodeLine = 796;
                        // The source string built above is embedded as the JSON value, for example
                        // "IN_DANTE_CH17_24" for code 103.
                        BODY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/audio/control/directRouting/@props/source\", \"value\":\"" + OUTPUT + "\"}"  ) ; 
                        __context__.SourceCodeLine = 797;
                        SENDTODEVICE (  __context__ , BODY) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 800;
                        libEvnenix.EvnenixInterface.displayMessage( "Audio source not handled. please select a valid audio source.") ; 
                        }
                    
                    }
                
                else 
                    { 
                    if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_3__ == 1) ) ) 
                        { 
                        __context__.SourceCodeLine = 804;
                        // The layer number is the code minus 1000, so 1003 gives layer "3". Only
                        // results up to 8 are converted into OUTPUT.
                        TEMP = (short) ( (AUDIOSOURCE - 1000) ) ; 
                        __context__.SourceCodeLine = 805;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TEMP <= 8 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 806;
                            OUTPUT  .UpdateValue ( Functions.ItoA (  TEMP )  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 808;
                        // The mode change to FOLLOW_LIVE_LAYER_CONTENT is sent first, followed by
                        // the layer write.
                        BODY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/audio/control/@props/mode\", \"value\":\"FOLLOW_LIVE_LAYER_CONTENT\"}"  ) ; 
                        __context__.SourceCodeLine = 809;
                        SENDTODEVICE (  __context__ , BODY) ; 
                        __context__.SourceCodeLine = 810;
                        // A short pause is taken between the mode write and the layer write.
                        Functions.Delay (  (int) ( 3 ) ) ; 
                        __context__.SourceCodeLine = 812;
                        BODY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/audio/control/followLiveLayer/@props/layer\", \"value\":\"" + OUTPUT + "\"}"  ) ; 
                        __context__.SourceCodeLine = 813;
                        SENDTODEVICE (  __context__ , BODY) ; 
                        } 
                    
                    else 
                        { 
                        if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_3__ == 2) ) ) 
                            {
                            __context__.SourceCodeLine = 818;
                            // The audio-layer mode needs no extra value, so only the mode is sent.
                            BODY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/audio/control/@props/mode\", \"value\":\"FOLLOW_AUDIO_LAYER\"}"  ) ; 
                            __context__.SourceCodeLine = 819;
                            SENDTODEVICE (  __context__ , BODY) ; 
                            }
                        
                        } 
                    
                    } 
                
                }
            
            
            }
            
        private void SETAUDIOLAYERSOURCE (  SplusExecutionContext __context__, CrestronString POSITION , ushort AUDIOSOURCE )
        {
            short TEMP = 0;
            
            CrestronString OUTPUT;
            CrestronString BODY;
            OUTPUT  = new CrestronString( 32, this );
            BODY  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 829;
            // Follow-layer codes (1001 and above) have no meaning for a single layer, so they are
            // rejected with a warning. In that case UPDATELAYER is not reached.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE > 1000 ))  ) ) 
                { 
                __context__.SourceCodeLine = 831;
                WARN (  __context__ , "Unhandled audio source.", "" ) ; 
                __context__.SourceCodeLine = 832;
                return ; 
                } 
            
            __context__.SourceCodeLine = 834;
            // Exactly 1000 passes the check above but leaves OUTPUT empty here, because 1000 minus
            // 200 is 800, which is more than 2.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE > 200 ))  ) ) 
                { 
                __context__.SourceCodeLine = 836;
                TEMP = (short) ( (AUDIOSOURCE - 200) ) ; 
                __context__.SourceCodeLine = 837;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TEMP <= 2 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 838;
                    OUTPUT  .UpdateValue ( "IN_ANALOG_" + Functions.ItoA (  TEMP )  ) ; 
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 840;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE > 100 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 842;
                    int __SPLS_TMPVAR__SWTCH_5__ = ((ushort)(AUDIOSOURCE - 100));
                    
                        { 
                        if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_5__ == 1) ) ) 
                            {
                            __context__.SourceCodeLine = 843;
                            OUTPUT  .UpdateValue ( "IN_DANTE_CH1_8"  ) ; 
                            }
                        
                        else 
                            { 
                            if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_5__ == 2) ) ) 
                                {
                                __context__.SourceCodeLine = 844;
                                OUTPUT  .UpdateValue ( "IN_DANTE_CH9_16"  ) ; 
                                }
                            
                            else 
                                { 
                                if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_5__ == 3) ) ) 
                                    {
                                    __context__.SourceCodeLine = 845;
                                    OUTPUT  .UpdateValue ( "IN_DANTE_CH17_24"  ) ; 
                                    }
                                
                                else 
                                    { 
                                    if  ( Functions.TestForTrue  ( Functions.BoolToInt ( __SPLS_TMPVAR__SWTCH_5__ == 4) ) ) 
                                        {
                                        __context__.SourceCodeLine = 846;
                                        OUTPUT  .UpdateValue ( "IN_DANTE_CH25_32"  ) ; 
                                        }
                                    
                                    } 
                                
                                } 
                            
                            } 
                        
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 849;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE == 0 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 850;
                        OUTPUT  .UpdateValue ( "NONE"  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 853;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( AUDIOSOURCE <= 10 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 854;
                            OUTPUT  .UpdateValue ( "IN" + Functions.ItoA (  AUDIOSOURCE )  ) ; 
                            }
                        
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 856;
            // When OUTPUT is empty, no source body is sent, but UPDATELAYER below still runs.
            if ( Functions.TestForTrue  ( ( Functions.Length( OUTPUT ))  ) ) 
                { 
                BODY  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString) SCREENNAME + "/$preset/@items/" + POSITION + "/audio/control/@props/source\", \"value\":\"" + OUTPUT + "\"}"  ) ; 
                __context__.SourceCodeLine = 857;
                SENDTODEVICE (  __context__ , BODY) ; 
                } 
            
            __context__.SourceCodeLine = 858;
            // This runs after the source body, so the xUpdate write always follows a layer source
            // change.
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Handles a frame assignment reply. dataElts[1] holds the frame index and value holds the
        /// assigned number. For example, an index of "3" and a value of "12" under $topFrame set
        /// IMG_FOREGROUND_FB[3] to 12.
        /// </summary>
        public void FRAMEASSIGNCALLBACK( libEvnenix.ResponseStruct RESP )
        {
            ushort INDEX = 0;
            ushort ANS = 0;
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 865;
            INDEX = (ushort) ( Functions.Atoi( (CrestronString) RESP.dataElts[ 1 ] ) ) ; 
            __context__.SourceCodeLine = 866;
            ANS = (ushort) ( Functions.Atoi( (CrestronString) RESP.value ) ) ; 
            __context__.SourceCodeLine = 867;
            // The two Find checks are independent rather than if/else, so a path containing both
            // names updates both arrays, and one containing neither updates nothing.
            if ( Functions.TestForTrue  ( ( Functions.Find( "$topFrame" , (CrestronString) RESP.dataElts[0] ))  ) ) 
                { 
                __context__.SourceCodeLine = 868;
                IMG_FOREGROUND_FB [ INDEX] .Value = (ushort) ( ANS ) ; 
                } 
            
            __context__.SourceCodeLine = 869;
            if ( Functions.TestForTrue  ( ( Functions.Find( "$backFrame" , (CrestronString) RESP.dataElts[0] ))  ) ) 
                { 
                __context__.SourceCodeLine = 870;
                IMG_BACKGROUND_FB [ INDEX] .Value = (ushort) ( ANS ) ; 
                }
            
            }
            finally
            {
            ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Logs MSG, each data element of RESP, then its value and a separator line.
        /// </summary>
        private void DISPLAYMESSAGE (  SplusExecutionContext __context__, CrestronString MSG , libEvnenix.ResponseStruct RESP )
        {
            ushort J = 0;
            
            
            __context__.SourceCodeLine = 876;
            LOG (  __context__ , "screen-displayMessage()", MSG ) ; 
            __context__.SourceCodeLine = 877;
            // The loop runs from 0 up to count minus 1. When count is 0, the end value is -1, J
            // starts at 0 and the test 0 <= -1 fails at once, so no elements are logged.
            int __FN_FOREND_VAL__1 = (int) ( (RESP.count - 1) ) ; 
            ushort __FN_DOFOR_INDEX__1 = (ushort) ( 0 ) ; 
            for ( J  = __FN_DOFOR_INDEX__1; (int)__FN_DOFOR_INDEX__1 >= (int)0 ? J  <= __FN_FOREND_VAL__1 : J  >= __FN_FOREND_VAL__1; J  += (ushort)((int)1)) 
                { 
                __context__.SourceCodeLine = 879;
                LOG (  __context__ , "Valeur", (CrestronString) RESP . dataElts [ J ]  ) ; 
                __context__.SourceCodeLine = 877;
                } 
            
            __context__.SourceCodeLine = 881;
            LOG (  __context__ , "resp.value = ", (CrestronString) RESP.value ) ; 
            __context__.SourceCodeLine = 882;
            LOG (  __context__ , "*******************", "" ) ; 
            
            }
            
        /// <summary>
        /// Recomputes the preview and program left/top feedback for layers 1 to LAYERCOUNT_FB from
        /// the positions and sizes stored in POSDIMLIST. A layer count of 0 skips the loop.
        /// </summary>
        private void CHECKALLLAYERPOSITION (  SplusExecutionContext __context__ )
        {
            ushort I = 0;
            ushort POSVAL = 0;
            
            
            __context__.SourceCodeLine = 888;
            // The end value is read once before the loop, so a change to LAYERCOUNT_FB during the
            // loop does not alter how many layers are checked.
            ushort __FN_FOREND_VAL__1 = (ushort) ( LAYERCOUNT_FB.Value ) ; 
            ushort __FN_DOFOR_INDEX__1 = (ushort) ( 1 ) ; 
            for ( I  = __FN_DOFOR_INDEX__1; (int)__FN_DOFOR_INDEX__1 >= (int)0 ? I  <= __FN_FOREND_VAL__1 : I  >= __FN_FOREND_VAL__1; I  += (ushort)((int)1)) 
                { 
                __context__.SourceCodeLine = 891;
                // Each coordinate is paired with its matching size in calculatePos: left with
                // width and top with height, for both preview and program.
                POSVAL = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( POSDIMLIST[ I ].PRVLEFT , POSDIMLIST[ I ].PRVWIDTH ) ) ; 
                __context__.SourceCodeLine = 892;
                // An output is written only when the computed value differs from the current one,
                // so an unchanged layer causes no output writes.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(PRVLEFT_FB[ I ].Value == POSVAL) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 893;
                    PRVLEFT_FB [ I] .Value = (ushort) ( POSVAL ) ; 
                    } 
                
                __context__.SourceCodeLine = 894;
                POSVAL = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( POSDIMLIST[ I ].PRVTOP , POSDIMLIST[ I ].PRVHEIGHT ) ) ; 
                __context__.SourceCodeLine = 895;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(PRVTOP_FB[ I ].Value == POSVAL) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 896;
                    PRVTOP_FB [ I] .Value = (ushort) ( POSVAL ) ; 
                    } 
                
                __context__.SourceCodeLine = 898;
                POSVAL = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( POSDIMLIST[ I ].PRGLEFT , POSDIMLIST[ I ].PRGWIDTH ) ) ; 
                __context__.SourceCodeLine = 899;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(PRGLEFT_FB[ I ].Value == POSVAL) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 900;
                    PRGLEFT_FB [ I] .Value = (ushort) ( POSVAL ) ; 
                    } 
                
                __context__.SourceCodeLine = 901;
                POSVAL = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( POSDIMLIST[ I ].PRGTOP , POSDIMLIST[ I ].PRGHEIGHT ) ) ; 
                __context__.SourceCodeLine = 902;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(PRGTOP_FB[ I ].Value == POSVAL) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 903;
                    PRGTOP_FB [ I] .Value = (ushort) ( POSVAL ) ; 
                    }
                
                __context__.SourceCodeLine = 888;
                }
            
            
            }
            
        /// <summary>
        /// Starts a named one-shot wait of 30 units. When it fires, its callback runs
        /// CHECKALLLAYERPOSITION once.
        /// </summary>
        private void CHECKLAYERPOSTIMER (  SplusExecutionContext __context__ )
        {
            __context__.SourceCodeLine = 908;
            CreateWait ( "CHECK_LAYER_POS_TIMER" , 30 , CHECK_LAYER_POS_TIMER_Callback ) ; 
            
            }
            
       /// <summary>
       /// Runs when the CHECK_LAYER_POS_TIMER wait fires.
       /// </summary>
       public void CHECK_LAYER_POS_TIMER_CallbackFn( object stateInfo )
       {
       
           
           try
           {
               Wait __LocalWait__ = (Wait)stateInfo;
               SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
               // The wait is removed from the module's wait list before the layer check runs.
               __LocalWait__.RemoveFromList();
               
           
           __context__.SourceCodeLine = 910;
           CHECKALLLAYERPOSITION (  __context__  ) ; 
           
           
           }
           catch(Exception __exception__)
           {
           
           // Any exception from the layer check is handed to ObjectCatchHandler, and
           // ObjectFinallyHandler still runs afterwards.
           ObjectCatchHandler(__exception__);
           }
           finally
           {
           ObjectFinallyHandler();
           }
           
       }
       
    }
}
