/*
 * Turns device responses about layers into stored geometry and panel feedback, and builds JSON
 * replace commands that change a layer's source, size or position. Each callback compares
 * dataElts[0] with PREVIEWPOSITION to choose between the preview (PRV) and program (PRG) fields
 * and outputs. Each callback also reads dataElts[1] as the row index into POSDIMLIST and the
 * feedback arrays. The size and position callbacks share POSDIMLIST: whenever they compute a
 * displayed top or left, calculatePos pairs the stored position with the stored size on the same
 * axis, top with height and left with width. The setters write nothing to POSDIMLIST themselves;
 * they pass a command to SENDTODEVICE and then call UPDATELAYER.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_MIDRA_SCREEN_V1_0
{
    public partial class UserModuleClass_MIDRA_SCREEN_V1_0 : SplusObject
    {
        
        /// <summary>
        /// Handles a layer size response. Nothing happens unless the response carries at least two
        /// data elements, the bank name and then the row. A value longer than ten characters is
        /// deserialized as a size object holding both sizeH and sizeV. A shorter value is read as
        /// one signed number, and RESP.frame decides whether it is the width or the height.
        /// </summary>
        public void SIZECALLBACK (libEvnenix.ResponseStruct RESP)
            {
            // Holds calculatePos results, which are cast to short here and to ushort when written
            // to an output, so a result of -5 would reach the output as 65531.
            short DISPVALUE = 0;
            
            // Row index parsed from dataElts[1]; it addresses POSDIMLIST and every feedback array
            // below.
            ushort PREVROW = 0;
            
            // 1 when the response is for the preview bank, 0 for any other bank name.
            ushort MATCH = 0;
            
            libEvnenix.json.layers.LayerSizeValue LYRSIZE;
            // Filled by deserialize only in the object branch; the bare-number branch never reads
            // it.
            LYRSIZE  = new libEvnenix.json.layers.LayerSizeValue();
            
            CrestronString TBARPOS;
            // Scratch buffer reused for both data elements, first the bank name and then the row
            // text.
            TBARPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
            // The execution context is released by ObjectFinallyHandler in the finally block, even
            // when an exception leaves the body early.
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 921;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RESP.count >= 2))  ) ) 
                {
                __context__.SourceCodeLine = 923;
                TBARPOS  .UpdateValue ( RESP . dataElts [ 0 ] . ToString ( )  ) ; 
                __context__.SourceCodeLine = 924;
                // MATCH must be taken here, before TBARPOS is overwritten with the row text on the
                // next line; comparing later would test the row number against PREVIEWPOSITION.
                MATCH = (ushort) ( Functions.BoolToInt( TBARPOS == PREVIEWPOSITION ) ) ; 
                __context__.SourceCodeLine = 925;
                TBARPOS  .UpdateValue ( RESP . dataElts [ 1 ] . ToString ( )  ) ; 
                __context__.SourceCodeLine = 926;
                // Atoi turns the row text into the numeric index, so for example "3" addresses
                // POSDIMLIST[3] and PRVWIDTH_FB[3].
                PREVROW = (ushort) ( Functions.Atoi( TBARPOS ) ) ; 
                __context__.SourceCodeLine = 927;
                // The ten-character threshold separates a serialized size object from a bare
                // number such as "1920", which is four characters and so goes to the else branch.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( RESP . value ) > 10))  ) ) 
                    {
                    __context__.SourceCodeLine = 929;
                    LYRSIZE . deserialize ( RESP . value . ToString ( )  ) ; 
                    __context__.SourceCodeLine = 930;
                    if ( Functions.TestForTrue  ( ( MATCH)  ) ) 
                        {
                        __context__.SourceCodeLine = 933;
                        // Width and height are stored before the position recomputation below
                        // because calculatePos reads them back from POSDIMLIST; reversing the
                        // order would compute the displayed position with the previous size.
                        POSDIMLIST [ PREVROW ] . PRVWIDTH = (int) ( LYRSIZE.value.sizeH ) ; 
                        __context__.SourceCodeLine = 934;
                        POSDIMLIST [ PREVROW ] . PRVHEIGHT = (int) ( LYRSIZE.value.sizeV ) ; 
                        __context__.SourceCodeLine = 935;
                        // Each feedback output is written only when its value differs, so an
                        // unchanged size does not re-drive the output.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRVWIDTH_FB [ PREVROW ] . Value != POSDIMLIST[PREVROW].PRVWIDTH )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 936;
                            PRVWIDTH_FB [ PREVROW]  . Value = (ushort) ( POSDIMLIST[PREVROW].PRVWIDTH ) ; 
                            }
                        
                        __context__.SourceCodeLine = 937;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRVHEIGHT_FB [ PREVROW ] . Value != POSDIMLIST[PREVROW].PRVHEIGHT )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 938;
                            PRVHEIGHT_FB [ PREVROW]  . Value = (ushort) ( POSDIMLIST[PREVROW].PRVHEIGHT ) ; 
                            }
                        
                        __context__.SourceCodeLine = 939;
                        // A size change alters the displayed position even when the stored
                        // position is unchanged, so top is recomputed with the new height and left
                        // with the new width.
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRVTOP ), (int) ( POSDIMLIST[ PREVROW ].PRVHEIGHT ) ) ) ; 
                        __context__.SourceCodeLine = 940;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRVTOP_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 941;
                            PRVTOP_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        __context__.SourceCodeLine = 942;
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRVLEFT ), (int) ( POSDIMLIST[ PREVROW ].PRVWIDTH ) ) ) ; 
                        __context__.SourceCodeLine = 943;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRVLEFT_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 944;
                            PRVLEFT_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 948;
                        // Program-bank mirror of the preview branch above, with the same
                        // store-then-recompute order on the PRG fields and outputs.
                        POSDIMLIST [ PREVROW ] . PRGWIDTH = (int) ( LYRSIZE.value.sizeH ) ; 
                        __context__.SourceCodeLine = 949;
                        POSDIMLIST [ PREVROW ] . PRGHEIGHT = (int) ( LYRSIZE.value.sizeV ) ; 
                        __context__.SourceCodeLine = 950;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRGWIDTH_FB [ PREVROW ] . Value != POSDIMLIST[PREVROW].PRGWIDTH )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 951;
                            PRGWIDTH_FB [ PREVROW]  . Value = (ushort) ( POSDIMLIST[PREVROW].PRGWIDTH ) ; 
                            }
                        
                        __context__.SourceCodeLine = 952;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRGHEIGHT_FB [ PREVROW ] . Value != POSDIMLIST[PREVROW].PRGHEIGHT )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 953;
                            PRGHEIGHT_FB [ PREVROW]  . Value = (ushort) ( POSDIMLIST[PREVROW].PRGHEIGHT ) ; 
                            }
                        
                        __context__.SourceCodeLine = 954;
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRGTOP ), (int) ( POSDIMLIST[ PREVROW ].PRGHEIGHT ) ) ) ; 
                        __context__.SourceCodeLine = 955;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRGTOP_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 956;
                            PRGTOP_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        __context__.SourceCodeLine = 957;
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRGLEFT ), (int) ( POSDIMLIST[ PREVROW ].PRGWIDTH ) ) ) ; 
                        __context__.SourceCodeLine = 958;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRGLEFT_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 959;
                            PRGLEFT_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 964;
                    // A bare value is parsed as signed. RESP.frame names the member it replaces by
                    // containing sizeH or sizeV, the same property names that SETLAYERWIDTH and
                    // SETLAYERHEIGHT put at the end of their paths.
                    DISPVALUE = (short) ( libEvnenix.EvnenixInterface.getSignedValueFromString( RESP.value.ToString() ) ) ; 
                    __context__.SourceCodeLine = 965;
                    if ( Functions.TestForTrue  ( ( MATCH)  ) ) 
                        {
                        __context__.SourceCodeLine = 967;
                        // sizeH is tested first. A frame containing neither name changes nothing
                        // and leaves the named wait untouched.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "sizeH" , RESP . frame ))  ) ) 
                            {
                            __context__.SourceCodeLine = 969;
                            // Unlike the object branch, this writes the feedback without a change
                            // check and does not recompute top or left.
                            POSDIMLIST [ PREVROW ] . PRVWIDTH = (int) ( DISPVALUE ) ; 
                            __context__.SourceCodeLine = 970;
                            PRVWIDTH_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            __context__.SourceCodeLine = 971;
                            // Any wait pending under the name CHECK_LAYER_POS_TIMER is cancelled
                            // before CHECKLAYERPOSTIMER is called; every bare-value branch in this
                            // callback and in POSITIONCALLBACK repeats this pair in this order.
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 972;
                            CHECKLAYERPOSTIMER (  __context__ ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 974;
                            // Only reached when sizeH is absent, so a frame naming both is treated
                            // as a width.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "sizeV" , RESP . frame ))  ) ) 
                                {
                                __context__.SourceCodeLine = 976;
                                POSDIMLIST [ PREVROW ] . PRVHEIGHT = (int) ( DISPVALUE ) ; 
                                __context__.SourceCodeLine = 977;
                                PRVHEIGHT_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                                __context__.SourceCodeLine = 978;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 979;
                                CHECKLAYERPOSTIMER (  __context__ ) ; 
                                }
                            
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 984;
                        // Program-bank counterpart, with the same test order: sizeH before sizeV.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "sizeH" , RESP . frame ))  ) ) 
                            {
                            __context__.SourceCodeLine = 986;
                            POSDIMLIST [ PREVROW ] . PRGWIDTH = (int) ( DISPVALUE ) ; 
                            __context__.SourceCodeLine = 987;
                            PRGWIDTH_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            __context__.SourceCodeLine = 988;
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 989;
                            CHECKLAYERPOSTIMER (  __context__ ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 991;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "sizeV" , RESP . frame ))  ) ) 
                                {
                                __context__.SourceCodeLine = 993;
                                POSDIMLIST [ PREVROW ] . PRGHEIGHT = (int) ( DISPVALUE ) ; 
                                __context__.SourceCodeLine = 994;
                                PRGHEIGHT_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                                __context__.SourceCodeLine = 995;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 996;
                                CHECKLAYERPOSTIMER (  __context__ ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles a layer position response shaped like the one SIZECALLBACK handles: at least two
        /// data elements, bank name then row. The value is either a serialized position object or a
        /// bare signed number whose member RESP.frame names, posV for top and posH for left.
        /// </summary>
        public void POSITIONCALLBACK (libEvnenix.ResponseStruct RESP)
            {
            short DISPVALUE = 0;
            
            ushort PREVROW = 0;
            
            ushort MATCH = 0;
            
            libEvnenix.json.layers.LayerPositionValue LYRPOS;
            // Filled only in the object branch; holds posV and posH once deserialized.
            LYRPOS  = new libEvnenix.json.layers.LayerPositionValue();
            
            CrestronString TBARPOS;
            // Scratch buffer reused for the bank name and then the row text, as in SIZECALLBACK.
            TBARPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1010;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RESP.count >= 2))  ) ) 
                {
                __context__.SourceCodeLine = 1012;
                TBARPOS  .UpdateValue ( RESP . dataElts [ 0 ] . ToString ( )  ) ; 
                __context__.SourceCodeLine = 1013;
                // Taken before TBARPOS is overwritten with the row text below; PREVIEWPOSITION
                // selects the PRV fields, any other bank the PRG ones.
                MATCH = (ushort) ( Functions.BoolToInt( TBARPOS == PREVIEWPOSITION ) ) ; 
                __context__.SourceCodeLine = 1014;
                TBARPOS  .UpdateValue ( RESP . dataElts [ 1 ] . ToString ( )  ) ; 
                __context__.SourceCodeLine = 1015;
                PREVROW = (ushort) ( Functions.Atoi( TBARPOS ) ) ; 
                __context__.SourceCodeLine = 1016;
                // The same ten-character threshold as for sizes separates a position object from a
                // bare number such as "-40".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( RESP . value ) > 10))  ) ) 
                    {
                    __context__.SourceCodeLine = 1018;
                    LYRPOS . deserialize ( RESP . value . ToString ( )  ) ; 
                    __context__.SourceCodeLine = 1019;
                    if ( Functions.TestForTrue  ( ( MATCH)  ) ) 
                        {
                        __context__.SourceCodeLine = 1022;
                        // posV is the vertical coordinate and becomes the top, posH becomes the
                        // left; both are stored before calculatePos reads them back.
                        POSDIMLIST [ PREVROW ] . PRVTOP = (int) ( LYRPOS.value.posV ) ; 
                        __context__.SourceCodeLine = 1023;
                        POSDIMLIST [ PREVROW ] . PRVLEFT = (int) ( LYRPOS.value.posH ) ; 
                        __context__.SourceCodeLine = 1024;
                        // The new top is paired with whatever height POSDIMLIST already holds for
                        // this row, as last stored by SIZECALLBACK, and the new left likewise with
                        // the stored width.
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRVTOP ), (int) ( POSDIMLIST[ PREVROW ].PRVHEIGHT ) ) ) ; 
                        __context__.SourceCodeLine = 1025;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRVTOP_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 1026;
                            PRVTOP_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        __context__.SourceCodeLine = 1027;
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRVLEFT ), (int) ( POSDIMLIST[ PREVROW ].PRVWIDTH ) ) ) ; 
                        __context__.SourceCodeLine = 1028;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRVLEFT_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 1029;
                            PRVLEFT_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1034;
                        // Program-bank mirror: PRG top and left are stored first, then each
                        // displayed value is recomputed and written only if it changed.
                        POSDIMLIST [ PREVROW ] . PRGTOP = (int) ( LYRPOS.value.posV ) ; 
                        __context__.SourceCodeLine = 1035;
                        POSDIMLIST [ PREVROW ] . PRGLEFT = (int) ( LYRPOS.value.posH ) ; 
                        __context__.SourceCodeLine = 1036;
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRGTOP ), (int) ( POSDIMLIST[ PREVROW ].PRGHEIGHT ) ) ) ; 
                        __context__.SourceCodeLine = 1037;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRGTOP_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 1038;
                            PRGTOP_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        __context__.SourceCodeLine = 1039;
                        DISPVALUE = (short) ( libEvnenix.EvnenixInterface.calculatePos( (int) ( POSDIMLIST[ PREVROW ].PRGLEFT ), (int) ( POSDIMLIST[ PREVROW ].PRGWIDTH ) ) ) ; 
                        __context__.SourceCodeLine = 1040;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRGLEFT_FB [ PREVROW ] . Value != DISPVALUE )  )  ) ) 
                            {
                            __context__.SourceCodeLine = 1041;
                            PRGLEFT_FB [ PREVROW]  . Value = (ushort) ( DISPVALUE ) ; 
                            }
                        
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1046;
                    // Bare-number branch. It only stores the value in POSDIMLIST; unlike the bare
                    // branch of SIZECALLBACK, it writes no feedback output before the named wait
                    // is cancelled and CHECKLAYERPOSTIMER is called.
                    DISPVALUE = (short) ( libEvnenix.EvnenixInterface.getSignedValueFromString( RESP.value.ToString() ) ) ; 
                    __context__.SourceCodeLine = 1047;
                    if ( Functions.TestForTrue  ( ( MATCH)  ) ) 
                        {
                        __context__.SourceCodeLine = 1049;
                        // posV is tested before posH; a frame containing neither name changes
                        // nothing.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "posV" , RESP . frame ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1051;
                            POSDIMLIST [ PREVROW ] . PRVTOP = (int) ( DISPVALUE ) ; 
                            __context__.SourceCodeLine = 1052;
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 1053;
                            CHECKLAYERPOSTIMER (  __context__ ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1055;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "posH" , RESP . frame ))  ) ) 
                                {
                                __context__.SourceCodeLine = 1057;
                                POSDIMLIST [ PREVROW ] . PRVLEFT = (int) ( DISPVALUE ) ; 
                                __context__.SourceCodeLine = 1058;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 1059;
                                CHECKLAYERPOSTIMER (  __context__ ) ; 
                                }
                            
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1064;
                        // Program-bank counterpart, with the same posV-before-posH order.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "posV" , RESP . frame ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1066;
                            POSDIMLIST [ PREVROW ] . PRGTOP = (int) ( DISPVALUE ) ; 
                            __context__.SourceCodeLine = 1067;
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 1068;
                            CHECKLAYERPOSTIMER (  __context__ ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1070;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "posH" , RESP . frame ))  ) ) 
                                {
                                __context__.SourceCodeLine = 1072;
                                POSDIMLIST [ PREVROW ] . PRGLEFT = (int) ( DISPVALUE ) ; 
                                __context__.SourceCodeLine = 1073;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 1074;
                                CHECKLAYERPOSTIMER (  __context__ ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles a layer border response. The value is deserialized, and whether its style
        /// includes EDGE sets the border feedback for the row given by dataElts[1]. The preview
        /// outputs are used when dataElts[0] equals PREVIEWPOSITION, the program outputs otherwise.
        /// Unlike the size and position callbacks, it reads both data elements without first
        /// checking RESP.count.
        /// </summary>
        public void BORDERCALLBACK (libEvnenix.ResponseStruct RESP)
            {
            ushort ENABLE = 0;
            
            CrestronString TBAR;
            TBAR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            ushort CURROW = 0;
            
            libEvnenix.json.layers.LayerBorderValue LYRBORDER;
            LYRBORDER  = new libEvnenix.json.layers.LayerBorderValue();
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1087;
            LYRBORDER . deserialize ( RESP . value . ToString ( )  ) ; 
            __context__.SourceCodeLine = 1088;
            // ENABLE is whatever hasStyle returns for EDGE, written as is to the selected border
            // output.
            ENABLE = (ushort) ( LYRBORDER.hasStyle( "EDGE" ) ) ; 
            __context__.SourceCodeLine = 1089;
            TBAR  .UpdateValue ( RESP . dataElts [ 0 ] . ToString ( )  ) ; 
            __context__.SourceCodeLine = 1090;
            // CURROW is a bank flag, not a row: 1 for the preview bank, 0 otherwise.
            CURROW = (ushort) ( Functions.BoolToInt( TBAR == PREVIEWPOSITION ) ) ; 
            __context__.SourceCodeLine = 1091;
            if ( Functions.TestForTrue  ( ( CURROW)  ) ) 
                {
                __context__.SourceCodeLine = 1092;
                // The row index is parsed inline from dataElts[1] at the point of the write.
                PREVBORDERENABLED_FB [ (int) ( Functions.Atoi( RESP.dataElts[1] ) ) ] . Value = (int) ( ENABLE ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 1094;
                PROGBORDERENABLED_FB [ (int) ( Functions.Atoi( RESP.dataElts[1] ) ) ] . Value = (int) ( ENABLE ) ; 
                }
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handles a border-enable response by text search instead of deserialization. The value is
        /// scanned for EDGE, and the bank and row are taken from dataElts as in BORDERCALLBACK.
        /// </summary>
        public void BORDERENABLECALLBACK (libEvnenix.ResponseStruct RESP)
            {
            ushort TYPE = 0;
            
            CrestronString TBAR;
            TBAR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            ushort CURROW = 0;
            
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1101;
            // Find returns the 1-based position of EDGE, or 0 when it is absent, so TYPE is a
            // position rather than a 0/1 flag; for example, a value of "x EDGE" gives 3, and that
            // number is written to the output unchanged.
            TYPE = (ushort) ( Functions.Find( "EDGE" , RESP . value ) ) ; 
            __context__.SourceCodeLine = 1102;
            TBAR  .UpdateValue ( RESP . dataElts [ 0 ] . ToString ( )  ) ; 
            __context__.SourceCodeLine = 1103;
            // 1 for the preview bank, 0 for any other bank name; it decides which border output
            // array receives TYPE.
            CURROW = (ushort) ( Functions.BoolToInt( TBAR == PREVIEWPOSITION ) ) ; 
            __context__.SourceCodeLine = 1104;
            if ( Functions.TestForTrue  ( ( CURROW)  ) ) 
                {
                __context__.SourceCodeLine = 1105;
                PREVBORDERENABLED_FB [ (int) ( Functions.Atoi( RESP.dataElts[1] ) ) ] . Value = (int) ( TYPE ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 1107;
                PROGBORDERENABLED_FB [ (int) ( Functions.Atoi( RESP.dataElts[1] ) ) ] . Value = (int) ( TYPE ) ; 
                }
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Sets TAKE_FB from a response value: 0 when the value contains AT_UP or AT_DOWN in any
        /// letter case, and 1 otherwise, including for an empty value.
        /// </summary>
        public void TAKEFEEDBACKONCALLBACK (libEvnenix.ResponseStruct RESP)
            {
            try
            {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 1112;
            TAKE_FB . Value = (ushort) ( Functions.Not( Functions.BoolToInt( (Functions.TestForTrue( Functions.FindNoCase( "AT_UP" , RESP . value )) || Functions.TestForTrue( Functions.FindNoCase( "AT_DOWN" , RESP . value ))) ) ) ) ; 
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Sends a command that changes the source of layer INDEX in the bank named TBARPOS. VALUE
        /// maps to text: 0 gives NONE, 400 gives COLOR, and 1 to 99 gives INPUT_ followed by the
        /// number, so 7 gives INPUT_7. Any other value is rejected with a message and nothing is
        /// sent.
        /// </summary>
        private void SETLAYERSOURCE (  SplusExecutionContext __context__, CrestronString TBARPOS, ushort INDEX, ushort VALUE ) 
            { 
            ushort TMPSOURCE = 0;
            
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString SOURCECHAR;
            // Sized to twelve characters; the longest text produced, INPUT_99, is eight.
            SOURCECHAR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
            
            
            __context__.SourceCodeLine = 1119;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( VALUE == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 1120;
                SOURCECHAR  .UpdateValue ( "NONE"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 1121;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( VALUE == 400 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1122;
                    SOURCECHAR  .UpdateValue ( "COLOR"  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1123;
                    // Reached only after the tests for 0 and 400, so it sees 1 to 99 here; 100 to
                    // 399 and anything above 400 fall to the rejection branch.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( VALUE < 100 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1124;
                        SOURCECHAR  .UpdateValue ( "INPUT_" + Functions.ItoA (  (int) ( VALUE ) ) ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1127;
                        // For a rejected value, the layer's source output is pulsed to 0 and back
                        // to its prior value. The output therefore changes twice and ends where it
                        // was before the selection.
                        libEvnenix.EvnenixInterface.displayMessage( "Incompatible source assignment. Please select the right kind of source") ; 
                        __context__.SourceCodeLine = 1128;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TBARPOS == PREVIEWPOSITION ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1130;
                            // The prior value is captured before the reset; reading it afterwards
                            // would capture 0.
                            TMPSOURCE = (ushort) ( PRVSOURCE_FB[ INDEX ] . Value ) ; 
                            __context__.SourceCodeLine = 1131;
                            // SIMPL+ Delay counts hundredths of a second, so this waits 50 ms
                            // before clearing, and the later call waits 100 ms before restoring.
                            Functions.Delay (  (int) ( 5 ) ) ; 
                            __context__.SourceCodeLine = 1132;
                            PRVSOURCE_FB [ INDEX]  . Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1133;
                            Functions.Delay (  (int) ( 10 ) ) ; 
                            __context__.SourceCodeLine = 1134;
                            PRVSOURCE_FB [ INDEX]  . Value = (ushort) ( TMPSOURCE ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1138;
                            // Program-bank counterpart: chosen whenever TBARPOS is not
                            // PREVIEWPOSITION.
                            TMPSOURCE = (ushort) ( PRGSOURCE_FB[ INDEX ] . Value ) ; 
                            __context__.SourceCodeLine = 1139;
                            Functions.Delay (  (int) ( 5 ) ) ; 
                            __context__.SourceCodeLine = 1140;
                            PRGSOURCE_FB [ INDEX]  . Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 1141;
                            Functions.Delay (  (int) ( 10 ) ) ; 
                            __context__.SourceCodeLine = 1142;
                            PRGSOURCE_FB [ INDEX]  . Value = (ushort) ( TMPSOURCE ) ; 
                            }
                        
                        __context__.SourceCodeLine = 1144;
                        // Returning here skips building the command, sending it, and the
                        // UPDATELAYER call.
                        return ; 
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 1146;
            // Builds a JSON replace operation addressed by path: screen SCREENNAME, preset
            // TBARPOS, live layer INDEX, then source/@props/input. The value is quoted because it
            // is text, giving for example "value":"COLOR".
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString)SCREENNAME + "/$preset/@items/" + TBARPOS + "/$liveLayer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/source/@props/input\",\"value\":\"" + SOURCECHAR + "\"}"  ) ; 
            __context__.SourceCodeLine = 1147;
            // The command is sent before UPDATELAYER is called, the order every setter in this
            // file follows.
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            __context__.SourceCodeLine = 1148;
            UPDATELAYER (  __context__ ) ; 
            
            }
            
        /// <summary>
        /// Sends a command setting the width (sizeH) of layer INDEX in bank TBARPOS. Unlike the
        /// source setter, VALUE is not checked and is written as an unquoted number, so 1920 gives
        /// "value":1920.
        /// </summary>
        private void SETLAYERWIDTH (  SplusExecutionContext __context__, CrestronString TBARPOS, ushort INDEX, ushort VALUE ) 
            { 
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 1153;
            // The path ends in size/@props/sizeH, the name SIZECALLBACK searches RESP.frame for
            // when a reply carries a bare width.
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString)SCREENNAME + "/$preset/@items/" + TBARPOS + "/$liveLayer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/size/@props/sizeH\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 1154;
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            __context__.SourceCodeLine = 1155;
            UPDATELAYER (  __context__ ) ; 
            
            }
            
        /// <summary>
        /// Sends a command setting the height (sizeV) of layer INDEX in bank TBARPOS, with VALUE
        /// written unquoted and unchecked as in SETLAYERWIDTH.
        /// </summary>
        private void SETLAYERHEIGHT (  SplusExecutionContext __context__, CrestronString TBARPOS, ushort INDEX, ushort VALUE ) 
            { 
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 1160;
            // The sizeV ending matches the name SIZECALLBACK searches for before storing a bare
            // height.
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString)SCREENNAME + "/$preset/@items/" + TBARPOS + "/$liveLayer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/size/@props/sizeV\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 1161;
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            __context__.SourceCodeLine = 1162;
            UPDATELAYER (  __context__ ) ; 
            
            }
            
        /// <summary>
        /// Sends a command setting the vertical position (posV) of layer INDEX in bank TBARPOS.
        /// VALUE is a short, unlike the unsigned size setters, and ItoA formats it after widening
        /// to int.
        /// </summary>
        private void SETLAYERTOP (  SplusExecutionContext __context__, CrestronString TBARPOS, ushort INDEX, short VALUE ) 
            { 
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 1167;
            // posV matches the name POSITIONCALLBACK searches RESP.frame for when it stores a bare
            // top.
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString)SCREENNAME + "/$preset/@items/" + TBARPOS + "/$liveLayer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/posV\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 1168;
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            __context__.SourceCodeLine = 1169;
            UPDATELAYER (  __context__ ) ; 
            
            }
            
        /// <summary>
        /// Sends a command setting the horizontal position (posH) of layer INDEX in bank TBARPOS,
        /// taking a signed VALUE like SETLAYERTOP.
        /// </summary>
        private void SETLAYERLEFT (  SplusExecutionContext __context__, CrestronString TBARPOS, ushort INDEX, short VALUE ) 
            { 
            CrestronString SENDSTR;
            SENDSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 1174;
            // posH matches the name POSITIONCALLBACK searches for when it stores a bare left; like
            // the other setters, this one sends first and then calls UPDATELAYER.
            SENDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + (CrestronString)SCREENNAME + "/$preset/@items/" + TBARPOS + "/$liveLayer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/posH\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 1175;
            SENDTODEVICE (  __context__ , SENDSTR) ; 
            __context__.SourceCodeLine = 1176;
            UPDATELAYER (  __context__ ) ; 
            
            }
            
    }
    
}
