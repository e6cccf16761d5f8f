/*
 * Builds one callback register for the screen whose name is in SCREENNAME and hands it to the
 * shared EvnenixInterface. FunctionMain first waits for initialization, then names the register
 * and adds one path template after another. Each template is followed by the handler that goes
 * with it. It then sets a refresh hook and registers the finished object. The templates and
 * handlers live only in the register, which the interface holds from then on.
 */
using System;
using Crestron.Logos.SplusObjects;

namespace UserModule_MIDRA_SCREEN_V1_0
{
    public partial class UserModuleClass_MIDRA_SCREEN_V1_0 : SplusObject
    {
        /// <summary>
        /// Runs once at start-up and returns __obj__ unchanged. All its work is filling and
        /// registering the local CALLBACKS register; it writes no other state of this class.
        /// </summary>
        public override object FunctionMain(object __obj__)
        {
            // One scratch buffer reused for every path: each UpdateValue overwrites the previous
            // path before that path is read with ToString and passed on.
            CrestronString TEMPLATESTR;
            // Every path built below, including the SCREENNAME part, has to fit within these 256
            // characters; a long screen name shortens the room left for the deepest layer paths.
            TEMPLATESTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            // The register is created outside the try block, so a failure while constructing it is
            // not routed to ObjectCatchHandler or ObjectFinallyHandler.
            libEvnenix.parser.CallbackRegister CALLBACKS; 
                
            CALLBACKS = new libEvnenix.parser.CallbackRegister();
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 1541;
                // The register name is a fixed prefix, a space and the screen name; for SCREENNAME
                // "Main" it is the prefix followed by " Main". A second screen module with the
                // same SCREENNAME would produce an identical name.
                CALLBACKS . name = ( "EvnenixScreen " + SCREENNAME ) . ToString ( ) ;
                __context__.SourceCodeLine = 1542;
                // Every step after this reads SCREENNAME, so nothing is built until this call
                // returns.
                WaitForInitializationComplete ( ) ;
                __context__.SourceCodeLine = 1546;
                // Paths are wrapped in literal double quotes. For SCREENNAME "Main" the buffer
                // holds "DeviceObject/$screen/@items/Main/canvas/status/size/@props/sizeH", quotes
                // included. Each block below repeats the same three steps: write the path, add it
                // as a template, then assign the matching handler to parserFn. To add a path, keep
                // that order and use the same quoting.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/canvas/status/size/@props/sizeH\""  ) ; 
                __context__.SourceCodeLine = 1547;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1548;
                CALLBACKS . parserFn = SCREENWIDTHCALLBACK ; 
                __context__.SourceCodeLine = 1550;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/canvas/status/size/@props/sizeV\""  ) ; 
                __context__.SourceCodeLine = 1551;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1552;
                CALLBACKS . parserFn = SCREENHEIGHTCALLBACK ; 
                __context__.SourceCodeLine = 1554;
                // This width, height and layer-count group differs in where the screen sits:
                // layerCount is read under the preconfig CURRENT state, not directly under
                // $screen.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/preconfig/status/$state/@items/CURRENT/$screen/@items/" + SCREENNAME + "/@props/layerCount\""  ) ; 
                __context__.SourceCodeLine = 1555;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1556;
                CALLBACKS . parserFn = LAYERCOUNTCALLBACK ; 
                __context__.SourceCodeLine = 1558;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/control/@props/label\""  ) ; 
                __context__.SourceCodeLine = 1559;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1560;
                CALLBACKS . parserFn = LABELCALLBACK ; 
                __context__.SourceCodeLine = 1562;
                // This is the only template with no SCREENNAME in it. Both variable segments are
                // the _?_VAL_!_ token, so the path does not name this screen anywhere. The
                // screen-scoped transition path comes later, at the TAKEFEEDBACKONCALLBACK block.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/transition/_?_VAL_!_/@items/_?_VAL_!_/status/@props/transition\""  ) ; 
                __context__.SourceCodeLine = 1563;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1564;
                CALLBACKS . parserFn = TBARSTATECALLBACK ; 
                __context__.SourceCodeLine = 1566;
                // This path sits under the transition branch with the screen name. The
                // LABELCALLBACK path above it sits under $screen directly.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/transition/$screen/@items/" + SCREENNAME + "/control/@props/enablePresetToggle\""  ) ; 
                __context__.SourceCodeLine = 1567;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1568;
                CALLBACKS . parserFn = TAKEMODECALLBACK ; 
                __context__.SourceCodeLine = 1570;
                // From here most paths leave the preset segment, and often the live-layer segment,
                // as the _?_VAL_!_ token rather than filling in a value. One template therefore
                // stands for every preset and layer combination under this screen. Source,
                // position and size share the same prefix and differ only in their last segments.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$liveLayer/@items/_?_VAL_!_/source/@props/input\""  ) ; 
                __context__.SourceCodeLine = 1571;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1572;
                CALLBACKS . parserFn = SOURCECALLBACK ; 
                __context__.SourceCodeLine = 1574;
                // The position and size paths end at @props rather than at a single property. The
                // handlers therefore receive the whole property group, not one named value.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$liveLayer/@items/_?_VAL_!_/position/@props\""  ) ; 
                __context__.SourceCodeLine = 1575;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1576;
                CALLBACKS . parserFn = POSITIONCALLBACK ; 
                __context__.SourceCodeLine = 1578;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$liveLayer/@items/_?_VAL_!_/size/@props\""  ) ; 
                __context__.SourceCodeLine = 1579;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1580;
                CALLBACKS . parserFn = SIZECALLBACK ; 
                __context__.SourceCodeLine = 1583;
                // Background and top source use different property names: set for the background
                // and frame for the top.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/background/source/@props/set\""  ) ; 
                __context__.SourceCodeLine = 1584;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1585;
                CALLBACKS . parserFn = BACKGROUNDSOURCECALLBACK ; 
                __context__.SourceCodeLine = 1587;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/top/source/@props/frame\""  ) ; 
                __context__.SourceCodeLine = 1588;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1589;
                CALLBACKS . parserFn = FOREGROUNDSOURCECALLBACK ; 
                __context__.SourceCodeLine = 1591;
                // posV goes to the handler named for the top and posH to the one named for the
                // left. Swapping these two handler assignments would exchange the vertical and
                // horizontal feedback.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/top/position/@props/posV\""  ) ; 
                __context__.SourceCodeLine = 1592;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1593;
                CALLBACKS . parserFn = FOREGROUNDTOPCALLBACK ; 
                __context__.SourceCodeLine = 1595;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/top/position/@props/posH\""  ) ; 
                __context__.SourceCodeLine = 1596;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1597;
                CALLBACKS . parserFn = FOREGROUNDLEFTCALLBACK ; 
                __context__.SourceCodeLine = 1599;
                // Width and height here come from the top status branch (contentWidth and
                // contentHeight). The canvas size read at the start of this method comes from
                // canvas/status.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/top/status/@props/contentWidth\""  ) ; 
                __context__.SourceCodeLine = 1600;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1601;
                CALLBACKS . parserFn = FOREGROUNDWIDTHCALLBACK ; 
                __context__.SourceCodeLine = 1603;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/top/status/@props/contentHeight\""  ) ; 
                __context__.SourceCodeLine = 1604;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1605;
                CALLBACKS . parserFn = FOREGROUNDHEIGHTCALLBACK ; 
                __context__.SourceCodeLine = 1608;
                // The mode, directRouting and followLiveLayer paths sit under audio/control, so
                // they hold no preset token. The AUDIOLAYERCALLBACK path that follows reads audio
                // status per preset.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/audio/control/@props/mode\""  ) ; 
                __context__.SourceCodeLine = 1609;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1610;
                CALLBACKS . parserFn = AUDIOMODECALLBACK ; 
                __context__.SourceCodeLine = 1612;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/audio/control/directRouting/@props/source\""  ) ; 
                __context__.SourceCodeLine = 1613;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1614;
                CALLBACKS . parserFn = AUDIODIRECTROUTINGCALLBACK ; 
                __context__.SourceCodeLine = 1616;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/audio/control/followLiveLayer/@props/layer\""  ) ; 
                __context__.SourceCodeLine = 1617;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1618;
                CALLBACKS . parserFn = AUDIOFOLLOWLAYERCALLBACK ; 
                __context__.SourceCodeLine = 1620;
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/audio/status/@props/source\""  ) ; 
                __context__.SourceCodeLine = 1621;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1622;
                CALLBACKS . parserFn = AUDIOLAYERCALLBACK ; 
                __context__.SourceCodeLine = 1625;
                // Here the token fills the segment right after the screen name and the item after
                // it. This single template covers every branch name at that level that ends in
                // control/@props/librarySlot.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/_?_VAL_!_/@items/_?_VAL_!_/control/@props/librarySlot\""  ) ; 
                __context__.SourceCodeLine = 1626;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1627;
                CALLBACKS . parserFn = FRAMEASSIGNCALLBACK ; 
                __context__.SourceCodeLine = 1630;
                // This path ends at the style property. The broader border/edge/@props path added
                // near the end of the method overlaps with it.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$liveLayer/@items/_?_VAL_!_/border/edge/@props/style\""  ) ; 
                __context__.SourceCodeLine = 1631;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1632;
                CALLBACKS . parserFn = BORDERENABLECALLBACK ; 
                __context__.SourceCodeLine = 1635;
                // Screen-scoped counterpart to the earlier transition path: it uses the same
                // status/@props/transition ending, but it sits under this screen's name.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/transition/$screen/@items/" + SCREENNAME + "/status/@props/transition\""  ) ; 
                __context__.SourceCodeLine = 1636;
                CALLBACKS . addParserTemplate ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1637;
                CALLBACKS . parserFn = TAKEFEEDBACKONCALLBACK ; 
                
                
                
                __context__.SourceCodeLine = 1641;
                // These last two paths are added with addParserTemplateNoRegister instead of
                // addParserTemplate. Each one ends at @props, one level above paths already added.
                // The first overlaps the sizeH and sizeV paths, and the second overlaps the border
                // style path.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/canvas/status/size/@props\""  ) ; 
                __context__.SourceCodeLine = 1642;
                CALLBACKS . addParserTemplateNoRegister ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1643;
                CALLBACKS . parserFn = SCREENSIZECALLBACK ; 
                
                
                __context__.SourceCodeLine = 1646;
                // Pairs with BORDERCALLBACK. It uses the same preset and live-layer token layout
                // as the BORDERENABLECALLBACK path, but it takes the whole edge property group.
                TEMPLATESTR  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$liveLayer/@items/_?_VAL_!_/border/edge/@props\""  ) ; 
                __context__.SourceCodeLine = 1647;
                CALLBACKS . addParserTemplateNoRegister ( TEMPLATESTR . ToString ( ) ) ; 
                __context__.SourceCodeLine = 1648;
                CALLBACKS . parserFn = BORDERCALLBACK ; 
                
                
                
                __context__.SourceCodeLine = 1651;
                // Set once for the whole register, unlike parserFn, which is reassigned after
                // every template.
                CALLBACKS . retrieveInfoFn = REFRESHINFOSCALLBACK ; 
                
                
                __context__.SourceCodeLine = 1652;
                // Runs last, after every template and both function fields are set, so the
                // interface receives the register in its final state. If anything above throws,
                // this line is skipped and the screen's register is never added.
                libEvnenix.EvnenixInterface.addFunctionRegister( CALLBACKS) ; 
                
                
            }
            catch ( Exception e )
            {
                // Any exception from the steps above, including waiting for initialization, lands
                // here. The templates added before the failure stay in a register that is never
                // passed on.
                ObjectCatchHandler ( e ) ;
            }
            finally
            {
                // Runs on both the normal path and the exception path, after the catch handler
                // when there was a failure.
                ObjectFinallyHandler ( ) ;
            }
            
            
            return __obj__;
        }
        
        
        
    }
    
    
}
